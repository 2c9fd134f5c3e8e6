using System.Windows.Forms;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// The relay menus' File transfers (the whole settings file from or to the connected relay) and
    /// the user lines in the status bar.
    /// </summary>
    public static class CCommonFunctions
    {
        public static bool ReadFileFromRelay()
        {
            return CSetpointsFile.ReadFileFromDevice();
        }

        /// <summary>
        /// A file made for a newer firmware than the relay's is refused.
        /// </summary>
        public static bool WriteFileToRelay()
        {
            return new CSetpointsFile().WriteFileToDevice(CSetpointsFile.CheckFirmwareVersion);
        }

        /// <summary>
        /// Shows the user lines in the information field of the relay's status bar, which sits in
        /// the main window.
        /// </summary>
        public static void ShowUserInformationLabel(string line1, string line2)
        {
            foreach (Control control in CDeviceContext.DeviceContext.MainForm.Controls)
            {
                StatusStrip status = control as StatusStrip;
                if (status == null) continue;
                foreach (ToolStripItem item in status.Items.Find("_Status_Information", false))
                {
                    // A ToolStrip treats "&" as a mnemonic prefix.
                    item.Text = (line1.Trim() + "  " + line2.Trim()).Trim().Replace("&", "&&");
                }
            }
        }
    }
}
