/*
 * Finds a serial port whose device answers the "B" probe with a line containing "C190", then runs
 * one background thread at a time on that port: comThread for normal traffic, or mcsThread or
 * usbProc for firmware transfers. Each thread is a static method that receives this instance as
 * its argument. The threads share the port sp, the thread field t, and the lists txList, mcsList
 * and cmdList. Callers queue outgoing packets in txList under mutex. Received text and packets,
 * progress and results reach listeners through PropertyChanged and SyncEvent, which are raised on
 * the worker thread. Start must have found a port first, because every worker reads sp directly.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Management;

namespace Streamer
{
    class StreamerIO : INotifyPropertyChanged
    {
        private const int numHistoryChars = 16384;
        /// <summary>
        /// Single-byte reply that usbProc expects after the loader and after each record; any other
        /// byte ends the transfer.
        /// </summary>
        const byte ACK = 6;
        const byte NAK = 21;
        /// <summary>
        /// Port chosen by FindCom; it is null while no port has answered, and it is replaced or
        /// cleared during the search.
        /// </summary>
        ExSerialPort sp;
        /// <summary>
        /// Only one worker runs at a time: each starter aborts the thread held here, waits for it,
        /// then stores the new one.
        /// </summary>
        Thread t;
        /// <summary>
        /// Packets waiting to go out; comThread copies and removes the first entry on each pass, so
        /// producers add entries while holding mutex.
        /// </summary>
        public List<byte[]> txList = new List<byte[]>();
        public Mutex mutex = new Mutex(); // to protect resources such as txList
        public int memoryDumpTimeout;
        /// <summary>
        /// Records for usbProc, set by updateMicro before the thread starts; each one is sent with
        /// WriteLine.
        /// </summary>
        List<string> cmdList;

        /// <summary>
        /// The first reply line that contained "C190", stored by FindCom.
        /// </summary>
        public string build = "";

        public string com = "";

        /// <summary>
        /// Upper-case nibble characters that the byte-array rxService uses to render each byte as
        /// two hex digits.
        /// </summary>
        string[] hexDigits = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        /// <summary>
        /// Records for mcsThread; sendMcs stores the caller's list reference here, so the thread
        /// reads that same list rather than a copy.
        /// </summary>
        public List<string> mcsList = new List<string>();

        public StreamerIO()
        {
        }

        /// <summary>
        /// Property getter with a side effect: each read searches the ports again and, on a hit,
        /// starts a new comThread without stopping any earlier one. It returns false, with no
        /// thread started, when no port answered.
        /// </summary>
        public bool Start
        {
            get
            {
                if (FindCom())
                {
                    t = new Thread(new ParameterizedThreadStart(comThread));
                    t.Start(this);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// False before a port has been found.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (sp == null)
                    return false;
                return sp.IsOpen;
            }
        }
        /// <summary>
        /// Aborts the worker, polls up to ten times at 100 ms (about one second at most) for it to
        /// end, then closes and disposes the port; exceptions from closing are only logged.
        /// </summary>
        public void StopThread()
        {
            if (t != null && t.IsAlive)
            {
                t.Abort();
                for (int i = 0; i < 10 && t.IsAlive; i++)
                    Thread.Sleep(100);
            }
            try
            {
                if (sp != null && sp.IsOpen)
                    sp.Close();
                sp.Dispose();
            }
            catch(UnauthorizedAccessException)
            {
                Console.WriteLine("StopThread UnauthorizedAccessException");
            }
            catch(Exception e)
            {
                Console.WriteLine(String.Format("StopThread exception: {0}", e.ToString()));
            }
        }
        /// <summary>
        /// Returns "none" while no port is held.
        /// </summary>
        public string portName
        {
            get
            {
                if (sp != null)
                    return sp.PortName;
                return "none";
            }
        }
        /// <summary>
        /// Reads -1 and ignores writes while no port is held; mcsThread sets the rate on the port
        /// directly, so this can read 230400 after an update.
        /// </summary>
        public int Baud
        {
            get
            {
                if (sp != null)
                    return sp.BaudRate;
                return -1;
            }
            set
            {
                if (sp != null)
                    sp.BaudRate = value;
            }
        }

        /// <summary>
        /// Tries each FTDI port from ManagementInfo in turn at 38400 baud, 8N1, with RTS on and
        /// one-second timeouts. Each port gets up to three attempts: send a bare line ending and
        /// discard the output, then send "B" and, after 100 ms, read one line if any bytes arrived.
        /// The first line containing "C190" in any letter case keeps that port open in sp, stores
        /// the line in build and stops the search. Otherwise the port is closed and sp is left
        /// null.
        /// </summary>
        private bool FindCom()
        {
            ManagementInfo mi = new ManagementInfo();
            List<string> ports = mi.GetFtdiComInfo();
            bool Vm15ReplyFound = false;
            // Create a log file out on a temp drive
            DirectoryInfo di = new DirectoryInfo(@"\temp");
            if (!di.Exists)
                Directory.CreateDirectory(@"\temp");
            // FileMode.Create truncates the log on each search, so it holds only the latest
            // attempt.
            FileStream fs = File.Open(@"\temp\streamer.log", FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(String.Format("number of FTDI ports: {0}", ports.Count));

            for (int i = 0; i < ports.Count && !Vm15ReplyFound; i++)
            {
                try
                {
                    sw.WriteLine(String.Format("opening port: {0}", ports[i]));
                    sp = new ExSerialPort(ports[i], 38400, Parity.None, 8, StopBits.One);
                    sw.WriteLine(String.Format("opened port: {0}", ports[i]));
                    sp.ReadTimeout = 1000;
                    sp.WriteTimeout = 1000;
                    sp.RtsEnable = true;
                    sp.Open();
                    for (int j = 0; j < 3 && !Vm15ReplyFound; j++)
                    {
                        // The blank line and the ReadExisting after it clear any half-typed
                        // command and stale output before the probe.
                        sp.Write("\r\n");
                        Thread.Sleep(100);
                        sp.ReadExisting();
                        sp.Write("B\r\n");
                        Thread.Sleep(100);
                        // Only BytesToRead is checked, so a reply that starts later than 100 ms
                        // counts as no reply for this attempt; ReadLine then waits up to
                        // ReadTimeout for the rest of the line.
                        int bytesAvailable = sp.BytesToRead;
                        sw.WriteLine(String.Format("bytesAvailable: {0}", bytesAvailable));
                        if (bytesAvailable > 0)
                        {
                            string s = sp.ReadLine();
                            sw.WriteLine("readback text:");
                            sw.WriteLine(s);
                            // ToUpper makes the match case-insensitive; for example, a reply
                            // "build c190 x" matches.
                            if (s.ToUpper().Contains("C190"))
                            {
                                sw.WriteLine(String.Format("found C190 on port {0}", ports[i]));
                                Vm15ReplyFound = true;
                                build = s;
                            }
                        }
                    }
                    if (!Vm15ReplyFound)
                    {
                        sp.Close();
                        sp = null;
                    }
                }
                catch
                {
                    // Any failure on a port, such as an open error or a ReadLine timeout, closes
                    // that port and moves the search to the next one.
                    if (sp != null) sp.Close();
                    sp = null;
                }
            }
            sw.Flush();
            sw.Close();
            return Vm15ReplyFound;
        }

        /// <summary>
        /// A text line goes to both events: first PropertyChanged, with the line as the property
        /// name, then SyncEvent.
        /// </summary>
        private void rxService(string s)
        {
            OnPropertyChanged(s);
            OnSyncEvent(s);
        }
        /// <summary>
        /// Any byte above 0x7F switches to a hex dump sent only to SyncEvent; otherwise the bytes
        /// are decoded as UTF-8 and go to both events. Example: {0xF0, 0x41} gives "F0 41\t.A\r\n",
        /// because 0xF0 becomes "." and 0x41 prints as "A". Packets from comThread start with 0xF0,
        /// so they always take the hex path.
        /// </summary>
        private void rxService(byte[] buffer)
        {
            // if the buffer contains any characters that are not valid UTF8
            // then display it in hex.  
            string s2 = "";
            // The outer loop only finds the first high byte; the inner loops then render the whole
            // buffer once and return.
            for (int i = 0; i < buffer.Length; i++)
                if (buffer[i] > 0x7f)
                {
                    for (int j = 0; j < buffer.Length; j++)
                    {
                        s2 += hexDigits[buffer[j] >> 4];
                        s2 += hexDigits[buffer[j] & 0xf];
                        s2 += " ";
                    }
                    s2 = s2.TrimEnd(' ', ',');
                    s2 += "\t";
                    for (int k = 0; k < buffer.Length; k++)
                    {
                        // Control bytes below 32 and bytes above 127 print as dots, so the text
                        // column keeps one character per byte.
                        if (buffer[k] < 32 || buffer[k] > 127)
                            s2 += ".";
                        else
                        {
                            byte[] b = new byte[1];
                            b[0] = buffer[k];
                            s2 += Encoding.UTF8.GetString(b);
                        }
                    }
                    s2 += "\r\n";
                    OnSyncEvent(s2);
                    return;
                }
            OnPropertyChanged(Encoding.UTF8.GetString(buffer));
            OnSyncEvent(Encoding.UTF8.GetString(buffer));
        }
        /// <summary>
        /// Stops any running worker, comThread included, and starts mcsThread. Nothing here
        /// restarts comThread when the update ends; startComThread does that.
        /// </summary>
        public void sendMcs(List<string> mcsList)
        {
            if (t != null && t.IsAlive)
            {
                t.Abort();
                for (int i = 0; i < 10 && t.IsAlive; i++)
                    Thread.Sleep(100);
            }
            this.mcsList = mcsList;
            t = new Thread(new ParameterizedThreadStart(mcsThread));
            t.Start(this);
        }

        /// <summary>
        /// Replaces whatever worker is running with a fresh comThread on the current port and baud
        /// rate.
        /// </summary>
        public void startComThread()
        {
            if (t != null && t.IsAlive)
            {
                t.Abort();
                for (int i = 0; i < 10 && t.IsAlive; i++)
                    Thread.Sleep(100);
            }
            t = new Thread(new ParameterizedThreadStart(comThread));
            t.Start(this);
        }

        /// <summary>
        /// Puts the device into download mode with "d 1", switches to 230400 baud and waits up to
        /// 20 s for a line containing "ready". Records are packed into blocks of under 1024
        /// characters, each ended by "\r". A block counts as accepted when its echoed line,
        /// trimmed, equals the block. Listeners get "spartan update n%" progress, "success" at the
        /// end, and "-" on the fourth failure in a row.
        /// </summary>
        private static void mcsThread(object p)    // thread to update microcontroller
        {
            string rx;
            double percent;
            int retry = 0;

            // An empty list returns at once, leaving the port at its present rate and timeout.
            if (((StreamerIO)p).mcsList.Count == 0)
                return;

            // try to enter download mode
            ((StreamerIO)p).sp.ReadExisting();
            ((StreamerIO)p).sp.ReadTimeout = 20000; // the flash erase may take a while
            byte[] tx = Encoding.UTF8.GetBytes("d 1\r");
            ((StreamerIO)p).sp.Write(tx, 0, tx.Length);
            // The pause lets the command go out at the old rate before BaudRate changes; the
            // "ready" reply is then read at 230400.
            Thread.Sleep(100);
            ((StreamerIO)p).sp.BaudRate = 230400;
            try
            {
                rx = ((StreamerIO)p).sp.ReadLine();
                if (rx.Contains("ready"))
                {
                    Console.WriteLine("starting mcs download...");
                    ((StreamerIO)p).sp.ReadTimeout = 1000;  // wait at most 1 second for response to each write of ~1000 bytes
                    // The loop continues while records remain or a block is being retried, so a
                    // failed final block is resent before the loop can end.
                    for (int i = 0; i < ((StreamerIO)p).mcsList.Count || retry > 0; )
                        try
                        {
                            if (retry == 0)
                            {
                                // Example: with 46-character records, 22 fit (1012 characters),
                                // because a 23rd would reach 1058. A record of 1024 characters or
                                // more is never added, so i does not advance past it.
                                rx = "";
                                // If ((hope) that the records are only ~46 bytes long) then pack as many as we an into a USB send operation
                                while (i < ((StreamerIO)p).mcsList.Count && rx.Length + ((StreamerIO)p).mcsList[i].Length < 1024)
                                    rx += ((StreamerIO)p).mcsList[i++];
                                // terminate with a "\r"
                                rx += "\r";
                            }
                            // On a retry, rx still holds the previous block, so the same bytes are
                            // sent again.
                            tx = Encoding.UTF8.GetBytes(rx);
                            ((StreamerIO)p).sp.Write(tx, 0, tx.Length);
                            Thread.Sleep(0);    // there is an echo on the line before the '-' prompt we want to look for, delay so ...
                            string s = ((StreamerIO)p).sp.ReadLine();    // ... look for the '-' prompt
                            // Trimming drops the "\r" that was sent and any line ending on the
                            // echo, so a block can match its own echo.
                            if (rx.Trim().Equals(s.Trim()))     // and that the echoed string matches what was sent
                                retry = 0;
                            else
                            {
                                Console.WriteLine(String.Format("{0}:{1}", rx.Length, rx));
                                Console.WriteLine(String.Format("{0}:{1}", s.Length, s));
                                retry++;
                                Console.WriteLine("retry {0}", retry);
                                // hack alert - because the first line is "d 1", and that stops the download
                                // we have to rebuild our compiler to generate the correct format mcs
                                // until we have that, just give up after 3 tries.
                                if (retry > 3)
                                {
                                    ((StreamerIO)p).OnPropertyChanged("-");
                                    return;
                                }
                            }
                            // A reply containing '-' is passed to listeners with the sent block.
                            // Otherwise a block echoed right counts as accepted, and "success" is
                            // reported only once i has reached the end of the list.
                            if (s.Contains("-"))
                                ((StreamerIO)p).OnPropertyChanged(rx);
                            else if (retry == 0)
                            {
                                if (i == ((StreamerIO)p).mcsList.Count)
                                {
                                    ((StreamerIO)p).OnPropertyChanged("success");
                                    return;
                                }
                                // Example: after 150 of 600 records, 150 / 600 * 100 gives
                                // "spartan update 25.0%". The division is done in double, so it is
                                // not truncated to zero.
                                percent = i;
                                percent /= ((StreamerIO)p).mcsList.Count;
                                percent *= 100;
                                ((StreamerIO)p).OnPropertyChanged(String.Format("spartan update {0:f1}%", percent));
                            }
                        }
                        catch (TimeoutException)
                        {
                            // A timeout counts as a failed try, just like a mismatched echo; only
                            // a matching echo resets retry.
                            retry++;
                            Console.WriteLine(String.Format("mcsThread TimeoutException, retry: {0}", retry));
                            if (retry > 3)
                            {
                                // communication broke down!
                                ((StreamerIO)p).OnPropertyChanged("-");
                                return;
                            }
                            Thread.Sleep(10);
                            // see if there is any unread input; rx keeps the block for the retry.
                            string unread = ((StreamerIO)p).sp.ReadExisting();
                            // A '-' in leftover input ends the update and passes that text to
                            // listeners.
                            if(unread.Contains("-"))
                            {
                                ((StreamerIO)p).OnPropertyChanged(unread);
                                return;
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(String.Format("mcsThread exception: {0}", e.ToString()));
                            // A failed write or read counts as a try, as a timeout does; an abort
                            // goes on to its own handler below.
                            if (e is ThreadAbortException) throw;
                            retry++;
                            if (retry > 3)
                            {
                                ((StreamerIO)p).OnPropertyChanged("-");
                                return;
                            }
                        }
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException while the port is still open is dropped, and the
                // thread ends with no result event.
                if (!((StreamerIO)p).sp.IsOpen)
                {
                    ((StreamerIO)p).OnSyncEvent("connection to VM-15 lost");
                    Console.WriteLine("mcsThread returned because of InvalidOperationException");
                }
            }
            catch (UnauthorizedAccessException)
            {
                Console.WriteLine("mcsThread returned because of UnauthorizedAccessException");
            }
            catch (ThreadAbortException)
            {
                Console.WriteLine("mcsThread returned because of ThreadAbortException");
            }
            catch(Exception e)
            {
            	Console.WriteLine(String.Format("mcsThread exception: {0}", e.ToString()));
                // No answer to "d 1", for one, ends the update with the failure.
                ((StreamerIO)p).OnPropertyChanged("-");
            }
            
        }
        /// <summary>
        /// Main receive and send loop, which runs until it is aborted or the port fails. Every 20
        /// ms it drains BytesToRead into rxBuff, sleeping 10 ms between reads so a packet split
        /// across reads is joined. A buffer starting with 0xF0 goes whole to the byte-array
        /// rxService; anything else is decoded as UTF-8 into sText, and complete "\r\n" lines are
        /// cut from it. Then at most one queued txList entry is sent, followed by a wait of up to
        /// 200 ms for a reply to start.
        /// </summary>
        private static void comThread(object p)
        {
            byte PACKET_HEAD = 0xf0;
            byte[] rxBuff = new byte[0];
            byte[] txBuff = null;
            string sText = "";

            while (true)
            {
                try
                {
                    // there is no guarantee that a packet is in 1, or my assumption of 20ms per call is slow enough to always get all of the packet, so append
                    Thread.Sleep(20);
                    int bytesAvailable = 0;
                    while ((bytesAvailable = ((StreamerIO)p).sp.BytesToRead) != 0)
                    {
                        // GetUpperBound(0) + 1 is the current length, 0 for the empty buffer, so
                        // new bytes are appended after the old ones.
                        int upper = rxBuff.GetUpperBound(0) + 1;
                        if (upper > 0)
                        {
                            byte[] tempBuff = new byte[bytesAvailable + upper];
                            rxBuff.CopyTo(tempBuff, 0);
                            ((StreamerIO)p).sp.Read(tempBuff, upper, bytesAvailable);
                            rxBuff = tempBuff;
                        }
                        else
                        {
                            byte[] tempBuff = new byte[bytesAvailable];
                            ((StreamerIO)p).sp.Read(tempBuff, 0, bytesAvailable);
                            rxBuff = tempBuff;
                        }
                        Thread.Sleep(10);
                    }
                    // manage incoming bytes
                    if (rxBuff.GetUpperBound(0) >= 0)
                    {
                        // Only the first byte decides. Text read together with a packet is passed
                        // on as part of that packet, and a packet read after text is decoded as
                        // text.
                        if (rxBuff[0] == PACKET_HEAD)
                        {
                            ((StreamerIO)p).rxService(rxBuff);
                            rxBuff = new byte[0] { };   // reset buffer
                        }
                        else // otherwise assume a string
                        {
                            // Text is kept across passes until a "\r\n" arrives, so a line split
                            // over several reads is joined.
                            sText += Encoding.UTF8.GetString(rxBuff);
                            rxBuff = new byte[0] { };   // reset buffer
                        }
                    }
                    // Each line is passed on with "\r\n" replaced by "\n", and a ">" at the start
                    // of the remainder is dropped. For example, "ok\r\n>next" yields "ok\n" and
                    // leaves "next".
                    while (sText.Contains("\r\n"))
                    {
                        string s = sText.Substring(0, sText.IndexOf("\r\n"));
                        s += "\n";
                        sText = sText.Substring(sText.IndexOf("\r\n") + 2);
                        ((StreamerIO)p).rxService(s);
                        if (sText.Length > 0 && sText.IndexOf(">") == 0)
                            sText = sText.Substring(1);
                    }

                    // manage outgoing bytes
                    txBuff = null;
                    ((StreamerIO)p).mutex.WaitOne();
                    // One entry is taken per pass and copied under the mutex; the port write
                    // happens after release, so the mutex is not held during the write.
                    if (((StreamerIO)p).txList.Count > 0)
                    {
                        txBuff = new byte[((StreamerIO)p).txList[0].GetUpperBound(0) + 1];
                        ((StreamerIO)p).txList[0].CopyTo(txBuff, 0);
                        ((StreamerIO)p).txList.RemoveAt(0);
                    }
                    ((StreamerIO)p).mutex.ReleaseMutex();
                    // A zero-length entry is removed from the queue but not written. The wait
                    // afterwards ends as soon as any byte arrives, or after 20 × 10 ms.
                    if (txBuff != null && txBuff.Length > 0)
                    {
                        ((StreamerIO)p).sp.Write(txBuff, 0, txBuff.Length);
                        // We can't have sent a string and Vm15 reply using a byte array too.
                        for (int i = 0; i < 20 && ((StreamerIO)p).sp.BytesToRead == 0; i++)
                            Thread.Sleep(10);
                    }
                }
                catch (InvalidOperationException)
                {
                    // If the port is still open, the exception is ignored and the loop continues.
                    if (!((StreamerIO)p).sp.IsOpen)
                    {
                        ((StreamerIO)p).OnSyncEvent("connection to VM-15 lost");
                        Console.WriteLine("comThread returned because of InvalidOperationException");
                        return;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    Console.WriteLine("comThread returned because of UnauthorizedAccessException");
                    return;
                }
                catch (ThreadAbortException)
                {
                    Console.WriteLine("comThread returned because of ThreadAbortException");
                    return;
                }
                catch (TimeoutException)    // don't know why, but we get timeouts
                {
                    // A timeout discards whatever input is pending, and the loop continues.
                    Console.WriteLine("comThread TimeoutException");
                    Thread.Sleep(10);
                    ((StreamerIO)p).sp.ReadExisting();
                }
                catch (Exception e)
                {
                    // Any other exception is logged, and the loop keeps running.
                    Console.WriteLine(String.Format("comThread exception: {0}", e.ToString()));
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Uses info as the property name, so listeners receive the text through PropertyName;
        /// exceptions thrown by handlers are caught and only logged.
        /// </summary>
        void OnPropertyChanged(string info)
        {
            try
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
            catch
            {
                Console.WriteLine(String.Format("OnPropertyChanged exception: {0}", info));
            }
        }

        public event EventHandler<SyncEventArgs> SyncEvent;
        /// <summary>
        /// Carries one text message to SyncEvent listeners.
        /// </summary>
        public class SyncEventArgs : EventArgs
        {
            private string msg;

            public SyncEventArgs(string s) { msg = s; }
            public String Message { get { return msg; } }
        }
        public void OnSyncEvent(string info)
        {
            try
            {
                // Copying the delegate before the null check means a handler removed on another
                // thread between the check and the call cannot cause a null invocation.
                EventHandler<SyncEventArgs> evt = SyncEvent;
                if (evt != null)
                    evt(this, new SyncEventArgs(info));
            }
            catch
            {
                Console.WriteLine("OnSyncEvent exception");
            }
        }

        /// <summary>
        /// Works like sendMcs but for usbProc: it replaces the worker, stores the record list and
        /// starts the transfer; comThread is not restarted here.
        /// </summary>
        internal void updateMicro(List<string> cmdList)
        {

            if (t != null && t.IsAlive)
            {
                t.Abort();
                for (int i = 0; i < 10 && t.IsAlive; i++)
                    Thread.Sleep(100);
            }
            this.cmdList = cmdList;
            t = new Thread(new ParameterizedThreadStart(usbProc));
            t.Start(this);
        }
        /// <summary>
        /// Sends "L" and reads one reply line. Then it writes ClassDspcSerialLoader's code one byte
        /// at a time, and each byte must be echoed back unchanged; after the last byte the device
        /// must send ACK. Each record in cmdList is then sent with WriteLine and must be answered
        /// by ACK. The first wrong byte reports "fail ..." and ends the thread, with no retry.
        /// </summary>
        private static void usbProc(object p)     // thread to update microcontroller
        {
            string rx = "";
            byte demand;

            ClassDspcSerialLoader loader = new ClassDspcSerialLoader();
            try
            {
                // try to enter download mode
                ((StreamerIO)p).sp.ReadTimeout = 10000;
                ((StreamerIO)p).sp.ReadExisting();
                byte[] tx = Encoding.UTF8.GetBytes("L\r");
                ((StreamerIO)p).sp.Write(tx, 0, tx.Length);
                // The reply line is read only to consume it; its content is not checked.
                string s = ((StreamerIO)p).sp.ReadLine();
                // write the dspc loader to VM-15
                for (int i = 0; i < loader.code.Length; i++)
                {
                    ((StreamerIO)p).sp.Write(loader.code, i, 1);
                    Thread.Sleep(10);
                    demand = (byte)(((StreamerIO)p).sp.ReadByte());
                    if (demand != loader.code[i])
                    {
                        ((StreamerIO)p).OnPropertyChanged(String.Format("fail RIM loader {0} of {1}", i, loader.code.Length));
                        return;
                    }
                    ((StreamerIO)p).OnPropertyChanged(String.Format("micro preload {0}%", (i * 100) / (loader.code.Length)));
                }

                // get ACK
                demand = 0;
                demand = (byte)(((StreamerIO)p).sp.ReadByte());
                if (demand != ACK)
                {
                    ((StreamerIO)p).OnPropertyChanged(String.Format("fail first ACK"));
                    return;
                }
                ((StreamerIO)p).OnPropertyChanged(String.Format("RIM loader OK"));

                // write srecords
                for (int i = 0; i < ((StreamerIO)p).cmdList.Count; i++)
                {
                    rx = ((StreamerIO)p).cmdList[i];
                    ((StreamerIO)p).sp.WriteLine(rx);
                    Thread.Sleep(10);
                    demand = (byte)(((StreamerIO)p).sp.ReadByte());
                    // Any byte other than ACK, NAK included, ends the transfer and reports the
                    // byte in hex, the count of records written before it, and the failing record.
                    if (demand != ACK)
                    {
                        ((StreamerIO)p).OnPropertyChanged(String.Format("fail 0x{0:x}, {1} of {2} records written, {3}, FLASH corrupted!", demand, i,  ((StreamerIO)p).cmdList.Count, ((StreamerIO)p).cmdList[i]));
                        return;
                    }
                    ((StreamerIO)p).OnPropertyChanged(String.Format("micro update {0}%", (i * 100) / (((StreamerIO)p).cmdList.Count)));
                }
                ((StreamerIO)p).OnPropertyChanged(String.Format("success"));
            }
            catch (InvalidOperationException)
            {
                if(!((StreamerIO)p).sp.IsOpen)
                {
                    ((StreamerIO)p).OnSyncEvent("connection to VM-15 lost");
                    Console.WriteLine("usbProc returned because of InvalidOperationException");
                    return;
                }
            }
            catch (TimeoutException)
            {
                // A reply slower than the 10 s ReadTimeout set above ends up here.
                Console.WriteLine("usbProc returned because of TimeoutException");
                ((StreamerIO)p).OnPropertyChanged("fail timeout, no answer from VM-15");
            }
            catch (UnauthorizedAccessException)
            {
                Console.WriteLine("usbProc returned because of UnauthorizedAccessException");
            }
            catch (ThreadAbortException)
            {
                Console.WriteLine("usbProc returned because of ThreadAbortException");
            }
            catch (Exception e)
            {
                ((StreamerIO)p).OnPropertyChanged(String.Format("fail {0}", e.ToString()));
            }
        }
    }
    /// <summary>
    /// Adds a Dispose that first disposes the port's private internalSerialStream, read by
    /// reflection where the runtime has it, and then runs the normal SerialPort disposal.
    /// </summary>
    class ExSerialPort : SerialPort
    {
        public ExSerialPort(string name)
            :base(name)
        {
        }
        public ExSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits):base(portName, baudRate, parity, dataBits, stopBits)
        {
        }
        // Mono's ReadExisting waits ReadTimeout and throws TimeoutException on an empty buffer;
        // .NET returns "".
        public new string ReadExisting()
        {
            // Checking BytesToRead first gives "" for an empty buffer on either runtime. This
            // method hides the base one rather than overriding it, so calls through a
            // SerialPort-typed reference still reach base.ReadExisting.
            return BytesToRead > 0 ? base.ReadExisting() : "";
        }
        protected override void Dispose(bool disposing)
        {
            // WORKAROUND for unmanaged handle deadlock within ThreadPool.
            // Dispose of SerialPort object from a worker thread
            // so that internalSerialStream object in a SerialPort is cleanly finalized.
            // see http://social.msdn.microsoft.com/Forums/en-NZ/netfxbcl/thread/3bffed23-dcc7-44ed-8185-564d69cd6b62
            // Important note: this deadlock problem is probably OS bug that is fixed 
            // only in Windows 7 according to http://support.microsoft.com/kb/2236337

            Stream internalSerialStream = (Stream)typeof(SerialPort).GetField("internalSerialStream", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this);

            // The null-conditional GetValue yields null when the field does not exist; in that
            // case only the base disposal runs.
            if (internalSerialStream != null)
            {
                try
                {
                    // Exceptions from this extra dispose are swallowed, so base.Dispose still
                    // runs.
                    internalSerialStream.Dispose();
                }
                catch
                {
                    // usually this stream is already disposed
                }
            }
            base.Dispose(disposing);
        }
    }
}
