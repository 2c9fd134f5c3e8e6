/*
 * Main MDI window of the M-3311A utility. The constructor puts a Device_Utility into the shared
 * DataSet, loads the setpoint set from an embedded resource and subscribes to device
 * initialization; the handler for that event later fills the status labels and may disable menus.
 * Menu items carrying a function name in their Tag all go through MenuItemSetup_Click to
 * ShowFunctionDiaglog, which opens a modal form or runs a calibration backup, recover or relay
 * restart. Disconnect and Exit both close child forms through DeviceContext before closing the
 * data flow or the main form.
 */
using System;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using Utility;
using M3311A;
using static DeviceDataSet.CDataSet;
using static DeviceDataSet.CDeviceControl;
using static DeviceDataSet.CDeviceContext;

namespace M3311A
{
    public partial class FormIPSUtility : Form
    {        
        public FormIPSUtility()
      {
         InitializeComponent(); 
         DataSet.Device = new Device_Utility(); 
         DataSet.SetpointsSet = DataSet.Device.CreateSetpointsSetFromString(Resources.Resource.Setpoints_M3311A);
         DataSet.Device.OnDeviceInitialized += new DeviceEvent(OnDeviceInitialized);

         // The version text must have the shape "NN?NN": for "01.10", characters 0–1 give major 1
         // and characters 3–4 give minor 10; a shorter string makes Substring throw inside the
         // constructor.
         string sVersion2dig = DeviceControl.GetVersionFromSetpoints(DataSet.Device.DeviceID.ToString(), DeviceControl.SetpointsSet[DeviceControl.DomainName]);
         string sVersion2digBig = sVersion2dig.Substring(0, 2);
         string sVersion2digSmall = sVersion2dig.Substring(3, 2);
         int versionMajor = Convert.ToInt16(sVersion2digBig);
         int versionMinor = Convert.ToInt16(sVersion2digSmall);
         // For "02.05", major 2 > 1 passes; for "01.09", major equals 1 but minor 9 < 10 fails, so
         // the extension sets are not merged.
         if (((DataSet.Device.DeviceID == 179) && (versionMajor > 1 || (versionMajor == 1 && versionMinor >= 10))) && (DataSet.SetpointsSet["COMACCESSEXT"] != null))
         {
             // Extension setpoints are appended into the existing COMACCESS and ACCESS
             // collections, so later lookups see them as ordinary members of those sets.
             CSetpoints collect = DataSet.SetpointsSet["COMACCESS"];
             foreach (CSetpoint setpoint in DataSet.SetpointsSet["COMACCESSEXT"])
             {
                 collect.Add(setpoint.ID, setpoint);
             }

             CSetpoints collect2 = DataSet.SetpointsSet["ACCESS"];
             foreach (CSetpoint setpoint in DataSet.SetpointsSet["ACCESSEXT"])
             {
                 collect2.Add(setpoint.ID, setpoint);
             }
         }
      }

        public void OnDeviceInitialized(DeviceDataSet.CDeviceBase sender, object id)
      {
         // On a failure the labels keep their designer text "M-3311A: 60 Hz, 5A CT" and
         // "Version: ", and the Config and Setup menus are disabled, as the access check was not
         // reached.
         try
         {
            _Status_Device.Text = "M-3311A: " + DataSet.Device.NominalFrequency.ToString() + "Hz, " + DataSet.Device.NominalCurrent.ToString() + "A CT";
            // DNUMBER and FIRMWARE are joined with no separator between them.
            _Status_Version.Text = "Firmware Version: " + DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
            if (!DataSet.Device.AccessControl.CanChangeSettings)
                MenuItem_Config.Enabled = MenuItem_Setup.Enabled = false;
         }
         catch { MenuItem_Config.Enabled = MenuItem_Setup.Enabled = false; }
      }

      private void MenuItemSetup_Click(object sender, EventArgs e)
      {
                // The clicked item's Tag string selects the function. Tags with no case below,
                // such as "User", "COMM" or "Clock", do nothing. The dialog is parented to
                // DeviceContext.MainForm, not to this form.
                ShowFunctionDiaglog((string)((ToolStripItem)sender).Tag, DeviceContext.MainForm);         
      }
      public static DialogResult ShowFunctionDiaglog(string functionName, Form parent)
      {
          switch (functionName)
          {
              case "System":
                  return new FormSystemType().ShowDialog(parent);
              case "EIO":
                  return new FormExtendedIO().ShowDialog(parent);
              case "Calib":
                  return new FormCalibration().ShowDialog(parent);
              case "Purchase":
                  return new FormPurchasedFunctions().ShowDialog(parent);
              case "About":
                  return new FormAbout().ShowDialog(parent);
              case "BACKUP":
                  new CCalibration().Backup();
                  break;
              case "RECOVER":
                  new CCalibration().Recover();
                  break;
              case "Restart":
                  if (CMessages.ShowQuestionYesNo("Do you really want to restart the relay? ", "Restart") == DialogResult.Yes)
                  {
                      new CResetUnit().Reset(30, true);
                  }
                  break;
          }
          // Backup, Recover, Restart and unknown names all return None, so a caller cannot tell
          // from the result whether anything ran.
          return DialogResult.None;
      }

    
        private void connectMenu_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, " Do you really want to disconnect?    ", "Communication", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Child forms are closed while the data flow is still open; then the flow is closed
            // and the context switches back to main.
            DeviceContext.CloseAllChildFormsInMainForm();
            DataSet.DataFlow.Close();
            DeviceContext.SwitchContextToMain();
        }

        private void MenuItem_ResetUnit_Click(object sender, EventArgs e)
        {
        }

        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens M3311A.PDF from the application folder through the shell; any failure,
                // such as a missing file, is silently ignored.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Application.StartupPath + @"\M3311A.PDF")
                {
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch { }
        }

      private void MenuItem_Exit_Click(object sender, EventArgs e)
      {
         // Child forms are closed before the main form itself.
         DeviceContext.CloseAllChildFormsInMainForm();
         DeviceContext.MainForm.Close();
      }
  }
}
