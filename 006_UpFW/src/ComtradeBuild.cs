using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace UpFW.Classes
{
    /// <summary>
    /// Turns a datalog downloaded from the device into a COMTRADE (IEEE C37.111-1999) pair: an ASCII
    /// .dat file and its .cfg. The device's datalog layout is not documented anywhere in the code;
    /// this one is chosen here, and the device stand-in records its datalog in it (all little-endian):
    /// u16 channels N, u16 records R, u32 start time (seconds since 1970, UTC); N channel descriptors
    /// of 16 bytes (name: 12 ASCII bytes, unit: 4, zero padded); R records of u32 time since start
    /// (microseconds) and N i16 values in hundredths of the unit.
    /// </summary>
    public class ComtradeBuild
    {
        private const int Head = 8, Descriptor = 16;

        private readonly string m_FileName;
        private ushort m_ControlID;
        private int m_Channels, m_Records;
        private string[] m_Names, m_Units;
        private DateTime m_Start;

        /// <param name="fileName">The COMTRADE pair's path; its extension becomes .cfg and .dat.</param>
        public ComtradeBuild(string fileName)
        {
            m_FileName = fileName;
        }

        /// <summary>
        /// The device's CID number, the recording device's id in the .cfg.
        /// </summary>
        public void SetControlID(byte[] cid)
        {
            m_ControlID = BitConverter.ToUInt16(cid, 0);
        }

        /// <summary>
        /// Reads the datalog's layout; false when it is empty or its length does not match it.
        /// </summary>
        public bool funcDlogCorrupted(byte[] raw)
        {
            if (raw == null || raw.Length < Head) return false;
            m_Channels = BitConverter.ToUInt16(raw, 0);
            m_Records = BitConverter.ToUInt16(raw, 2);
            if (m_Channels == 0 || m_Records == 0 || raw.Length != Head + m_Channels * Descriptor + m_Records * (4 + 2 * m_Channels))
                return false;
            m_Start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(BitConverter.ToUInt32(raw, 4));
            m_Names = new string[m_Channels];
            m_Units = new string[m_Channels];
            for (int i = 0; i < m_Channels; i++)
            {
                m_Names[i] = Encoding.ASCII.GetString(raw, Head + i * Descriptor, 12).TrimEnd('\0');
                m_Units[i] = Encoding.ASCII.GetString(raw, Head + i * Descriptor + 12, 4).TrimEnd('\0');
            }
            return true;
        }

        /// <summary>
        /// Writes the samples as the ASCII .dat: sample number, time (us), values.
        /// </summary>
        public bool CreateDatFile(byte[] raw)
        {
            StringBuilder dat = new StringBuilder();
            for (int r = 0, at = Head + m_Channels * Descriptor; r < m_Records; r++)
            {
                dat.Append(r + 1).Append(',').Append(BitConverter.ToUInt32(raw, at));
                at += 4;
                for (int i = 0; i < m_Channels; i++, at += 2) dat.Append(',').Append(BitConverter.ToInt16(raw, at));
                dat.Append("\r\n");
            }
            File.WriteAllText(Path.ChangeExtension(m_FileName, "dat"), dat.ToString());
            return true;
        }

        /// <summary>
        /// Writes the .cfg from the tool's header (serial@0, CID@2, version@4, build@6, frequency
        /// option@8: 1 = 60 Hz, else 50 Hz) and the channels of the datalog read before.
        /// </summary>
        public void CreateComtrade(byte[] header, int rawLength)
        {
            string start = m_Start.ToString("dd/MM/yyyy,HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            StringBuilder cfg = new StringBuilder();
            cfg.AppendFormat("Serial {0},CID {1} firmware {2}.{3},1999\r\n", BitConverter.ToUInt16(header, 0), m_ControlID, BitConverter.ToUInt16(header, 4), BitConverter.ToUInt16(header, 6));
            cfg.AppendFormat("{0},{0}A,0D\r\n", m_Channels);
            for (int i = 0; i < m_Channels; i++)
                cfg.AppendFormat("{0},{1},,,{2},0.01,0,0,-32768,32767,1,1,P\r\n", i + 1, m_Names[i], m_Units[i]);
            cfg.AppendFormat("{0}\r\n0\r\n0,{1}\r\n{2}\r\n{2}\r\nASCII\r\n1\r\n", header[8] == 1 ? 60 : 50, m_Records, start);
            File.WriteAllText(Path.ChangeExtension(m_FileName, "cfg"), cfg.ToString());
        }
    }
}
