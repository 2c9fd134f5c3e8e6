/*
 * Runs the main MDI window for an M-3310 device, whether it is connected online or opened from a
 * file. The constructor builds the device and its setpoints set from embedded resource text and
 * waits for the device's initialized event. That handler then fits the menus to the mode and
 * access rights, starts a polling task when online, fills the status bar and builds the setpoints
 * drop-down. Menu and toolbar items share a few Click handlers that read each item's string Tag
 * and pass it to one of three public static switch methods, which open a modal dialog, show a
 * child form or run an action. Shared state lives in the CDataSet.DataSet and
 * CDeviceContext.DeviceContext singletons, and both exit and disconnect close the data flow before
 * closing child forms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.Reflection;

using DeviceDataSet;
using Communication;
using Utility;

namespace M3310
{
    public partial class FormM3310 : System.Windows.Forms.Form
    {
        public FormM3310()
        {
            InitializeComponent();
            // The device must be assigned first, because the next two lines read its Config and
            // call CreateSetpointsSetFromString on it.
            CDataSet.DataSet.Device = new CDevice();
            CArchive.LoadObjectsFromString(M3310.Resources.Resource.M3310_Config, CDataSet.DataSet.Device.Config, "CONFIG", "M3310");
            CDataSet.DataSet.SetpointsSet = CDataSet.DataSet.Device.CreateSetpointsSetFromString( M3310.Resources.Resource.Setpoints_M3310);
           
            // The handler is attached last, so when it runs the device, its config and the
            // setpoints set already exist.
            CDataSet.DataSet.Device.OnDeviceInitialized += 
                   new DeviceEvent(OnDeviceInitialized);

        }

        private void OnDeviceInitialized(CDeviceBase sender, object id)
        {
            // Publishes the profile label in the shared data set under this key, so code outside
            // this form can reach it.
            CDataSet.DataSet["STATUS_PROFILE"] = this._status_Profile;

            // A local data flow disables every menu that talks to the relay; any other data flow
            // is cast to CCommDataFlow in the branch below.
            if (CDataSet.DataSet.DataFlow is CLocalDataFlow) // offline mode
            {
                this.connectMenu.Enabled = false;
                MenuItem_ReadFileFromRelay.Enabled = false;
                MenuItem_WriteFileToRelay.Enabled = false;
                MenuItem_Tools.Enabled = false;
                _status_Connection.Text = "File Mode";
                _status_Profile.Visible = false;
            }
            else  // Online 
            {
                // Online, the file commands (Close, Save, Save as and the Save toolbar button) are
                // hidden rather than disabled.
                MenuItem_CloseAll.Visible = false;
                MenuItem_Save.Visible = false;
                MenuItem_Saveas.Visible = false;
                this.Toolbar_Save.Visible = false;
                // The terminal item is enabled only when the connection is a CModem, which
                // MenuItem_Terminal_Click checks again before opening the terminal.
                MenuItem_Terminal.Enabled = ((CCommDataFlow)CDataSet.DataSet.DataFlow).
                    Connection is CModem;
                // Without settings rights, every command that writes to the relay or clears its
                // records is disabled: writing a file, the oscillograph trigger and clear, and
                // target clear.
                if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
                {
                    MenuItem_WriteFileToRelay.Enabled = false;
                    MenuItem_OscClear.Enabled = false;                    
                    MenuItem_OscTrigger.Enabled = false;
                    MenuItem_TargetClear.Enabled = false;
                }

                // Without advanced rights, the whole Tools menu is disabled, and with it every
                // ShowToolsDialog entry reached from that menu.
                if (!CDataSet.DataSet.Device.AccessControl.CanChangeAdvancedSetting)
                {
                    this.MenuItem_Tools.Enabled = false;
                }

                // used to monitor communication status
                ((CCommDataFlow)CDataSet.DataSet.DataFlow).Protocol.OnCommunicationTimeoutStatusChanged += new System.EventHandler(OnCommunicationTimeoutStatusChanged);

                ((CCommDataFlow)CDataSet.DataSet.DataFlow).CommTask.AddReadTask("DEVICE", DeviceCommand.CustomCommand,
                    1, null, null);
                ((CCommDataFlow)CDataSet.DataSet.DataFlow).CommTask.SetTaskDelay(
                    "DEVICE", 40);
                ((CCommDataFlow)CDataSet.DataSet.DataFlow).CommTask.EnableTask("DEVICE", true);
            }
            // The catch is empty, so if any lookup throws, the later lines are skipped and their
            // labels keep their designer text, such as "M-3310: 60 Hz, 5A CT".
            try
            {
                // ToolStrip item text treats a single '&' as a mnemonic marker, so each '&' in the
                // label is doubled to show it literally.
                this._Status_Information.Text = CDataSet.DataSet.Device.DeviceLabel.Replace("&", "&&");
                // For example, NominalFrequency 50 and NominalCurrent 1 give "M-3310: 50Hz, 1A
                // CT".
                this._Status_Device.Text = "M-3310: " + CDataSet.DataSet.Device.NominalFrequency.ToString() + "Hz, " + CDataSet.DataSet.Device.NominalCurrent.ToString() + "A CT";
                // The DNUMBER and FIRMWARE settings are joined with no separator between them.
                this._Status_Version.Text = "Version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"]
                        + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                FormProfile.ShowActiveProfile();
            }
            catch { }

            /// Create the setpoints menu.
            CFunctions functions = CDataSet.DataSet.Device.Functions;
            // Items are appended each time this handler runs; existing items are not removed
            // first.
            for (int i = 0; i < functions.Count; i++)
            {
                CFunction function = functions[i];
                // The visible text is "Name: Description", while the Tag holds only the name,
                // which Setpoints_Click passes to ShowFunctionDiaglog.
                string tooltip = function.Name + ": " + function.Description;
                ToolStripItem item = this.toobar_Setpoints.DropDownItems.Add(tooltip);
                item.Tag = function.Name;
                item.Click += new EventHandler(Setpoints_Click);
            }
        }

        private void OnCommunicationTimeoutStatusChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the label update onto the thread that owns _Status, so the
            // protocol can raise this event from another thread.
            _Status.BeginInvoke(new MethodInvoker(delegate()
            {
                // The event's sender is the boxed bool state, not an object: true means the link
                // is up, and false paints the label red.
                if ((bool)sender == true)
                {
                    _status_Connection.Text = "Connected";
                    _status_Connection.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    _status_Connection.Text = "No Connection";
                    _status_Connection.BackColor = System.Drawing.Color.Red;
                }
            }));
        }

        private void MenuItem_Metering_Click(object sender, EventArgs e)
        {
            // Only an item whose Tag is "P" asks for primary values. The secondary menu item and
            // the Metering toolbar button have no Tag, so the cast gives null, the comparison is
            // false, and the secondary view opens.
            FormMetering.ShowForm(CDeviceContext.DeviceContext.MainForm, 
                (string)((ToolStripItem)sender).Tag == "P");
        }

        private void MenuItem_Status_Click(object sender, EventArgs e)
        {
            FormStatus.ShowForm(CDeviceContext.DeviceContext.MainForm);
        }

        private void MenuItem_CloseAll_Click(object sender, EventArgs e)
        {
            // Child forms close and the context switches to the main context only when the save
            // step returns true; false leaves everything as it was.
            if (CSetpointsFile.SaveChangedSetpointsToFile())
            {
                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                CDeviceContext.DeviceContext.SwitchContextToMain();
            }
        }

        private void MenuItem_Save_Click(object sender, EventArgs e)
        {
            CSetpointsFile.SaveWithFileDialog();
        }

        private void MenuItem_Saveas_Click(object sender, EventArgs e)
        {
            CSetpointsFile.SaveAs();
        }

        /// <summary>
        /// Serves Tools menu items as well as the Monitor items tagged METER2, PHASE and FUNCTION
        /// and the Phasors toolbar button.
        /// </summary>
        private void MenuItem_Tools_Click(object sender, EventArgs e)
        {
            ShowToolsDialog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }
        
        /// <summary>
        /// Modal cases return the dialog's result. FUNCTION, PHASE and METER2 call ShowForm, and
        /// the calibration and firmware cases run an action; these fall through to
        /// DialogResult.None, as does any tag without a case.
        /// </summary>
        public static DialogResult ShowToolsDialog(string functionName, Form parent)
        {
            switch (functionName)
           {
                case "ACCESS":
                    FormAccessCode accesform = new FormAccessCode();
                    return accesform.ShowDialog(parent);
                case "COMCODE":
                    FormCommAccess comcodeform = new FormCommAccess();
                    return comcodeform.ShowDialog(parent);
                case "IOTest":
                    FormIOTest ioform = new FormIOTest();
                    return ioform.ShowDialog(parent);
                case "User":
                    FormUserInformation userform = new FormUserInformation();
                    return userform.ShowDialog(parent);
                case "COMM":
                    FormCommSetup commform = new FormCommSetup();
                    return commform.ShowDialog(parent);
                case "ADDRESS":
                    FormCommAddress addressform = new FormCommAddress();
                    return addressform.ShowDialog(parent);
                case "Status":
                    FormCounterStatus counterStatus = new FormCounterStatus();
                    return counterStatus.ShowDialog(parent);
                // These three call ShowForm and not ShowDialog, so no dialog result is produced
                // and DialogResult.None is returned.
                case "FUNCTION":
                    FormStatus.ShowForm(parent);
                    break;
                case "PHASE":
                    FormPhaseDiagram.ShowForm(parent);
                    break;
                case "METER2":
                    FormMetering2.ShowForm(parent);
                    break;
                // Each calibration and firmware case builds a fresh helper object for a single
                // call and keeps no reference to it.
                case "CALIBSAVE":
                    new CCalibration().SaveCalibrationData();
                    break;
                case "CALIBREST":
                    new CCalibration().RestoreCalibrationData();
                    break;
                case "BACKUP":
                    new CCalibration().Backup();
                    break;
                case "RECOVER":
                    new CCalibration().Recover();
                    break;
                case "UPDATE":
                    new CFirmwareUpdate().Run();
                    break;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Reached through MiscItem_Click with the Tags of the Setup, Demand, Target, Oscillograph
        /// retrieve/trigger/clear, file read/write and About items. Dialog cases return their
        /// result, and action cases return DialogResult.None.
        /// </summary>
        public static DialogResult ShowSytemDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "Setpoints":
                    FormSetupSetpoints setform = new FormSetupSetpoints();
                    return setform.ShowDialog(parent);
                case "IO":
                    FormIOMap iomap = new FormIOMap();
                    return iomap.ShowDialog(parent);
                case "Pack":
                    FormPack pack = new FormPack();
                    return pack.ShowDialog(parent);
                case "Date":
                    FormSetupTime timeform = new FormSetupTime();
                    return timeform.ShowDialog(parent);
                case "Demand":
                    FormDemand demand = new FormDemand();
                    return demand.ShowDialog(parent);
                case "TRGView":
                    FormTarget targetForm = new FormTarget();
                    return targetForm.ShowDialog(parent);
                case "OSCRetr":
                    FormOscRetrieve retrieveForm = new FormOscRetrieve();
                    return retrieveForm.ShowDialog(parent);
                case "All":
                    FormAllSettings allform = new FormAllSettings();
                    return allform.ShowDialog(parent);
                // The read, write, target and oscillograph cases run static actions and show no
                // form here.
                case "Read":
                    CCommonFunctions.ReadFileFromRelay();
                    break;
                case "Write":
                    CCommonFunctions.WriteFileToRelay();
                    break;
                case "TGTClear":
                    FormTarget.ClearTargets();
                    break;
                case "TGTReset":
                    FormTarget.ResetTargetsLED();
                    break;
                case "OSCTrigger":
                    FormOscSetup.OSCTrigger();
                    break;
                case "OSCClear":
                    FormOscSetup.OSCClear();
                    break;
                case "About":
                    FormAbout aboutform = new FormAbout();
                    return aboutform.ShowDialog(parent);

            }
            return DialogResult.None;
        }

        /// <summary>
        /// Dispatches protection function names and two setup tags to their setting dialogs. Names
        /// come from the setpoints drop-down (function.Name) or from the SYSTEM and OSCSetup menu
        /// items, and an unmatched name opens nothing and returns DialogResult.None.
        /// </summary>
        public static DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "24":
                    FormF24 f24Form = new FormF24();
                    return f24Form.ShowDialog(parent);
                case "27":
                    FormF27 f27Form = new FormF27();
                    return f27Form.ShowDialog(parent);
                case "46":
                    FormF46 f46Form = new FormF46();
                    return f46Form.ShowDialog(parent);
                case "50":
                    FormF50 f50Form = new FormF50();
                    return f50Form.ShowDialog(parent);
                case "50G":
                    FormF50G f50GForm = new FormF50G();
                    return f50GForm.ShowDialog(parent);
                case "50BF":
                    FormF50BF f50BFform = new FormF50BF();
                    return f50BFform.ShowDialog(parent);
                case "51":
                    FormF51 f51Form = new FormF51();
                    return f51Form.ShowDialog(parent);
                case "51N":
                    FormF51N f51NForm = new FormF51N();
                    return f51NForm.ShowDialog(parent);
                case "51G":
                    FormF51G f51GForm = new FormF51G();
                    return f51GForm.ShowDialog(parent);
                case "59G":
                    FormF59G f59GForm = new FormF59G();
                    return f59GForm.ShowDialog(parent);
                // The only frequency case is the tag "81U", which opens FormF81.
                case "81U":
                    FormF81 f81Form = new FormF81();
                    return f81Form.ShowDialog(parent);
                case "87":
                    FormF87 f87Form = new FormF87();
                    return f87Form.ShowDialog(parent);
                case "87GD":
                    FormF87GD f87GDform = new FormF87GD();
                    return f87GDform.ShowDialog(parent);
                case "EXT":
                    FormExternalLogic exForm = new FormExternalLogic();
                    return exForm.ShowDialog(parent);
                case "SYSTEM":
                    FormSystemSetup systemForm = new FormSystemSetup();
                    return systemForm.ShowDialog(parent);
                case "OSCSetup":
                    FormOscSetup oscForm = new FormOscSetup();
                    return oscForm.ShowDialog(parent);
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Shared by the setpoints drop-down items built in OnDeviceInitialized and by the Setup
        /// System and Oscillograph Setup menu items.
        /// </summary>
        private void Setpoints_Click(object sender, EventArgs e)
        {
            ShowFunctionDiaglog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        private void MiscItem_Click(object sender, EventArgs e)
        {
            ShowSytemDiaglog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }


        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {            
                // Child forms are closed before the main form itself, after the data flow that
                // polls for them.
                if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                // Closes the context's MainForm, not necessarily this instance.
                CDeviceContext.DeviceContext.MainForm.Close();       
        }

        private void MenuItem_Profile_Click(object sender, EventArgs e)
        {
            FormProfile dlg = new FormProfile();
            // One dialog class serves the Switch, Active and Copy items; the item's Tag is handed
            // over as the dialog's own Tag.
            dlg.Tag = (string)((ToolStripItem)sender).Tag;
            dlg.ShowDialog(CDeviceContext.DeviceContext.MainForm);
        }

        private void MenuItem_Terminal_Click(object sender, EventArgs e)
        {
            // Repeats the CModem test from OnDeviceInitialized, so a non-modem connection opens
            // nothing.
            if (CDataSet.DataSet.DataFlow is CCommDataFlow)
            {
                CModem com = ((CCommDataFlow)CDataSet.DataSet.DataFlow).Connection as CModem;
                if (com != null)
                {
                    // The terminal is shown modally with no owner form.
                    FormTerminal terma = new FormTerminal(com, false, "OK");
                    terma.ShowDialog();
                }
            }
        }

        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name comes from the "IB" entry of the device settings, keyed by the
                // DeviceID text; a null entry does nothing.
                string filename = (string)CDeviceControl.DeviceControl.GetDeviceSettings(CDataSet.DataSet.Device.
                    DeviceID.ToString())["IB"];
                if (filename != null)
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    // The path is relative to the application's startup folder, and the shell
                    // "open" verb starts whatever program is registered for the file type.
                    info.FileName = Application.StartupPath + "\\" + filename;
                    info.UseShellExecute = true;
                    info.Verb = "open";
                    Process pro = new Process();
                    pro.StartInfo = info;
                    pro.Start();
                }
            }
            catch { }
        }

        private void DisconnectMenu_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the connection and the forms as they are.
            if (MessageBox.Show(" Do you really want to disconnect?    ", "Communication",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The data flow that polls for the child forms is closed before them. DataFlow is set
            // to null only after the context switch, so none of these steps sees a null DataFlow.
            CDataSet.DataSet.DataFlow.Close();
            CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            CDeviceContext.DeviceContext.SwitchContextToMain();
            CDataSet.DataSet.DataFlow = null;
        }

        private void CascadeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Each layout handler arranges the context's MainForm, not this instance directly.
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticleToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            // Tags ALL and IO come from the Print items, and the PREVIEW tags from the Print
            // Preview items.
            string tag = (string)((ToolStripItem)sender).Tag;
            switch (tag)    
            {
                case "ALL":
                    // The constructor gets true for the print items and false for the matching
                    // preview items; the new instance is not kept in a field.
                    FormAllSettings allSettingsDlg = new FormAllSettings(true);
                    break;
                case "IO":
                    FormIOMap iomapDlg = new FormIOMap(true);
                    break;
                case "PREVIEWALL":
                    allSettingsDlg = new FormAllSettings(false);
                    break;
                case "PREVIEWIO":
                    iomapDlg = new FormIOMap(false);
                    break;
                case "PAGE":
                    // This page setup dialog has no document assigned and no owner form.
                    PageSetupDialog pageSetupDlg = new PageSetupDialog();
                    pageSetupDlg.ShowDialog();
                    break;

            }
        }
    }
}
