// Stand-in for the streamer unit: a console program that speaks the unit's side of the serial
// line on its standard input and output (socat puts it behind a pseudo-terminal). Every command
// it receives, text or MIDI, goes to standard error as one line. Its settings, its 64 KiB micro
// flash and its logic image live in the "flash" file named by the first argument, written on F
// and after an update, and loaded at start; with no file it starts from defaults.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Unit
{
    static class Program
    {
        const byte ACK = 6;
        const byte NAK = 21;
        static Stream output;
        static BlockingCollection<int> input = new BlockingCollection<int>();
        static string flashFile;
        static SortedDictionary<string, List<string>> settings = new SortedDictionary<string, List<string>>(StringComparer.Ordinal);
        static byte[] flash = new byte[65536];
        static List<string> logic = new List<string>();
        static List<string> cues = new List<string>();

        static readonly string[] defaults = {
            "A 1", "B 2012/05/01 C190", "C 4a3 28 0 64 0 ff ff 0", "E 1c8 80 80 80 2 32 2 3", "G 0",
            "H 0 0 0 0 0", "J 0", "M 15", "N 0", "Q 0", "U 0 0 0 60 60 1", "X 1", "Y 3",
            "k fc00 40 0 3.34.3", "l 0", "m 130 10 10 7", "n 0", "r 2 20 200 7", "t 7 17 27" };

        static void Main(string[] args)
        {
            flashFile = args.Length > 0 ? args[0] : null;
            Load();
            output = Console.OpenStandardOutput();
            Stream stdin = Console.OpenStandardInput();
            System.Threading.Thread reader = new System.Threading.Thread(() =>
            {
                int b;
                while ((b = stdin.ReadByte()) >= 0)
                    input.Add(b);
                input.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();

            StringBuilder line = new StringBuilder();
            bool afterCr = false;
            int c;
            while ((c = Next(System.Threading.Timeout.Infinite)) >= 0)
            {
                if (c >= 0x80)
                {
                    Midi(c);
                    afterCr = false;
                }
                else if (c == '\n' && afterCr)
                    afterCr = false;
                else if (c == '\r' || c == '\n')
                {
                    afterCr = Command(line.ToString()) && c == '\r';
                    line.Length = 0;
                }
                else
                    line.Append((char)c);
            }
        }

        /// <summary>
        /// The next byte from the line, or -1 when none came within the timeout or the line closed.
        /// </summary>
        static int Next(int timeoutMs)
        {
            int b;
            try
            {
                return input.TryTake(out b, timeoutMs) ? b : -1;
            }
            catch (InvalidOperationException)
            {
                return -1;
            }
        }

        static string ReadLine()
        {
            StringBuilder line = new StringBuilder();
            int c;
            while ((c = Next(System.Threading.Timeout.Infinite)) >= 0)
            {
                if (c != '\r' && c != '\n')
                    line.Append((char)c);
                else if (line.Length > 0)
                    return line.ToString();
            }
            return null;
        }

        static void Log(string s)
        {
            Console.Error.WriteLine(s);
            Console.Error.Flush();
        }

        static void Reply(string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s + "\r\n");
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        static void Send(byte b)
        {
            output.WriteByte(b);
            output.Flush();
        }

        /// <summary>
        /// 0x90 note velocity, or a SysEx from F0 to F7; any other byte stands alone.
        /// </summary>
        static void Midi(int status)
        {
            List<string> bytes = new List<string> { status.ToString("X2") };
            int c = status;
            if (status == 0x90)
                for (int i = 0; i < 2 && (c = Next(1000)) >= 0; i++)
                    bytes.Add(c.ToString("X2"));
            else if (status == 0xF0)
                while (c != 0xF7 && (c = Next(1000)) >= 0)
                    bytes.Add(c.ToString("X2"));
            Log(string.Join(" ", bytes));
        }

        /// <summary>
        /// Answers one text command; false when it took the line over (the loader, the logic download).
        /// </summary>
        static bool Command(string line)
        {
            line = line.Trim();
            if (line.Length == 0)
                return true;
            Log(line);
            string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string letter = parts[0];
            switch (letter)
            {
                case "F":
                    Save();
                    return true;
                case "L":
                    Loader();
                    return false;
                case "d":
                    if (parts.Length > 1 && parts[1] == "1")
                    {
                        LogicDownload();
                        return false;
                    }
                    break;
                case "h":
                    if (parts.Length > 1)
                        cues.Clear();
                    Reply(string.Format("h {0:x}", cues.Count));
                    return true;
                case "f":
                    cues.Add(line.Substring(1).Trim());
                    Reply(line);
                    return true;
                case "j":
                    int address;
                    if (parts.Length > 1 && int.TryParse(parts[1], System.Globalization.NumberStyles.HexNumber, null, out address))
                    {
                        StringBuilder page = new StringBuilder(string.Format("j {0:x}", address));
                        for (int i = 0; i < 16; i++)
                            page.AppendFormat(" {0:x2}", flash[(address + i) & 0xFFFF]);
                        Reply(page.ToString());
                    }
                    return true;
            }
            if (letter.Length != 1 || !char.IsLetter(letter[0]))
                return true;
            // A set replaces the stored fields it carries, from the first on; a query changes
            // nothing. Both are answered with the stored fields.
            List<string> fields;
            if (!settings.TryGetValue(letter, out fields))
                settings[letter] = fields = new List<string>();
            for (int i = 1; i < parts.Length; i++)
            {
                if (i - 1 < fields.Count)
                    fields[i - 1] = parts[i];
                else
                    fields.Add(parts[i]);
            }
            Reply(fields.Count > 0 ? letter + " " + string.Join(" ", fields) : letter);
            return true;
        }

        /// <summary>
        /// After L: echoes the loader byte by byte, ACKs once it stops for a second, then writes
        /// each good S-record into the flash (ACK) and refuses a bad one (NAK) until S9.
        /// </summary>
        static void Loader()
        {
            Reply("L");
            int count = 0;
            int c = Next(System.Threading.Timeout.Infinite);
            for (; c >= 0; c = Next(1000), count++)
                Send((byte)c);
            Log(string.Format("loader: {0} bytes", count));
            Send(ACK);
            string record;
            while ((record = ReadLine()) != null)
            {
                if (!record.StartsWith("S"))
                {
                    Command(record);
                    return;
                }
                Log(record);
                byte[] bytes = record.Length > 3 ? HexBytes(record.Substring(2)) : null;
                int type = record.Length > 1 ? record[1] - '0' : -1;
                int addressLength = type == 9 ? 2 : type + 1;
                if (bytes == null || bytes.Length < 3 || bytes[0] != bytes.Length - 1 || Sum(bytes) != 0xFF
                    || type < 1 || (type > 3 && type != 9))
                {
                    Send(NAK);
                    continue;
                }
                int address = 0;
                for (int i = 1; i <= addressLength; i++)
                    address = (address << 8) | bytes[i];
                for (int i = addressLength + 1; i < bytes.Length - 1; i++)
                    flash[(address++) & 0xFFFF] = bytes[i];
                Send(ACK);
                if (type == 9)
                {
                    Save();
                    return;
                }
            }
        }

        /// <summary>
        /// After d 1: takes CR-ended blocks of Intel HEX records, keeps good ones and echoes the
        /// block; a bad block is answered "-". The block with the end record ends the download.
        /// </summary>
        static void LogicDownload()
        {
            Reply("ready");
            List<string> image = new List<string>();
            string block;
            while ((block = ReadLine()) != null)
            {
                if (!block.StartsWith(":"))
                {
                    Command(block);
                    return;
                }
                Log(block);
                List<string> records = new List<string>();
                bool good = true, end = false;
                foreach (string record in block.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    byte[] bytes = HexBytes(record);
                    good &= bytes != null && bytes.Length >= 5 && bytes[0] + 5 == bytes.Length && Sum(bytes) % 256 == 0;
                    end |= good && bytes[3] == 1;
                    records.Add(":" + record);
                }
                if (!good)
                {
                    Reply("- bad record");
                    continue;
                }
                image.AddRange(records);
                Reply(block);
                if (end)
                {
                    logic = image;
                    Save();
                    return;
                }
            }
        }

        static byte[] HexBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                return null;
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                if (!byte.TryParse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                    return null;
            return bytes;
        }

        static int Sum(byte[] bytes)
        {
            int sum = 0;
            foreach (byte b in bytes)
                sum += b;
            return sum & 0xFF;
        }

        /// <summary>
        /// Settings as "letter fields" lines, the flash as S1 records of its 16-byte blocks that are
        /// not erased (all 0xFF), and the logic image as its Intel HEX records. What the file
        /// lacks keeps its default, and the boot page at FC00 holds data.
        /// </summary>
        static void Load()
        {
            for (int i = 0; i < flash.Length; i++)
                flash[i] = 0xFF;
            for (int i = 0; i < 0x40; i++)
                flash[0xFC00 + i] = (byte)(0x30 + i);
            foreach (string line in defaults)
                Set(line);
            if (flashFile == null || !File.Exists(flashFile))
                return;
            foreach (string line in File.ReadAllLines(flashFile))
            {
                if (line.StartsWith(":"))
                    logic.Add(line);
                else if (line.StartsWith("S1"))
                {
                    byte[] bytes = HexBytes(line.Substring(2));
                    int address = (bytes[1] << 8) | bytes[2];
                    for (int i = 3; i < bytes.Length - 1; i++)
                        flash[address + i - 3] = bytes[i];
                }
                else if (line.Trim().Length > 0)
                    Set(line);
            }
        }

        static void Set(string line)
        {
            string[] parts = line.Trim().Split(' ');
            settings[parts[0]] = new List<string>(parts);
            settings[parts[0]].RemoveAt(0);
        }

        static void Save()
        {
            if (flashFile == null)
                return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, List<string>> setting in settings)
                lines.Add((setting.Key + " " + string.Join(" ", setting.Value)).Trim());
            for (int address = 0; address < flash.Length; address += 16)
            {
                StringBuilder record = new StringBuilder(string.Format("{0:X2}{1:X4}", 19, address));
                int sum = 19 + (address >> 8) + address;
                bool erased = true;
                for (int i = 0; i < 16; i++)
                {
                    record.AppendFormat("{0:X2}", flash[address + i]);
                    sum += flash[address + i];
                    erased &= flash[address + i] == 0xFF;
                }
                if (!erased)
                    lines.Add(string.Format("S1{0}{1:X2}", record, ~sum & 0xFF));
            }
            lines.AddRange(logic);
            File.WriteAllLines(flashFile, lines);
        }
    }
}
