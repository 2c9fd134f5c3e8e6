using DeviceDataSet;
using Setpoint;

namespace M3311B
{
    /// <summary>
    /// A settings file for File › Compare: the definition set of the device that the compare
    /// created (M-3311B, or M-3311A for its files) as a context keeps it, with the file's values
    /// and SYSTEM lines (serial number, user lines, ...) loaded into it, so a Save keeps them.
    /// </summary>
    public class CSetpointFileFC
    {
        private CSetpointsSet m_SetpointsSet;

        public string FileName;

        /// <summary>
        /// The definition set for the file (the device's own; firmware and device name are the
        /// file's, which the compare has checked already).
        /// </summary>
        public void CreateSetpointsSet(string ipsFile, string deviceName, string firmware)
        {
            FileName = ipsFile;
            m_SetpointsSet = FormM3311B.ContextSetpointsSet();
        }

        /// <summary>
        /// The definition set with the values of the file; null when it cannot be read.
        /// </summary>
        public CSetpointsSet LoadSetpointsSetFromFile(string ipsFile, string deviceName, string firmware)
        {
            CSetpointsSet file = new CSetpointsSet();
            if (!CArchive.LoadSetpointsSet(file, ipsFile)) return null;
            if (!CDataSet.DataSet.Device.LoadValueFromSetpointsSet(m_SetpointsSet, file)) return null;
            m_SetpointsSet.Settings["SYSTEM"].CopyFrom(file.Settings["SYSTEM"]);
            m_SetpointsSet.Settings["SYSTEM"]["FIRMWARE"] = firmware;
            return m_SetpointsSet;
        }
    }
}
