/*
 * Converts between Motorola S-record text lines and raw bytes; the fields hold the result of the
 * last Decode or Encode call. Decoding reads the hex byte count, checks the ones-complement
 * checksum, then splits the bytes into an address and a data payload. Encoding does the reverse
 * for a slice of a source buffer and builds the uppercase record text. Empty then reports whether
 * the payload is null or all 0xFF bytes.
 */
using System;
using System.Globalization;

namespace Streamer
{
    // SRecord encoding and decoding
    public class SRecord
    {
        /// <summary>
        /// Load address of the payload; on decode, S1 gives 16 bits, S2 24 bits and S3 32 bits.
        /// </summary>
        public int     address;
        public string  sRec = "";
        public int     recordType = 1;
        /// <summary>
        /// Payload bytes only, with no address or checksum; stays null if no data record has been
        /// decoded or encoded.
        /// </summary>
        public byte[] buffer;

        public SRecord(string sRec)
        {
            // The return code is dropped, so callers see a failed parse only through unchanged
            // fields.
            Decode(sRec);
        }

        public SRecord(byte [] buffer, int address, int size)
        {
            Encode(buffer, address, size);
        }

        public int Decode(string sRec)
        {
            this.sRec = sRec;

            // S1.  addressword  data bytes = count-3.  
            // S2.  address3  data bytes = count-4.  
            // S3.  address4  data bytes = count-5. 

            try
            {
                if (sRec == null)
                    return -1;
                // Ten characters is the shortest line that reaches past the type, count and a
                // 16-bit address; a malformed hex pair later throws and is caught below, giving
                // -1.
                if ((sRec.Length < 10) || (!sRec.Substring(0, 1).Equals("S")))
                    return -1;

                // The count covers address, data and checksum bytes, e.g. 0x13 is 19 bytes for an
                // S1 line with 16 data bytes.
                int iCount = Convert.ToInt32(sRec.Substring(2, 2), 16);
                byte [] byDecoded = new byte[iCount];
                int checkSum = iCount;

                recordType = Convert.ToInt32(sRec.Substring(1, 1), 16);

                for (int i=0; i < iCount; i++)
                {
                    byDecoded[i] = Convert.ToByte(sRec.Substring(i*2+4, 2), 16);
                    checkSum += byDecoded[i];
                }
                // Count plus every counted byte must end in 0xFF in its low byte, because the last
                // byte is the complement of the others' sum.
                if ((byte)checkSum != 255)
                    return -1;

                int iAddressLength = 4;
                switch (recordType)
                {
                    case 1:
                        iAddressLength = 4;
                        break;

                    case 2:
                        iAddressLength = 6;
                        break;

                    case 3:
                        iAddressLength = 8;
                        break;

                    case 9:
                        // A checksum-valid S9 line returns success without touching address or
                        // buffer.
                        return 0;

                    default:
                        return -1;
                }

                int.TryParse(sRec.Substring(4, iAddressLength), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address);

                // Drops the address bytes and the checksum byte, e.g. S1 with count 19 gives 19 -
                // 1 - 2 = 16 data bytes.
                buffer = new byte[iCount - 1 - (iAddressLength / 2)];

                for (int i = 0; i <= buffer.GetUpperBound(0); i++)
                {
                    buffer[i] = byDecoded[i + iAddressLength / 2];
                }
                return 0;
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
            {
                Console.WriteLine("SRecord.Decode() error");
                return -1;
            }

#pragma warning restore CS0168 // The variable 'ex' is declared but never used
        }

        public string Encode(byte[] buffer, int address, int size)
        {
            return Encode(buffer, address, size, 1);
        }

        public string Encode(byte [] buffer, int address, int size, int recordType)
        {
            // S1.  addressword  data bytes = count-3.  
            // S2.  address3  data bytes = count-4.  
            // S3.  address4  data bytes = count-5. 

            this.recordType = recordType;
            int i;
            byte checkSum = (byte)size;
            // Adds the two low address bytes; the byte cast keeps the sum mod 256, e.g. 0x1234
            // gives 0x12 + 0x1234, which ends in 0x46.
            checkSum += (byte)((address >> 8) + address);
            switch (recordType)
            {
                case 1:
                    sRec = String.Format("S1{0:x2}{1:x4}", size + 3, address);
                    // Size plus 3 equals the emitted count byte, since the count also covers two
                    // address bytes and the checksum.
                    checkSum += 3;
                    break;

                case 2:
                    sRec = String.Format("S2{0:x2}{1:x6}", size + 4, address);
                    checkSum += 4;
                    checkSum += (byte)(address >> 16);
                    break;

                case 3:
                    sRec = String.Format("S3{0:x2}{1:x8}", size + 5, address);
                    checkSum += 5;
                    checkSum += (byte)((address >> 16) + (address >> 24));
                    break;

                case 9:
                    sRec = "S9030000FC";
                    return sRec;

                default:
                    return "";
            }

            this.buffer = new byte[size];
            // The source is indexed at the low 16 bits of address, so it must hold at least
            // (address & 0xffff) + size bytes.
            address &= 0xffff;
            for (i = 0; i < size; i++)
            {
                this.buffer[i] = buffer[address + i];
                checkSum += buffer[address + i];
                sRec += String.Format("{0:x2}", buffer[address + i]);
            }
            // Complementing the sum makes a decoder's total end in 0xFF, matching the test in
            // Decode.
            checkSum = (byte)(~checkSum);
            sRec += String.Format("{0:x2}", checkSum);

            sRec = sRec.ToUpper();
            return sRec;
        }

        /// <summary>
        /// A zero-length buffer also counts as empty.
        /// </summary>
        public bool Empty
        {
            get
            {
                if (buffer == null)
                    return true;

                for (int i = 0; i <= buffer.GetUpperBound(0); i++)
                {
                    if (buffer[i] != 0xff)
                        return false;
                }
                return true;
            }
        }
    }
}
