// Relay stand-in (a replacement for the device, not part of the program): the layouts of a relay
// whose oscillograph records are chosen by number (OSCDownload RECNUM, the M-3311A): its
// sequence-of-events and through-fault records, its numbered oscillograph records, its demand
// times and its extended (text) access codes.
namespace RelayStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public partial class Relay
    {
        /// <summary>
        /// The sequence-of-events records, 108 words each, and the through-fault records, 22 words
        /// each, as the relay keeps them.
        /// </summary>
        public readonly List<int[]> Events = new List<int[]>();
        public readonly List<int[]> ThroughFaults = new List<int[]>();

        /// <summary>
        /// The extended communication access code, text in COMACCESSEXT EXTCODE where the program
        /// reads and writes it ("": none; null: the relay has none).
        /// </summary>
        public string ExtCode => m_Map["COMACCESSEXT"] == null ? null
            : Encoding.ASCII.GetString(Pack(Words(Reg("COMACCESSEXT", "EXTCODE"), 10))).TrimEnd('\0');

        /// <summary>
        /// The register window that shows the selected oscillograph block over Modbus: the block
        /// number, then its 128 bytes.
        /// </summary>
        public const int OscWindow = 0x06A4;

        private readonly bool m_Numbered;
        private readonly int m_DemandDate;
        private readonly List<string> m_OscDates = new List<string>();
        private int m_EventIndex, m_OscSlot, m_OscBlock;

        private void Numbered()
        {
            Block(Reg("OSCDownload", "STATUS"), 14);
            Block(Reg("OSCDownload", "BLOCK"), 24);
            Block(Reg("SERDownload", "DATA"), 108);
            Block(Reg("TFDownload", "DATA"), 22);
            Block(Reg("COMACCESSEXT", "EXTUNLOCK"), 10);
            Registers[Reg("SERDownload", "SIZE")] = 108;
            for (int i = 0; i < 3; i++) Events.Add(EventRecord(5 * i, i != 1, 10 + i, 1 << i, 1 << i));
            ThroughFaults.Add(ThroughFault(1, 2500, 30, 240, "12-Mar-2026 10:15:30.000"));
            ThroughFaults.Add(ThroughFault(2, 1200, 15, 120, "13-Mar-2026 11:20:00.000"));
            Registers[Reg("SERDownload", "NUM")] = Events.Count;
            Registers[Reg("TFDownload", "TOTAL")] = ThroughFaults.Count;
        }

        /// <summary>
        /// A sequence-of-events record: 216 bytes in the order the relay lays them out (values low
        /// byte first, each register holding two bytes, the first one low): the voltage and the
        /// first phase current (squared, in tenths of volts and hundredths of amperes), the time
        /// (BCD: 12 Mar 2026 10:15:second.125), the sub-function's pickup bit and its change, the
        /// outputs and inputs 1-6 with their changes.
        /// </summary>
        public static int[] EventRecord(int bit, bool pickedUp, int second, int inputs, int outputs)
        {
            byte[] b = new byte[216];
            Put(b, 2, 1200 * 1200, 4);
            Put(b, 14, 500 * 500, 4);
            byte[] time = { 0x05, 0x12, (byte)(second / 10 << 4 | second % 10), 0x15, 0x10, 0x04, 0x12, 0x03, 0x26 };
            Array.Copy(time, 0, b, 156, time.Length);
            Put(b, 165 + 2 * (bit / 16), pickedUp ? 1 << bit % 16 : 0, 2);
            Put(b, 195 + 2 * (bit / 16), 1 << bit % 16, 2);
            Put(b, 185, outputs, 2);
            b[187] = (byte)inputs;
            Put(b, 190, outputs, 2);
            b[192] = (byte)inputs;
            int[] words = new int[108];
            for (int i = 0; i < words.Length; i++) words[i] = b[2 * i] | b[2 * i + 1] << 8;
            return words;
        }

        /// <summary>
        /// A through-fault record: the through current (as the relay accumulates it, 16384 a
        /// milliampere), the largest current squared (hundredths of amperes), the duration in
        /// quarter cycles, its number, then its time as text (dd-MMM-yyyy hh:mm:ss.fff), two characters a word, high first.
        /// </summary>
        public static int[] ThroughFault(int number, int current, int maximum, int quarterCycles, string time)
        {
            byte[] b = new byte[20];
            Put(b, 0, (long)current * 16384 * 1000, 8);
            Put(b, 8, (long)maximum * 100 * maximum * 100, 4);
            Put(b, 12, quarterCycles, 4);
            Put(b, 18, number, 2);
            int[] words = new int[22];
            for (int i = 0; i < 10; i++) words[i] = b[2 * i] | b[2 * i + 1] << 8;
            byte[] text = Encoding.ASCII.GetBytes(time.PadRight(24));
            for (int i = 0; i < 12; i++) words[10 + i] = text[2 * i] << 8 | text[2 * i + 1];
            return words;
        }

        private static void Put(byte[] bytes, int at, long value, int size)
        {
            for (int i = 0; i < size; i++) bytes[at + i] = (byte)(value >> 8 * i);
        }

        /// <summary>
        /// Word i of a read of count words at SERDownload DATA: the record at the index, which
        /// moves on to the next record once the read ends.
        /// </summary>
        private int EventWord(int i, int count)
        {
            int[] record = m_EventIndex < Events.Count ? Events[m_EventIndex] : new int[108];
            if (i == count - 1) m_EventIndex++;
            return i < record.Length ? record[i] : 0;
        }

        /// <summary>
        /// The writes whose meaning is in their whole frame: the record indexes and clears, the
        /// numbered oscillograph record's status block, the selected block, the text unlock.
        /// </summary>
        private void Written(int register, int count)
        {
            int value = Registers[register];
            if (register == Reg("SERDownload", "INDEX")) m_EventIndex = value;
            else if (register == Reg("SERDownload", "CLEAR")) Events.Clear();
            else if (register == Reg("TFDownload", "CLEAR")) ThroughFaults.Clear();
            else if (register == Reg("TFDownload", "INDEX") && value < ThroughFaults.Count)
                for (int i = 0; i < 22; i++) Registers[Reg("TFDownload", "DATA") + i] = ThroughFaults[value][i];
            else if (register == Reg("OSCDownload", "RECNUM"))
            {
                int status = Reg("OSCDownload", "STATUS");
                bool stored = value >= 1 && value <= m_OscDates.Count;
                Text(status, stored ? m_OscDates[value - 1] : "", 13);
                Registers[status + 13] = stored ? 1 : 0;
            }
            else if (register >= Reg("OSCDownload", "BLOCK") && register < Reg("OSCDownload", "BLOCK") + 24)
            {
                m_OscSlot = register - Reg("OSCDownload", "BLOCK");
                m_OscBlock = value;
            }
            else if (register == Reg("COMACCESSEXT", "EXTUNLOCK") && !string.IsNullOrEmpty(ExtCode) && count == 10
                && Encoding.ASCII.GetString(Pack(Words(register, 10))).TrimEnd('\0') == ExtCode)
                Registers[Reg("COMACCESS", "LOCK")] = 0;
            else if (register == Reg("ACCESSEXT", "EXTPASSENA")) Registers[Reg("ACCESSEXT", "EXTPASSENAREAD")] = value;
            Registers[Reg("SERDownload", "NUM")] = Events.Count;
            Registers[Reg("TFDownload", "TOTAL")] = ThroughFaults.Count;
        }

        private int[] Words(int register, int count)
        {
            int[] words = new int[count];
            for (int i = 0; i < count; i++) words[i] = Registers[register + i];
            return words;
        }

        private static byte[] Pack(int[] words)
        {
            byte[] bytes = new byte[2 * words.Length];
            for (int i = 0; i < words.Length; i++)
            {
                bytes[2 * i] = (byte)(words[i] >> 8);
                bytes[2 * i + 1] = (byte)words[i];
            }
            return bytes;
        }

        /// <summary>
        /// The extended access: the text communication code (the relay then starts locked) and the
        /// text passwords of levels 1-3, enabled.
        /// </summary>
        public void SetExtendedAccess(string code, string[] passwords)
        {
            int[] registers = { Reg("COMACCESSEXT", "EXTCODE"), Reg("ACCESSEXT", "PASS4"), Reg("ACCESSEXT", "PASS5"), Reg("ACCESSEXT", "PASS6") };
            string[] codes = { code ?? "", passwords[0], passwords[1], passwords[2] };
            for (int n = 0; n < 4; n++)
            {
                byte[] text = Encoding.ASCII.GetBytes(codes[n].PadRight(20, '\0'));
                for (int i = 0; i < 10; i++) Registers[registers[n] + i] = text[2 * i] << 8 | text[2 * i + 1];
            }
            Registers[Reg("ACCESSEXT", "EXTPASSENA")] = Registers[Reg("ACCESSEXT", "EXTPASSENAREAD")] = 1;
            Registers[Reg("COMACCESS", "LOCK")] = string.IsNullOrEmpty(code) && CommCode == 0 ? 0 : 1;
        }

        /// <summary>
        /// SET 1 records into the next number (up to 24), SET 2 clears them all; METER STATUS bit
        /// 2 tells whether a record is stored.
        /// </summary>
        private void NumberedOscillograph(int command)
        {
            if (command == 2) m_OscDates.Clear();
            else if (m_OscDates.Count < 24)
                m_OscDates.Add(DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            Registers[Reg("METER", "STATUS")] = m_OscDates.Count > 0 ? Registers[Reg("METER", "STATUS")] | 4 : Registers[Reg("METER", "STATUS")] & ~4;
        }

        /// <summary>
        /// A record's 128-byte blocks: 224 KiB of memory shared by PART + 1 partitions, kept in
        /// whole cycles of 16 posts of 39, 23 or 31 bytes (OSCSetup WINDING 0, 1, 2), after a
        /// 256-byte head.
        /// </summary>
        public int OscBlocks()
        {
            int[] post = { 39, 23, 31 };
            int winding = Registers[Reg("OSCSetup", "WINDING")], part = Registers[Reg("OSCSetup", "PART")];
            int cycle = post[winding >= 0 && winding <= 2 ? winding : 0] * 16;
            return (4096 * 56 / (part + 1) / cycle * cycle + 256 + 127) / 128;
        }

        private byte[] OscWindowBlock(int words)
        {
            byte[] reply = new byte[5 + 2 * words];
            reply[2] = (byte)(2 * words);
            reply[3] = (byte)(m_OscBlock >> 8);
            reply[4] = (byte)m_OscBlock;
            bool stored = m_OscSlot < m_OscDates.Count && m_OscBlock < OscBlocks();
            for (int i = 0; i < 2 * words - 2 && i < 128 && stored; i++) reply[5 + i] = RecordByte(m_OscSlot, m_OscBlock, i);
            return reply;
        }

        /// <summary>
        /// A demand value's time: day, month, year (two digits), hour, minute, second.
        /// </summary>
        private void DemandDate(int register)
        {
            int[] time = { 1, 1, 26, 8, 0, 0 };
            for (int i = 0; i < 6; i++) Registers[register + i] = time[i];
        }
    }
}
