using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// The relay's calibration data, from its factory context: save it to a file or restore it
    /// from one, back it up in the relay or recover the backup (CCalibration).
    /// </summary>
    public class FormCalibration : Form
    {
        public FormCalibration()
        {
            Text = "Calibration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(220, 170);
            if (DeviceDataSet.CDeviceContext.SystemFont != null) Font = DeviceDataSet.CDeviceContext.SystemFont;
            AddButton("Save to File...", 10, delegate { new CCalibration().SaveCalibrationData(); });
            AddButton("Restore from File...", 45, delegate { new CCalibration().RestoreCalibrationData(); });
            AddButton("Backup", 80, delegate { new CCalibration().Backup(); });
            AddButton("Recover", 115, delegate { new CCalibration().Recover(); });
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Bounds = new Rectangle(20, top, 180, 28);
            button.Click += click;
            Controls.Add(button);
        }
    }
}
