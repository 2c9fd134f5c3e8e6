// Relay stand-in (a replacement for the device, not part of the program): answers the program's
// register requests on the line, in the frame that Communication's CProtocol speaks for both of
// its protocols (address, function, data, CRC-16 low byte first), and its serial bootloader.
namespace RelayStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Setpoint;

    public partial class Relay
    {
        /// <summary>
        /// The register map: a register that is not here is refused (exception 02).
        /// </summary>
        public readonly Dictionary<int, int> Registers = new Dictionary<int, int>();
        public int Address = 1;

        /// <summary>
        /// The communication access code, in COMACCESS CODE where the program reads and writes it:
        /// while it is not 0 the relay starts locked.
        /// </summary>
        public int CommCode { get { return Registers[Reg("COMACCESS", "CODE")]; } set { Registers[Reg("COMACCESS", "CODE")] = value; } }

        /// <summary>
        /// The calibration EEPROM behind the CALIBRATION ADDRESS/DATA registers.
        /// </summary>
        public readonly byte[] Eeprom = new byte[8192];

        /// <summary>
        /// The S-record lines the bootloader took, in order.
        /// </summary>
        public readonly List<string> FirmwareLines = new List<string>();

        private readonly Pty m_Line;
        private readonly CSetpointsSet m_Map;
        private readonly List<int> m_Targets = new List<int>();
        // The layouts that differ between the relays: a target record's size, the words of its
        // picked-up and operated bits (as many each) and its time text; the oscillograph record's
        // 128-byte blocks for 4, 1, 2 and 3 partitions.
        private readonly int m_TargetSize, m_TargetWords, m_TargetTime;
        private readonly int[] m_OscBlocks;
        // The COMTRADE pair of the newest record (CFTYPE 0: .cfg, 1: .dat) and the next block of
        // it that CFREG gives.
        private byte[] m_Comtrade = new byte[0];
        private int m_ComtradeBlock;
        private const int ComtradeChunk = 140;
        private int m_EepromAddress;
        private bool m_Bootloader;

        /// <summary>
        /// The map holds every setpoint of the relay's definition file with its default value,
        /// the identification registers 0-2 and the data blocks that the file names by their
        /// first register only.
        /// </summary>
        public Relay(Pty line, CSetpointsSet definition, int id, int version, int version2, int commCode)
        {
            m_Line = line;
            m_Map = definition;
            bool threeWindings = definition["DEMAND"]["DATE"] != null; // the M-3311's layouts
            m_TargetSize = threeWindings ? 39 : 37;
            m_TargetWords = threeWindings ? 4 : 2;
            m_TargetTime = threeWindings ? 27 : 25;
            m_OscBlocks = threeWindings ? new[] { 183, 495, 339, 235 } : new[] { 206, 512, 338, 254 };
            foreach (CSetpoints group in definition)
                foreach (CSetpoint setpoint in group)
                    Registers[setpoint.Register] = setpoint.Value & 0xFFFF;
            Registers[0] = id;
            Registers[1] = version;
            Registers[2] = version2;
            CommCode = commCode;
            Registers[Reg("COMACCESS", "LOCK")] = commCode != 0 ? 1 : 0;
            Block(Reg("DEMAND", "CURRENT"), 115);
            if (threeWindings) Block(Reg("DEMAND", "DATE"), 110);
            m_Numbered = m_Map["OSCDownload"]["RECNUM"] != null;
            m_DemandDate = m_Numbered ? 6 : 10;
            if (m_Numbered) Numbered();
            else Block(Reg("OSCDownload", "DATE"), 40);
            Block(Reg("OSCDownload", "BLOCK"), 4);
            // The phasor block: the metered phase currents of each winding at 0, -120 and 120
            // degrees, real and imaginary word each, then the voltage (if metered) at 0 degrees.
            Block(Reg("METER", "PHASOR"), 40);
            List<string> currents = new List<string>();
            for (int w = 1; m_Map["METER"]["W" + w + ".IA"] != null; w++)
                currents.AddRange(new[] { "W" + w + ".IA", "W" + w + ".IB", "W" + w + ".IC" });
            if (threeWindings) currents.Add("V");
            for (int i = 0; i < currents.Count; i++)
            {
                double magnitude = Registers[Reg("METER", currents[i])], angle = currents[i] == "V" ? 0 : -2 * Math.PI / 3 * (i % 3);
                Registers[Reg("METER", "PHASOR") + 2 * i] = (int)Math.Round(magnitude * Math.Cos(angle)) & 0xFFFF;
                Registers[Reg("METER", "PHASOR") + 2 * i + 1] = (int)Math.Round(magnitude * Math.Sin(angle)) & 0xFFFF;
            }
            // 32 target records, a page holding those that start below point 200; an empty one's
            // time reads "00"
            for (int n = 0, page = Reg("TARGET", "DATA") >> 8, point = Reg("TARGET", "DATA") & 0xFF; n < 32; n++)
            {
                m_Targets.Add(page << 8 | point);
                Block(m_Targets[n], m_TargetSize);
                Registers[m_Targets[n] + m_TargetTime] = 0x3030;
                if ((point += m_TargetSize) >= 200) { page++; point = 0; }
            }
            if (threeWindings)
                for (int i = 0; i < 7; i++)
                {
                    Registers[Reg("DEMAND", "CURRENT") + i] = 100 * (i + 1);
                    if (m_Numbered) DemandDate(Reg("DEMAND", "DATE") + 6 * i);
                    else Text(Reg("DEMAND", "DATE") + 10 * i, "01-Jan-2026 08:00:00");
                }
            else
                for (int i = 0; i < 7; i++) Put(Reg("DEMAND", "CURRENT") + i * 11, 100 * (i + 1), "01-Jan-2026 08:00:00");
            // F87T operated, output 1
            StoreTarget(0x01, threeWindings ? 43 : 22, "12-Mar-2026 10:15:30");
            Write(Reg("OSCDownload", "SET"), 1);                // one oscillograph record
        }

        public int Reg(string group, string id) => m_Map[group][id].Register;

        private void Block(int start, int count)
        {
            for (int i = 0; i < count; i++)
                if (!Registers.ContainsKey(start + i)) Registers[start + i] = 0;
        }

        /// <summary>
        /// A value followed by its time as 20 characters, two a word, high byte first.
        /// </summary>
        private void Put(int register, int value, string time)
        {
            Registers[register] = value;
            Text(register + 1, time);
        }

        private void Text(int register, string time, int words = 10)
        {
            byte[] text = Encoding.ASCII.GetBytes(time.PadRight(2 * words));
            for (int i = 0; i < words; i++) Registers[register + i] = text[2 * i] << 8 | text[2 * i + 1];
        }

        /// <summary>
        /// The first target record: outputs, the sub-function picked up and operated (its bit in
        /// the picked-up words from word 2 and in the operated words after them), the time text;
        /// METER STATUS bit 3 tells one is stored.
        /// </summary>
        private void StoreTarget(int outputs, int subFunction, string time)
        {
            int record = m_Targets[0];
            Registers[record] = outputs;
            Registers[record + 2 + subFunction / 16] |= 1 << subFunction % 16;
            Registers[record + 2 + m_TargetWords + subFunction / 16] |= 1 << subFunction % 16;
            Text(record + m_TargetTime, time);
            Registers[Reg("METER", "STATUS")] |= 8;
        }

        /// <summary>
        /// Answers requests until the process ends; a frame for another address or with a bad CRC
        /// gets no answer, as on a real line.
        /// </summary>
        public void Serve()
        {
            byte[] frame = new byte[300];
            while (true)
            {
                if (m_Bootloader)
                {
                    Boot();
                    continue;
                }
                int length = ReadFrame(frame);
                if (length == 0 || frame[0] != Address || Crc(frame, length) != 0) continue;
                byte[] reply;
                lock (Registers) reply = Answer(frame, length - 2);
                int crc = Crc(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)crc;
                reply[reply.Length - 1] = (byte)(crc >> 8);
                m_Line.Write(reply, reply.Length);
                if (frame[1] == 0x05 && (frame[2] << 8 | frame[3]) == Reg("FACTORY", "UPDATE")) m_Bootloader = true;
            }
        }

        /// <summary>
        /// One request; its length follows from the function code. 0 when it breaks off.
        /// </summary>
        private int ReadFrame(byte[] frame)
        {
            if (m_Line.Read(frame, 0, 1, -1) == 0 || !ReadMore(frame, 1, 1)) return 0;
            switch (frame[1])
            {
                case 0x10: return ReadMore(frame, 2, 5) && ReadMore(frame, 7, frame[6] + 2) ? 9 + frame[6] : 0;
                case 0x41: return ReadMore(frame, 2, 7) ? 9 : 0;
                default: return ReadMore(frame, 2, 6) ? 8 : 0;
            }
        }

        private bool ReadMore(byte[] frame, int offset, int length)
        {
            for (int n; length > 0; offset += n, length -= n)
                if ((n = m_Line.Read(frame, offset, length, 200)) == 0) return false;
            return true;
        }

        private byte[] Answer(byte[] request, int length)
        {
            int function = request[1];
            int register = request[2] << 8 | request[3];
            int count = function == 0x03 || function == 0x10 ? request[4] << 8 | request[5] : 1;
            if (function == 0x41) return FileBlock(request, register, request[4] << 8 | request[5], request[6]);
            if (function == 0x03 && m_Numbered && register == OscWindow) return Head(OscWindowBlock(count), request);
            if (function == 0x03 && m_Map["OSCDownload"]["CFREG"] != null && register == Reg("OSCDownload", "CFREG"))
                return Head(ComtradeBlock(count), request);
            if (function != 0x03 && function != 0x05 && function != 0x06 && function != 0x10)
                return Exception(function, 1);
            for (int i = 0; i < count; i++)
                if (!Registers.ContainsKey(register + i)) return Exception(function, 2);

            if (function == 0x03)
            {
                byte[] reply = new byte[5 + 2 * count];
                reply[2] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    int value = register + i == Reg("CALIBRATION", "DATA") ? Eeprom[m_EepromAddress] : Registers[register + i];
                    if (m_Numbered && register == Reg("SERDownload", "DATA")) value = EventWord(i, count);
                    reply[3 + 2 * i] = (byte)(value >> 8);
                    reply[4 + 2 * i] = (byte)value;
                }
                return Head(reply, request);
            }
            if (function == 0x05) Command(register);
            if (function == 0x06) Write(register, request[4] << 8 | request[5]);
            if (function == 0x10)
                for (int i = 0; i < count; i++)
                    Write(register + i, request[7 + 2 * i] << 8 | request[8 + 2 * i]);
            if (m_Numbered) Written(register, count);
            // writes and commands are answered with their own register and value (count)
            byte[] echo = Head(new byte[8], request);
            Array.Copy(request, 2, echo, 2, 4);
            return echo;
        }

        /// <summary>
        /// A stored write, and what the relay does on the registers that mean something.
        /// </summary>
        private void Write(int register, int value)
        {
            Registers[register] = value;
            if (register == Reg("COMACCESS", "UNLOCK") && value == CommCode) Registers[Reg("COMACCESS", "LOCK")] = 0;
            else if (register == Reg("FACTORY", "FREQ")) Registers[Reg("INIT", "FREQ")] = value;
            else if (register == Reg("PROFILE", "COPY")) Registers[register] = 0; // copied at once
            else if (register == Reg("CALIBRATION", "ADDRESS")) m_EepromAddress = value % Eeprom.Length;
            else if (register == Reg("CALIBRATION", "DATA")) Eeprom[m_EepromAddress] = (byte)value;
            else if (register >= Reg("IOTEST", "OUT") && register < Reg("IOTEST", "OUT") + 8)
            {
                int bit = 1 << (register - Reg("IOTEST", "OUT"));
                Registers[Reg("METER", "IO.1")] = value != 0 ? Registers[Reg("METER", "IO.1")] | bit : Registers[Reg("METER", "IO.1")] & ~bit;
            }
            else if (register == Reg("OSCDownload", "SET") && m_Numbered) NumberedOscillograph(value);
            else if (register == Reg("OSCDownload", "SET")) Oscillograph(value);
            else if (m_Map["OSCDownload"]["CFTYPE"] != null && register == Reg("OSCDownload", "CFTYPE")) Comtrade(value);
            else if (m_Map["OSCDownload"]["CFREWIND"] != null && register == Reg("OSCDownload", "CFREWIND")) m_ComtradeBlock = 0;
        }

        /// <summary>
        /// The newest record as a COMTRADE file (type 0 .cfg, 1 .dat): 4 analog channels of 40
        /// samples, sample k of channel c being byte 4k+c of the record; CFBLOCKS and CFSIZE tell
        /// how many blocks it takes and the size of the first in words.
        /// </summary>
        private void Comtrade(int type)
        {
            StringBuilder text = new StringBuilder();
            if (type == 0)
            {
                text.Append("RELAY STAND-IN," + Registers[0] + ",1999\r\n4,4A,0D\r\n");
                for (int c = 1; c <= 4; c++) text.Append(c + ",I" + c + ",,,A,1,0,0,0,255,1,1,S\r\n");
                text.Append("60\r\n1\r\n960,40\r\n01/01/2026,08:00:00.000000\r\n01/01/2026,08:00:00.041666\r\nASCII\r\n");
            }
            else
                for (int k = 0; k < 40; k++)
                {
                    text.Append((k + 1) + "," + (k * 1041));
                    for (int c = 0; c < 4; c++) text.Append("," + RecordByte(0, (4 * k + c) / 128, (4 * k + c) % 128));
                    text.Append("\r\n");
                }
            if (text.Length % 2 != 0) text.Insert(text.Length - 2, ' ');
            m_Comtrade = Encoding.ASCII.GetBytes(text.ToString());
            m_ComtradeBlock = 0;
            int blocks = (m_Comtrade.Length + ComtradeChunk - 1) / ComtradeChunk;
            Registers[Reg("OSCDownload", "CFBLOCKS")] = blocks;
            Registers[Reg("OSCDownload", "CFSIZE")] = BlockWords(0);
        }

        private int BlockWords(int block)
        {
            int left = m_Comtrade.Length - block * ComtradeChunk;
            return left <= 0 ? 0 : 1 + Math.Min(left, ComtradeChunk) / 2;
        }

        /// <summary>
        /// The next block of the COMTRADE file: the size in words of the block after it, then its
        /// bytes.
        /// </summary>
        private byte[] ComtradeBlock(int words)
        {
            byte[] reply = new byte[5 + 2 * words];
            reply[2] = (byte)(2 * words);
            int next = BlockWords(m_ComtradeBlock + 1);
            reply[3] = (byte)(next >> 8);
            reply[4] = (byte)next;
            int start = m_ComtradeBlock * ComtradeChunk;
            for (int i = 0; i < 2 * words - 2 && start + i < m_Comtrade.Length && i < ComtradeChunk; i++)
                reply[5 + i] = m_Comtrade[start + i];
            m_ComtradeBlock++;
            return reply;
        }

        /// <summary>
        /// SET 1 records into the first free slot, SET 2 clears them all; METER STATUS bit 2 tells
        /// whether a record is stored.
        /// </summary>
        private void Oscillograph(int command)
        {
            int status = Reg("OSCDownload", "STATUS");
            for (int slot = 0; slot < 4; slot++)
            {
                if (command == 2) Registers[status + slot] = 0;
                else if (Registers[status + slot] == 0)
                {
                    Registers[status + slot] = 1;
                    Text(Reg("OSCDownload", "DATE") + 10 * slot, DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    break;
                }
            }
            Registers[Reg("METER", "STATUS")] = Registers[status] != 0 ? Registers[Reg("METER", "STATUS")] | 4 : Registers[Reg("METER", "STATUS")] & ~4;
        }

        /// <summary>
        /// The value-less commands (0x05).
        /// </summary>
        private void Command(int register)
        {
            int demand = Reg("DEMAND", "CURRENT");
            if (register == Reg("FACTORY", "RESET"))
            {
                // restart: locked again while a code is set, one more CPU reset counted
                Registers[Reg("COMACCESS", "LOCK")] = CommCode != 0 || !string.IsNullOrEmpty(ExtCode) ? 1 : 0;
                Registers[Reg("STATUS", "CPURESET")]++;
            }
            else if (register == Reg("FACTORY", "CT1A") || register == Reg("FACTORY", "CT5A"))
                Registers[Reg("INIT", "CT")] = register == Reg("FACTORY", "CT1A") ? 0 : 1;
            else if (register == Reg("TARGET", "CLEAR"))
            {
                foreach (int record in m_Targets)
                {
                    Registers[record] = 0;
                    Registers[record + m_TargetTime] = 0x3030;
                }
                Registers[Reg("METER", "STATUS")] &= ~8;
            }
            else if (m_Map["DEMAND"]["DATE"] != null && register >= demand && register < demand + (m_Numbered ? 15 : 11))
            {
                // one demand value and its time
                Registers[register] = 0;
                for (int r = 0; r < m_DemandDate; r++) Registers[Reg("DEMAND", "DATE") + m_DemandDate * (register - demand) + r] = 0;
            }
            else if (register >= demand && register < demand + 115)
            {
                // one demand row: its value and time, up to the next row
                int[] rows = { 0, 11, 22, 33, 44, 55, 66, 78, 90, 102, 115 };
                int row = Array.IndexOf(rows, register - demand);
                for (int r = register; row >= 0 && r < demand + rows[row + 1]; r++) Registers[r] = 0;
            }
            else if (Reg("STATUS", "CPURESET") <= register && register <= Reg("STATUS", "ROM"))
                Registers[register] = 0; // a counter cleared
        }

        /// <summary>
        /// One 128-byte block of an oscillograph record (function 0x41); the record's bytes are a
        /// fixed pattern of its slot and block, so a download can be checked.
        /// </summary>
        private byte[] FileBlock(byte[] request, int register, int block, int length)
        {
            int slot = register - Reg("OSCDownload", "BLOCK");
            int[] blocks = m_OscBlocks;
            int part = Registers[Reg("OSCSetup", "PART")];
            bool stored = m_Numbered ? slot >= 0 && slot < m_OscDates.Count : slot >= 0 && slot <= 3 && Registers[Reg("OSCDownload", "STATUS") + slot] != 0;
            if (!stored || block >= (m_Numbered ? OscBlocks() : blocks[part >= 1 && part <= 3 ? part : 0]) || length > 250)
                return Exception(0x41, 2);
            byte[] reply = new byte[5 + length];
            reply[2] = (byte)length;
            for (int i = 0; i < length; i++) reply[3 + i] = RecordByte(slot, block, i);
            return Head(reply, request);
        }

        public static byte RecordByte(int slot, int block, int index) => (byte)(slot * 31 + block * 7 + index);

        /// <summary>
        /// The serial bootloader: J and E are acknowledged, each S-record line (ended by LF) is
        /// checked and taken, X ends it and the relay restarts.
        /// </summary>
        private void Boot()
        {
            byte[] c = new byte[1];
            if (m_Line.Read(c, 0, 1, -1) == 0) return;
            byte answer = 0x06;
            if (c[0] == 'S')
            {
                StringBuilder line = new StringBuilder("S");
                while (m_Line.Read(c, 0, 1, 2000) == 1 && c[0] != 0x0A) line.Append((char)c[0]);
                int sum = 0;
                for (int i = 2; i + 1 < line.Length; i += 2) sum += Convert.ToInt32(line.ToString(i, 2), 16);
                if ((sum & 0xFF) == 0xFF) FirmwareLines.Add(line.ToString());
                else answer = 0x15;
                c[0] = (byte)'S';
            }
            else if (c[0] == 'X') m_Bootloader = false;
            else if (c[0] != 'J' && c[0] != 'E') return;
            m_Line.Write(new byte[] { answer, c[0] }, 2);
        }

        private byte[] Exception(int function, int code)
        {
            return new byte[] { (byte)Address, (byte)(function | 0x80), (byte)code, 0, 0 };
        }

        private static byte[] Head(byte[] reply, byte[] request)
        {
            reply[0] = request[0];
            reply[1] = request[1];
            return reply;
        }

        /// <summary>
        /// CRC-16 (0xA001, from 0xFFFF); over a frame with its CRC it gives 0.
        /// </summary>
        public static int Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc >> 1) ^ ((crc & 1) * 0xA001));
            }
            return crc;
        }
    }
}
