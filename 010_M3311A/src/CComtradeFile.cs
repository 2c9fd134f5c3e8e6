using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DeviceDataSet;

namespace M3311A
{
    /// <summary>
    /// Writes an oscillograph record as a COMTRADE (IEEE C37.111-1999) pair, an ASCII .dat file
    /// and its .cfg. The record's layout is not documented in the code; the one taken here fits
    /// its sizes (FormOscRetrieve): a 256-byte head, then posts of 39, 23 or 31 bytes for the
    /// winding type 0 (four windings), 1 (two) or 2 (three), each the phase currents of the
    /// windings as 24-bit signed values, high byte first, in hundredths of an ampere, followed by
    /// status bytes.
    /// </summary>
    public class CComtradeFile
    {
        private static readonly int[] m_PostSize = { 39, 23, 31 };
        private static readonly int[] m_Windings = { 4, 2, 3 };
        private const int HeadSize = 256;

        /// <summary>
        /// Asks for an .osc record and the .cfg to write, and converts it with the winding type of
        /// the oscillograph setup.
        /// </summary>
        public void ConvertFromOsc()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Oscillograph files (*.osc)|*.osc|All files (*.*)|*.*";
            if (open.ShowDialog() != DialogResult.OK) return;
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Comtrade format files (*.cfg)|*.cfg|All files (*.*)|*.*";
            save.FileName = Path.ChangeExtension(open.FileName, ".cfg");
            if (save.ShowDialog() != DialogResult.OK) return;
            byte[] record = File.ReadAllBytes(open.FileName);
            int windingType = CDataSet.DataSet.SetpointsSet["OSCSetup"]["WINDING"].Value;
            GenerateCometradeFile(save.FileName, record, record.Length, windingType);
        }

        /// <summary>
        /// The .cfg at fileName and the .dat beside it, from the first length bytes of record.
        /// </summary>
        public void GenerateCometradeFile(string fileName, byte[] record, int length, int windingType)
        {
            int type = windingType >= 0 && windingType < m_PostSize.Length ? windingType : 0;
            int channels = 3 * m_Windings[type];
            CDeviceBase device = CDataSet.DataSet.Device;
            // whole cycles only: the downloaded length is rounded up to whole 128-byte blocks
            int cycle = m_PostSize[type] * device.SamplingRate;
            int posts = Math.Max(0, (Math.Min(length, record.Length) - HeadSize) / cycle * device.SamplingRate);
            int rate = device.SamplingRate * device.NominalFrequency;
            CultureInfo invariant = CultureInfo.InvariantCulture;

            StringBuilder cfg = new StringBuilder();
            cfg.Append(device.DeviceName + "," + device.DeviceID + ",1999\r\n");
            cfg.Append(channels + "," + channels + "A,0D\r\n");
            for (int c = 0; c < channels; c++)
                cfg.Append((c + 1) + ",W" + (c / 3 + 1) + " I" + "ABC"[c % 3] + "," + "ABC"[c % 3] + ",,A,0.01,0,0,-8388608,8388607,1,1,S\r\n");
            cfg.Append(device.NominalFrequency + "\r\n1\r\n" + rate + "," + posts + "\r\n");
            string start = DateTime.Now.ToString("dd/MM/yyyy,HH:mm:ss.ffffff", invariant);
            cfg.Append(start + "\r\n" + start + "\r\nASCII\r\n1\r\n");
            File.WriteAllText(fileName, cfg.ToString());

            StringBuilder dat = new StringBuilder();
            for (int k = 0; k < posts; k++)
            {
                int post = HeadSize + k * m_PostSize[type];
                dat.Append((k + 1) + "," + (long)k * 1000000 / Math.Max(1, rate));
                for (int c = 0; c < channels; c++)
                {
                    int at = post + 3 * c;
                    int value = (record[at] << 16 | record[at + 1] << 8 | record[at + 2]) << 8 >> 8;
                    dat.Append("," + value.ToString(invariant));
                }
                dat.Append("\r\n");
            }
            File.WriteAllText(Path.ChangeExtension(fileName, ".dat"), dat.ToString());
        }
    }
}
