using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using System.Reflection;
using System.IO;
using Communication;

using DeviceDataSet;
using Setpoint;
using Utility;
using M3311.Resources;

namespace M3311
{
    /// <summary>
    /// Summary description for FormMain.
    /// </summary>
    public class FormM3311 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem MenuItem_CloseAll;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem MenuItem_Save;
        private ToolStripMenuItem MenuItem_PrintSetup;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem MenuItem_Exit;
        private ToolStripMenuItem settingMenu;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem MenuItem_SetupSystem;
        private ToolStripMenuItem dateTimeToolStripMenuItem;
        private ToolStripMenuItem targetToolStripMenuItem;
        private ToolStripMenuItem throughFaultRecorderToolStripMenuItem;
        private ToolStripMenuItem oscillographToolStripMenuItem;
        private ToolStripMenuItem setupToolStripMenuItem1;
        private ToolStripMenuItem downloadToolStripMenuItem;
        private ToolStripMenuItem MenuItem_OscTrigger;
        private ToolStripMenuItem MenuItem_OscClear;
        private ToolStripMenuItem profileToolStripMenuItem;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem MenuItem_About;
        private ToolStripMenuItem MenuItem_Debug;
        private ToolStripMenuItem MenuItem_Pack;
        private ToolStripMenuItem MenuItem_Setpoints;
        private ToolStripButton Toolbar_Save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Toolbar_Metering;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton Toolbar_Phasors;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toobar_Setpoints;
        private ToolStripStatusLabel _Status_Version;
        private ToolStripMenuItem MenuItem_IOMap;
        private ToolStripMenuItem MenuItem_Saveas;
        public MenuStrip _Menu;
        public ToolStrip _ToolBar;
        public StatusStrip _Status;
        public ToolStripStatusLabel _Status_Device;
        public ToolStripStatusLabel _Status_Information;
        private ToolStripMenuItem switchingMethodToolStripMenuItem;
        private ToolStripMenuItem activeProfileToolStripMenuItem;
        private ToolStripMenuItem copyProfileToolStripMenuItem;
        private ToolStripMenuItem MenuItem_AllSetpoints;
        private ToolStripMenuItem MenuItem_Setpoints_1;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem primaryToolStripMenuItem;
        private ToolStripMenuItem seconderyToolStripMenuItem;
        private ToolStripMenuItem MenuItem_PhaseDiagram;
        private ToolStripMenuItem MenuItem_Compensation;
        private ToolStripMenuItem MenuItem_Status;
        private ToolStripMenuItem MenuItem_Metering2;
        private ToolStripMenuItem demandToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MenuItem_WriteFileToRelay;
        private ToolStripMenuItem MenuItem_ReadFileFromRelay;
        private ToolStripMenuItem viewToolStripMenuItem3;
        private ToolStripMenuItem MenuItem_TargetClear;
        private ToolStripMenuItem viewToolStripMenuItem2;
        private ToolStripMenuItem MenuItem_TFClear;
        private ToolStripMenuItem retrieveToolStripMenuItem1;
        private ToolStripMenuItem MenuItem_Tools;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem relayCommunictionToolStripMenuItem;
        private ToolStripMenuItem communcationAddressToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem iOTestToolStripMenuItem;
        private ToolStripMenuItem MenuItem_Counter;
        private ToolStripMenuItem MenuItem_Security;
        private ToolStripMenuItem changeCommAccessCodeToolStripMenuItem;
        private ToolStripMenuItem userAccessCodeToolStripMenuItem;
        public ToolStripStatusLabel _status_Connection;
        private ToolStripMenuItem communicationMenu;
        private ToolStripMenuItem MenuItem_Disconnect;
        private ToolStripMenuItem MenuItem_Terminal;
        private ToolStripMenuItem MenuItem_DSP;
        private ToolStripMenuItem calibrationDataToolStripMenuItem;
        private ToolStripMenuItem retrieveToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem resetLEDToolStripMenuItem;
        private ToolStripMenuItem simulationToolStripMenuItem;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem allSetpointsToolStripMenuItem;
        private ToolStripMenuItem iOMapToolStripMenuItem;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem recoverToolStripMenuItem;
        private ToolStripStatusLabel _status_Profile;


        public FormM3311()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CDataSet.DataSet.Device = new CDevice();
            CArchive.LoadObjectsFromString(Resource.M3311_Config, CDataSet.DataSet.Device.Config, "CONFIG", "M3311");
            CDataSet.DataSet.SetpointsSet = CDataSet.DataSet.Device.CreateSetpointsSetFromString(Resource.Setpoints_M3311);
            CDataSet.DataSet.Device.OnDeviceInitialized += OnDeviceInitialized;
            CDataSet.DataSet.Device.OnUpdataeDeviceData += OnUpdateVoltageName;
        }

        private void OnDeviceInitialized(CDeviceBase sender, object id)
        {
            CDataSet.DataSet["STATUS_PROFILE"] = _status_Profile;
            if (CDataSet.DataSet.DataFlow.IsLocalMode)
            {
                communicationMenu.Enabled = false;
                MenuItem_ReadFileFromRelay.Enabled = false;
                MenuItem_WriteFileToRelay.Enabled = false;
                MenuItem_Tools.Enabled = false;
                _status_Connection.Text = "File Mode";
                _status_Profile.Visible = false;
            }
            else
            {
                MenuItem_CloseAll.Visible = false;
                MenuItem_Save.Visible = false;
                MenuItem_Saveas.Visible = false;
                Toolbar_Save.Visible = false;

                MenuItem_Terminal.Enabled = ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).Connection is CModem;

                if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
                {
                    MenuItem_WriteFileToRelay.Enabled = false;
                    MenuItem_OscClear.Enabled = false;
                    MenuItem_OscTrigger.Enabled = false;
                    MenuItem_TargetClear.Enabled = false;
                    MenuItem_TFClear.Enabled = false;
                }
                if (!CDataSet.DataSet.Device.AccessControl.CanChangeAdvancedSetting)
                {
                    MenuItem_Tools.Enabled = false;
                }

                ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).Protocol.OnCommunicationTimeoutStatusChanged += OnCommunicationTimeoutStatusChanged;

                ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).CommTask.AddReadTask("DEVICE", 0, 1, null, null);
                ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).CommTask.SetTaskDelay("DEVICE", 40);
                ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).CommTask.EnableTask("DEVICE", true);
            }

            // show model information in status bar
            try
            {
                _Status_Information.Text = CDataSet.DataSet.Device.DeviceLabel.Replace("&", "&&");
                _Status_Device.Text = "M-3311: " + CDataSet.DataSet.Device.NominalFrequency.ToString() + "Hz, " + CDataSet.DataSet.Device.NominalCurrent.ToString() + "A CT";
                _Status_Version.Text = "Version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];

                FormProfile.ShowActiveProfile();
            }
            catch { }

            // add function menu item
            CFunctions functions = CDataSet.DataSet.Device.Functions;
            for (int i = 0; i < functions.Count; i++)
            {
                CFunction function = functions[i];
                string menuText = function.Name + ": " + function.Description;
                ToolStripItem item = toobar_Setpoints.DropDownItems.Add(menuText);
                item.Tag = function.Name;
                item.Enabled = function.Enabled;
                item.Click += new EventHandler(FunctionMenuItem_Click);
            }
        }
        private void FunctionMenuItem_Click(object sender, EventArgs e)
        {
            FormM3311.ShowFunctionDiaglog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        private void SystemMenuItem_Click(object sender, EventArgs e)
        {
            FormM3311.ShowSystemDiaglog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        private void MiscMenuItem_Click(object sender, EventArgs e)
        {
            FormM3311.DoMisc((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        private void MenuItem_Tools_Click(object sender, EventArgs e)
        {
            FormM3311.ShowToolsDialog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        private void OnCommunicationTimeoutStatusChanged(object sender, EventArgs e)
        {
            _Status.BeginInvoke(new MethodInvoker(() =>
            {
                if ((bool)sender)
                {
                    _status_Connection.Text = "Connected";
                    _status_Connection.BackColor = SystemColors.Control;
                }
                else
                {
                    _status_Connection.Text = "No Connection";
                    _status_Connection.BackColor = Color.Red;
                }
            }));
        }

        private void OnUpdateVoltageName(CDeviceBase device, object id)
        {
            if ((string)id == "Vx")
            {
                try
                {
                    CFunctions functions = CDataSet.DataSet.Device.Functions;
                    for (int i = 0; i < functions.Count; i++)
                    {
                        toobar_Setpoints.DropDownItems[i].Enabled = functions[i].Enabled;
                    }
                }
                catch { }
            }
        }

        private void MenuItem_Metering_Click(object sender, EventArgs e)
        {
            FormMetering.ShowForm(CDeviceContext.DeviceContext.MainForm, (string)((ToolStripItem)sender).Tag == "P");
        }

        private void MenuItem_CloseAll_Click(object sender, EventArgs e)
        {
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

        private void DisconnectMenu_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(" Do you really want to disconnect?    ", "Communication", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CDataSet.DataSet.DataFlow.Close();
                CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();

                CDeviceContext.DeviceContext.SwitchContextToMain();
                CDataSet.DataSet.DataFlow = null;
            }
        }


        public static DialogResult ShowToolsDialog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "ACCESS":
                    return new FormAccessCode().ShowDialog(parent);
                case "COMCODE":
                    return new FormCommAccess().ShowDialog(parent);
                case "IOTest":
                    return new FormIOTest().ShowDialog(parent);
                case "User":
                    return new FormUserInformation().ShowDialog(parent);
                case "COMM":
                    return new FormCommSetup().ShowDialog(parent);
                case "ADDRESS":
                    return new FormCommAddress().ShowDialog(parent);
                case "Status":
                    return new FormCounterStatus().ShowDialog(parent);
                case "VSP":
                    return new FormViewSetpoints().ShowDialog(parent);
                case "Pack":
                    return new FormPack().ShowDialog(parent);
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
                case "SIMU":
                    return new FormSimulation().ShowDialog(parent);
            }
            return DialogResult.None;
        }


        public static DialogResult ShowSystemDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "IO":
                    return new FormIOMap().ShowDialog(parent);
                case "Date":
                    return new FormSetupTime().ShowDialog(parent);
                case "Demand":
                    return new FormDemand().ShowDialog(parent);
                case "OSCRetr":
                    return new FormOscRetrieve().ShowDialog(parent);
                case "OSCTrigger":
                    FormOscSetup.OSCTrigger();
                    break;
                case "OSCClear":
                    FormOscSetup.OSCClear();
                    break;
                case "TRGView":
                    return new FormTarget().ShowDialog(parent);
                case "TGTClear":
                    FormTarget.ClearTargets();
                    break;
                case "TGTReset":
                    FormTarget.ResetTargetsLED();
                    break;
                case "All":
                    return new FormAllSettings().ShowDialog(parent);
                case "About":
                    return new FormAbout().ShowDialog(parent);
                case "Setpoints":
                    return new FormSetupSetpoints().ShowDialog(parent);
                default:
                    break;
            }
            return DialogResult.None;
        }

        public static DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "24":
                    return new FormF24().ShowDialog(parent);
                case "27":
                    return new FormF27().ShowDialog(parent);
                case "46":
                    return new FormF46().ShowDialog(parent);
                case "49":
                    return new FormF49().ShowDialog(parent);
                case "50":
                    return new FormF50().ShowDialog(parent);
                case "50G":
                    return new FormF50G().ShowDialog(parent);
                case "50N":
                    return new FormF50N().ShowDialog(parent);
                case "50BF":
                    return new FormF50BF().ShowDialog(parent);
                case "51":
                    return new FormF51().ShowDialog(parent);
                case "51N":
                    return new FormF51N().ShowDialog(parent);
                case "51G":
                    return new FormF51G().ShowDialog(parent);
                case "59G":
                    return new FormF59G().ShowDialog(parent);
                case "81":
                    return new FormF81().ShowDialog(parent);
                case "87":
                    return new FormF87().ShowDialog(parent);
                case "87GD":
                    return new FormF87GD().ShowDialog(parent);
                case "EXT":
                    return new FormIPSLogic().ShowDialog(parent);
                case "BM":
                    return new FormBM().ShowDialog(parent);
                case "SYSTEM":
                    return new FormSystemSetup().ShowDialog(parent);
                case "OSCSetup":
                    return new FormOscSetup().ShowDialog(parent);
            }
            return DialogResult.None;
        }

        public static void DoMisc(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "PHASE":
                    FormPhaseDiagram.ShowForm(parent);
                    return;
                case "METER2":
                    FormMetering2.ShowForm(parent);
                    return;
                case "PHASOR":
                    FormPhasorCompensation.ShowForm(parent);
                    return;
                case "STATUS":
                    FormStatus.ShowForm(parent);
                    return;
                case "READ":
                    CCommonFunctions.ReadFileFromRelay();
                    break;
                case "WRITE":
                    CCommonFunctions.WriteFileToRelay();
                    break;
                default:
                    break;
            }
        }

        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            if (CDataSet.DataSet.DataFlow != null) CDataSet.DataSet.DataFlow.Close();
            CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            CDeviceContext.DeviceContext.MainForm.Close();
        }

        private void MenuItem_Profile_Click(object sender, EventArgs e)
        {
            FormProfile profile = new FormProfile();
            profile.Tag = (string)((ToolStripItem)sender).Tag;
            profile.ShowDialog(CDeviceContext.DeviceContext.MainForm);

        }

        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            try
            {
                string value = CDeviceControl.DeviceControl.GetDeviceSettings(CDataSet.DataSet.Device.DeviceID.ToString())["IB"] as string;
                if (value != null)
                {
                    var psi = new ProcessStartInfo(Application.StartupPath + "\\" + value);
                    psi.UseShellExecute = true;
                    psi.Verb = "open";
                    Process.Start(psi);
                }
            }
            catch { }
        }

        private void MenuItem_Terminal_Click(object sender, EventArgs e)
        {
            if (CDataSet.DataSet.DataFlow is CCommDataFlow)
            {
                CModem modem = ((CCommDataFlow)(CDataSet.DataSet.DataFlow)).Connection as CModem;
                if (modem != null)
                {
                    FormTerminal terminal = new FormTerminal(modem, false, "OK");
                    terminal.ShowDialog();
                }
            }
        }

        private void MenuItem_Print_Click(object sender, EventArgs e)
        {

            string actionType = (string)((ToolStripItem)sender).Tag;
            switch (actionType)
            {
                case "ALL":
                    new FormAllSettings(true);
                    break;
                case "IO":
                    new FormIOMap(true);
                    break;
                case "PREVIEWALL":
                    new FormAllSettings(false);
                    break;
                case "PREVIEWIO":
                    new FormIOMap(false);
                    break;
                case "PAGE": new PageSetupDialog().ShowDialog();
                    break;
                default:
                    break;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormM3311));
            this._Menu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Saveas = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_CloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.allSetpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.communicationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Terminal = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seconderyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Metering2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PhaseDiagram = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Compensation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Status = new System.Windows.Forms.ToolStripMenuItem();
            this.settingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SetupSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setpoints_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_IOMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_AllSetpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.demandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.targetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_TargetClear = new System.Windows.Forms.ToolStripMenuItem();
            this.resetLEDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.throughFaultRecorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_TFClear = new System.Windows.Forms.ToolStripMenuItem();
            this.oscillographToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OscTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OscClear = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchingMethodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_WriteFileToRelay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ReadFileFromRelay = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Security = new System.Windows.Forms.ToolStripMenuItem();
            this.changeCommAccessCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userAccessCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relayCommunictionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communcationAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.iOTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Counter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.calibrationDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Debug = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Pack = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_DSP = new System.Windows.Forms.ToolStripMenuItem();
            this.simulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ToolBar = new System.Windows.Forms.ToolStrip();
            this.Toolbar_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Metering = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Phasors = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toobar_Setpoints = new System.Windows.Forms.ToolStripDropDownButton();
            this._Status = new System.Windows.Forms.StatusStrip();
            this._Status_Information = new System.Windows.Forms.ToolStripStatusLabel();
            this._Status_Device = new System.Windows.Forms.ToolStripStatusLabel();
            this._Status_Version = new System.Windows.Forms.ToolStripStatusLabel();
            this._status_Profile = new System.Windows.Forms.ToolStripStatusLabel();
            this._status_Connection = new System.Windows.Forms.ToolStripStatusLabel();
            this._Menu.SuspendLayout();
            this._ToolBar.SuspendLayout();
            this._Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Menu
            // 
            this._Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.communicationMenu,
            this.monitorToolStripMenuItem,
            this.settingMenu,
            this.MenuItem_Tools,
            this.windowsMenu,
            this.helpMenu,
            this.MenuItem_Debug});
            this._Menu.Location = new System.Drawing.Point(0, 0);
            this._Menu.MdiWindowListItem = this.windowsMenu;
            this._Menu.Name = "_Menu";
            this._Menu.Size = new System.Drawing.Size(653, 24);
            this._Menu.TabIndex = 4;
            this._Menu.Text = "MenuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Save,
            this.MenuItem_Saveas,
            this.MenuItem_CloseAll,
            this.toolStripSeparator9,
            this.MenuItem_Print,
            this.MenuItem_PrintPreview,
            this.MenuItem_PrintSetup,
            this.toolStripSeparator12,
            this.MenuItem_Exit});
            this.fileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(35, 20);
            this.fileMenu.Text = "&File";
            // 
            // MenuItem_Save
            // 
            this.MenuItem_Save.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Save.Image")));
            this.MenuItem_Save.Name = "MenuItem_Save";
            this.MenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuItem_Save.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Save.Text = "&Save";
            this.MenuItem_Save.Click += new System.EventHandler(this.MenuItem_Save_Click);
            // 
            // MenuItem_Saveas
            // 
            this.MenuItem_Saveas.Name = "MenuItem_Saveas";
            this.MenuItem_Saveas.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Saveas.Text = "Save as";
            this.MenuItem_Saveas.Click += new System.EventHandler(this.MenuItem_Saveas_Click);
            // 
            // MenuItem_CloseAll
            // 
            this.MenuItem_CloseAll.Name = "MenuItem_CloseAll";
            this.MenuItem_CloseAll.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_CloseAll.Text = "&Close";
            this.MenuItem_CloseAll.Click += new System.EventHandler(this.MenuItem_CloseAll_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(134, 6);
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allSetpointsToolStripMenuItem,
            this.iOMapToolStripMenuItem});
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Print.Text = "&Print";
            // 
            // allSetpointsToolStripMenuItem
            // 
            this.allSetpointsToolStripMenuItem.Name = "allSetpointsToolStripMenuItem";
            this.allSetpointsToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.allSetpointsToolStripMenuItem.Tag = "ALL";
            this.allSetpointsToolStripMenuItem.Text = "All Setpoints";
            this.allSetpointsToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // iOMapToolStripMenuItem
            // 
            this.iOMapToolStripMenuItem.Name = "iOMapToolStripMenuItem";
            this.iOMapToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.iOMapToolStripMenuItem.Tag = "IO";
            this.iOMapToolStripMenuItem.Text = "I/O Map";
            this.iOMapToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.toolStripMenuItem1.Tag = "PREVIEWALL";
            this.toolStripMenuItem1.Text = "All Setpoints";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(133, 22);
            this.toolStripMenuItem2.Tag = "PREVIEWIO";
            this.toolStripMenuItem2.Text = "I/O Map";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // MenuItem_PrintSetup
            // 
            this.MenuItem_PrintSetup.Name = "MenuItem_PrintSetup";
            this.MenuItem_PrintSetup.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_PrintSetup.Text = "Print Setup";
            this.MenuItem_PrintSetup.Visible = false;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(134, 6);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Exit.Text = "E&xit";
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Exit_Click);
            // 
            // communicationMenu
            // 
            this.communicationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Disconnect,
            this.MenuItem_Terminal});
            this.communicationMenu.Name = "communicationMenu";
            this.communicationMenu.Size = new System.Drawing.Size(91, 20);
            this.communicationMenu.Text = "&Communication";
            // 
            // MenuItem_Disconnect
            // 
            this.MenuItem_Disconnect.Name = "MenuItem_Disconnect";
            this.MenuItem_Disconnect.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Disconnect.Text = "Disconnect";
            this.MenuItem_Disconnect.Click += new System.EventHandler(this.DisconnectMenu_Click);
            // 
            // MenuItem_Terminal
            // 
            this.MenuItem_Terminal.Name = "MenuItem_Terminal";
            this.MenuItem_Terminal.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Terminal.Text = "Open Terminal Window";
            this.MenuItem_Terminal.Click += new System.EventHandler(this.MenuItem_Terminal_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.primaryToolStripMenuItem,
            this.seconderyToolStripMenuItem,
            this.MenuItem_Metering2,
            this.MenuItem_PhaseDiagram,
            this.MenuItem_Compensation,
            this.MenuItem_Status});
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.monitorToolStripMenuItem.Text = "&Monitor";
            // 
            // primaryToolStripMenuItem
            // 
            this.primaryToolStripMenuItem.Name = "primaryToolStripMenuItem";
            this.primaryToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.primaryToolStripMenuItem.Tag = "P";
            this.primaryToolStripMenuItem.Text = "Primary Metering && Status";
            this.primaryToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Metering_Click);
            // 
            // seconderyToolStripMenuItem
            // 
            this.seconderyToolStripMenuItem.Name = "seconderyToolStripMenuItem";
            this.seconderyToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.seconderyToolStripMenuItem.Text = "Secondary Metering && Status";
            this.seconderyToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Metering_Click);
            // 
            // MenuItem_Metering2
            // 
            this.MenuItem_Metering2.Name = "MenuItem_Metering2";
            this.MenuItem_Metering2.Size = new System.Drawing.Size(214, 22);
            this.MenuItem_Metering2.Tag = "METER2";
            this.MenuItem_Metering2.Text = "Metering II";
            this.MenuItem_Metering2.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_PhaseDiagram
            // 
            this.MenuItem_PhaseDiagram.Name = "MenuItem_PhaseDiagram";
            this.MenuItem_PhaseDiagram.Size = new System.Drawing.Size(214, 22);
            this.MenuItem_PhaseDiagram.Tag = "PHASE";
            this.MenuItem_PhaseDiagram.Text = "Phasor Diagram";
            this.MenuItem_PhaseDiagram.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_Compensation
            // 
            this.MenuItem_Compensation.Name = "MenuItem_Compensation";
            this.MenuItem_Compensation.Size = new System.Drawing.Size(214, 22);
            this.MenuItem_Compensation.Tag = "PHASOR";
            this.MenuItem_Compensation.Text = "Phasor Diagram (F87T)";
            this.MenuItem_Compensation.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_Status
            // 
            this.MenuItem_Status.Name = "MenuItem_Status";
            this.MenuItem_Status.Size = new System.Drawing.Size(214, 22);
            this.MenuItem_Status.Tag = "STATUS";
            this.MenuItem_Status.Text = "Function Status";
            this.MenuItem_Status.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // settingMenu
            // 
            this.settingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.demandToolStripMenuItem1,
            this.targetToolStripMenuItem,
            this.throughFaultRecorderToolStripMenuItem,
            this.oscillographToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.toolStripSeparator4,
            this.MenuItem_WriteFileToRelay,
            this.MenuItem_ReadFileFromRelay});
            this.settingMenu.Name = "settingMenu";
            this.settingMenu.Size = new System.Drawing.Size(54, 20);
            this.settingMenu.Text = "&System";
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_SetupSystem,
            this.MenuItem_Setpoints_1,
            this.dateTimeToolStripMenuItem,
            this.MenuItem_IOMap,
            this.MenuItem_AllSetpoints});
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setupToolStripMenuItem.Text = "Setup";
            // 
            // MenuItem_SetupSystem
            // 
            this.MenuItem_SetupSystem.Name = "MenuItem_SetupSystem";
            this.MenuItem_SetupSystem.Size = new System.Drawing.Size(170, 22);
            this.MenuItem_SetupSystem.Tag = "SYSTEM";
            this.MenuItem_SetupSystem.Text = "Setup System";
            this.MenuItem_SetupSystem.Click += new System.EventHandler(this.FunctionMenuItem_Click);
            // 
            // MenuItem_Setpoints_1
            // 
            this.MenuItem_Setpoints_1.Name = "MenuItem_Setpoints_1";
            this.MenuItem_Setpoints_1.Size = new System.Drawing.Size(170, 22);
            this.MenuItem_Setpoints_1.Tag = "Setpoints";
            this.MenuItem_Setpoints_1.Text = "Relay Setpoints";
            this.MenuItem_Setpoints_1.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // dateTimeToolStripMenuItem
            // 
            this.dateTimeToolStripMenuItem.Name = "dateTimeToolStripMenuItem";
            this.dateTimeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.dateTimeToolStripMenuItem.Tag = "Date";
            this.dateTimeToolStripMenuItem.Text = "Setup Date && Time";
            this.dateTimeToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_IOMap
            // 
            this.MenuItem_IOMap.Name = "MenuItem_IOMap";
            this.MenuItem_IOMap.Size = new System.Drawing.Size(170, 22);
            this.MenuItem_IOMap.Tag = "IO";
            this.MenuItem_IOMap.Text = "Display I/O Map";
            this.MenuItem_IOMap.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_AllSetpoints
            // 
            this.MenuItem_AllSetpoints.Name = "MenuItem_AllSetpoints";
            this.MenuItem_AllSetpoints.Size = new System.Drawing.Size(170, 22);
            this.MenuItem_AllSetpoints.Tag = "All";
            this.MenuItem_AllSetpoints.Text = "Display All Setpoints";
            this.MenuItem_AllSetpoints.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // demandToolStripMenuItem1
            // 
            this.demandToolStripMenuItem1.Name = "demandToolStripMenuItem1";
            this.demandToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.demandToolStripMenuItem1.Tag = "Demand";
            this.demandToolStripMenuItem1.Text = "Demand Status";
            this.demandToolStripMenuItem1.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // targetToolStripMenuItem
            // 
            this.targetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem3,
            this.MenuItem_TargetClear,
            this.resetLEDToolStripMenuItem});
            this.targetToolStripMenuItem.Name = "targetToolStripMenuItem";
            this.targetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.targetToolStripMenuItem.Tag = "Target";
            this.targetToolStripMenuItem.Text = "Targets";
            // 
            // viewToolStripMenuItem3
            // 
            this.viewToolStripMenuItem3.Name = "viewToolStripMenuItem3";
            this.viewToolStripMenuItem3.Size = new System.Drawing.Size(123, 22);
            this.viewToolStripMenuItem3.Tag = "TRGView";
            this.viewToolStripMenuItem3.Text = "View";
            this.viewToolStripMenuItem3.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_TargetClear
            // 
            this.MenuItem_TargetClear.Name = "MenuItem_TargetClear";
            this.MenuItem_TargetClear.Size = new System.Drawing.Size(123, 22);
            this.MenuItem_TargetClear.Tag = "TGTClear";
            this.MenuItem_TargetClear.Text = "Clear";
            this.MenuItem_TargetClear.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // resetLEDToolStripMenuItem
            // 
            this.resetLEDToolStripMenuItem.Name = "resetLEDToolStripMenuItem";
            this.resetLEDToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.resetLEDToolStripMenuItem.Tag = "TGTReset";
            this.resetLEDToolStripMenuItem.Text = "Reset LED";
            this.resetLEDToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // throughFaultRecorderToolStripMenuItem
            // 
            this.throughFaultRecorderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retrieveToolStripMenuItem1,
            this.viewToolStripMenuItem2,
            this.MenuItem_TFClear});
            this.throughFaultRecorderToolStripMenuItem.Name = "throughFaultRecorderToolStripMenuItem";
            this.throughFaultRecorderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.throughFaultRecorderToolStripMenuItem.Text = "Through Fault";
            this.throughFaultRecorderToolStripMenuItem.Visible = false;
            // 
            // retrieveToolStripMenuItem1
            // 
            this.retrieveToolStripMenuItem1.Name = "retrieveToolStripMenuItem1";
            this.retrieveToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.retrieveToolStripMenuItem1.Tag = "TFRetrieve";
            this.retrieveToolStripMenuItem1.Text = "Retrieve";
            this.retrieveToolStripMenuItem1.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // viewToolStripMenuItem2
            // 
            this.viewToolStripMenuItem2.Name = "viewToolStripMenuItem2";
            this.viewToolStripMenuItem2.Size = new System.Drawing.Size(115, 22);
            this.viewToolStripMenuItem2.Tag = "TFView";
            this.viewToolStripMenuItem2.Text = "View";
            this.viewToolStripMenuItem2.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_TFClear
            // 
            this.MenuItem_TFClear.Name = "MenuItem_TFClear";
            this.MenuItem_TFClear.Size = new System.Drawing.Size(115, 22);
            this.MenuItem_TFClear.Tag = "TFClear";
            this.MenuItem_TFClear.Text = "Clear";
            this.MenuItem_TFClear.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // oscillographToolStripMenuItem
            // 
            this.oscillographToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem1,
            this.downloadToolStripMenuItem,
            this.MenuItem_OscTrigger,
            this.MenuItem_OscClear});
            this.oscillographToolStripMenuItem.Name = "oscillographToolStripMenuItem";
            this.oscillographToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.oscillographToolStripMenuItem.Text = "Oscillograph";
            // 
            // setupToolStripMenuItem1
            // 
            this.setupToolStripMenuItem1.Name = "setupToolStripMenuItem1";
            this.setupToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.setupToolStripMenuItem1.Tag = "OSCSetup";
            this.setupToolStripMenuItem1.Text = "Setup";
            this.setupToolStripMenuItem1.Click += new System.EventHandler(this.FunctionMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.downloadToolStripMenuItem.Tag = "OSCRetr";
            this.downloadToolStripMenuItem.Text = "Retrieve";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_OscTrigger
            // 
            this.MenuItem_OscTrigger.Name = "MenuItem_OscTrigger";
            this.MenuItem_OscTrigger.Size = new System.Drawing.Size(115, 22);
            this.MenuItem_OscTrigger.Tag = "OSCTrigger";
            this.MenuItem_OscTrigger.Text = "Trigger";
            this.MenuItem_OscTrigger.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_OscClear
            // 
            this.MenuItem_OscClear.Name = "MenuItem_OscClear";
            this.MenuItem_OscClear.Size = new System.Drawing.Size(115, 22);
            this.MenuItem_OscClear.Tag = "OSCClear";
            this.MenuItem_OscClear.Text = "Clear";
            this.MenuItem_OscClear.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // profileToolStripMenuItem
            // 
            this.profileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchingMethodToolStripMenuItem,
            this.activeProfileToolStripMenuItem,
            this.copyProfileToolStripMenuItem});
            this.profileToolStripMenuItem.Name = "profileToolStripMenuItem";
            this.profileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.profileToolStripMenuItem.Text = "Profile";
            // 
            // switchingMethodToolStripMenuItem
            // 
            this.switchingMethodToolStripMenuItem.Name = "switchingMethodToolStripMenuItem";
            this.switchingMethodToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.switchingMethodToolStripMenuItem.Tag = "Switch";
            this.switchingMethodToolStripMenuItem.Text = "Switching Method";
            this.switchingMethodToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Profile_Click);
            // 
            // activeProfileToolStripMenuItem
            // 
            this.activeProfileToolStripMenuItem.Name = "activeProfileToolStripMenuItem";
            this.activeProfileToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.activeProfileToolStripMenuItem.Tag = "Active";
            this.activeProfileToolStripMenuItem.Text = "Select Profile";
            this.activeProfileToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Profile_Click);
            // 
            // copyProfileToolStripMenuItem
            // 
            this.copyProfileToolStripMenuItem.Name = "copyProfileToolStripMenuItem";
            this.copyProfileToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.copyProfileToolStripMenuItem.Tag = "Copy";
            this.copyProfileToolStripMenuItem.Text = "Copy Active Profile";
            this.copyProfileToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Profile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // MenuItem_WriteFileToRelay
            // 
            this.MenuItem_WriteFileToRelay.Name = "MenuItem_WriteFileToRelay";
            this.MenuItem_WriteFileToRelay.Size = new System.Drawing.Size(180, 22);
            this.MenuItem_WriteFileToRelay.Tag = "WRITE";
            this.MenuItem_WriteFileToRelay.Text = "Write File to Relay";
            this.MenuItem_WriteFileToRelay.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_ReadFileFromRelay
            // 
            this.MenuItem_ReadFileFromRelay.Name = "MenuItem_ReadFileFromRelay";
            this.MenuItem_ReadFileFromRelay.Size = new System.Drawing.Size(180, 22);
            this.MenuItem_ReadFileFromRelay.Tag = "READ";
            this.MenuItem_ReadFileFromRelay.Text = "Read Data from Relay";
            this.MenuItem_ReadFileFromRelay.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_Tools
            // 
            this.MenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Security,
            this.systemToolStripMenuItem,
            this.relayCommunictionToolStripMenuItem,
            this.iOTestToolStripMenuItem,
            this.MenuItem_Counter,
            this.toolStripSeparator5,
            this.calibrationDataToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem});
            this.MenuItem_Tools.Name = "MenuItem_Tools";
            this.MenuItem_Tools.Size = new System.Drawing.Size(44, 20);
            this.MenuItem_Tools.Text = "&Tools";
            // 
            // MenuItem_Security
            // 
            this.MenuItem_Security.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeCommAccessCodeToolStripMenuItem,
            this.userAccessCodeToolStripMenuItem});
            this.MenuItem_Security.Name = "MenuItem_Security";
            this.MenuItem_Security.Size = new System.Drawing.Size(199, 22);
            this.MenuItem_Security.Text = "Security";
            // 
            // changeCommAccessCodeToolStripMenuItem
            // 
            this.changeCommAccessCodeToolStripMenuItem.Name = "changeCommAccessCodeToolStripMenuItem";
            this.changeCommAccessCodeToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.changeCommAccessCodeToolStripMenuItem.Tag = "COMCODE";
            this.changeCommAccessCodeToolStripMenuItem.Text = "Change Comm Access Code";
            this.changeCommAccessCodeToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // userAccessCodeToolStripMenuItem
            // 
            this.userAccessCodeToolStripMenuItem.Name = "userAccessCodeToolStripMenuItem";
            this.userAccessCodeToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.userAccessCodeToolStripMenuItem.Tag = "ACCESS";
            this.userAccessCodeToolStripMenuItem.Text = "Change User Access Code";
            this.userAccessCodeToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.systemToolStripMenuItem.Tag = "User";
            this.systemToolStripMenuItem.Text = "User Information";
            this.systemToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // relayCommunictionToolStripMenuItem
            // 
            this.relayCommunictionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communcationAddressToolStripMenuItem,
            this.toolStripMenuItem4});
            this.relayCommunictionToolStripMenuItem.Name = "relayCommunictionToolStripMenuItem";
            this.relayCommunictionToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.relayCommunictionToolStripMenuItem.Text = "Relay Communication";
            // 
            // communcationAddressToolStripMenuItem
            // 
            this.communcationAddressToolStripMenuItem.Name = "communcationAddressToolStripMenuItem";
            this.communcationAddressToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.communcationAddressToolStripMenuItem.Tag = "ADDRESS";
            this.communcationAddressToolStripMenuItem.Text = "Change Communication Address";
            this.communcationAddressToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem4.Tag = "COMM";
            this.toolStripMenuItem4.Text = "Setup Comm Port";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // iOTestToolStripMenuItem
            // 
            this.iOTestToolStripMenuItem.Name = "iOTestToolStripMenuItem";
            this.iOTestToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.iOTestToolStripMenuItem.Tag = "IOTest";
            this.iOTestToolStripMenuItem.Text = "Output Test";
            this.iOTestToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_Counter
            // 
            this.MenuItem_Counter.Name = "MenuItem_Counter";
            this.MenuItem_Counter.Size = new System.Drawing.Size(199, 22);
            this.MenuItem_Counter.Tag = "Status";
            this.MenuItem_Counter.Text = "Counters and Error Codes";
            this.MenuItem_Counter.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(196, 6);
            // 
            // calibrationDataToolStripMenuItem
            // 
            this.calibrationDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retrieveToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.recoverToolStripMenuItem});
            this.calibrationDataToolStripMenuItem.Name = "calibrationDataToolStripMenuItem";
            this.calibrationDataToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.calibrationDataToolStripMenuItem.Text = "Calibration Data";
            // 
            // retrieveToolStripMenuItem
            // 
            this.retrieveToolStripMenuItem.Name = "retrieveToolStripMenuItem";
            this.retrieveToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.retrieveToolStripMenuItem.Tag = "CALIBSAVE";
            this.retrieveToolStripMenuItem.Text = "Save to File";
            this.retrieveToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.restoreToolStripMenuItem.Tag = "CALIBREST";
            this.restoreToolStripMenuItem.Text = "Restore from File";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.backupToolStripMenuItem.Tag = "BACKUP";
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Visible = false;
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // recoverToolStripMenuItem
            // 
            this.recoverToolStripMenuItem.Name = "recoverToolStripMenuItem";
            this.recoverToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.recoverToolStripMenuItem.Tag = "RECOVER";
            this.recoverToolStripMenuItem.Text = "Recover";
            this.recoverToolStripMenuItem.Visible = false;
            this.recoverToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.firmwareUpdateToolStripMenuItem.Tag = "UPDATE";
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(62, 20);
            this.windowsMenu.Text = "&Windows";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem5.Text = "&Cascade";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem6.Text = "Tile &Vertical";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.TileVerticleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(141, 22);
            this.toolStripMenuItem7.Text = "Tile &Horizontal";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripSeparator13,
            this.MenuItem_About});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "&Help";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.toolStripMenuItem11.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem11.Text = "&Contents";
            this.toolStripMenuItem11.Visible = false;
            this.toolStripMenuItem11.Click += new System.EventHandler(this.MenuItem_Help_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(159, 6);
            this.toolStripSeparator13.Visible = false;
            // 
            // MenuItem_About
            // 
            this.MenuItem_About.Name = "MenuItem_About";
            this.MenuItem_About.Size = new System.Drawing.Size(162, 22);
            this.MenuItem_About.Tag = "About";
            this.MenuItem_About.Text = "&About ...";
            this.MenuItem_About.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_Debug
            // 
            this.MenuItem_Debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Pack,
            this.MenuItem_Setpoints,
            this.MenuItem_DSP,
            this.simulationToolStripMenuItem});
            this.MenuItem_Debug.Enabled = false;
            this.MenuItem_Debug.Name = "MenuItem_Debug";
            this.MenuItem_Debug.Size = new System.Drawing.Size(50, 20);
            this.MenuItem_Debug.Text = "Debug";
            this.MenuItem_Debug.Visible = false;
            // 
            // MenuItem_Pack
            // 
            this.MenuItem_Pack.Enabled = false;
            this.MenuItem_Pack.Name = "MenuItem_Pack";
            this.MenuItem_Pack.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.P)));
            this.MenuItem_Pack.Size = new System.Drawing.Size(237, 22);
            this.MenuItem_Pack.Tag = "Pack";
            this.MenuItem_Pack.Text = "Pack";
            this.MenuItem_Pack.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_Setpoints
            // 
            this.MenuItem_Setpoints.Enabled = false;
            this.MenuItem_Setpoints.Name = "MenuItem_Setpoints";
            this.MenuItem_Setpoints.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.MenuItem_Setpoints.Size = new System.Drawing.Size(237, 22);
            this.MenuItem_Setpoints.Tag = "VSP";
            this.MenuItem_Setpoints.Text = "Show Setpoints";
            this.MenuItem_Setpoints.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_DSP
            // 
            this.MenuItem_DSP.Enabled = false;
            this.MenuItem_DSP.Name = "MenuItem_DSP";
            this.MenuItem_DSP.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.D)));
            this.MenuItem_DSP.Size = new System.Drawing.Size(237, 22);
            this.MenuItem_DSP.Tag = "DSP";
            this.MenuItem_DSP.Text = "DSP Command";
            this.MenuItem_DSP.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // simulationToolStripMenuItem
            // 
            this.simulationToolStripMenuItem.Enabled = false;
            this.simulationToolStripMenuItem.Name = "simulationToolStripMenuItem";
            this.simulationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Z)));
            this.simulationToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.simulationToolStripMenuItem.Tag = "SIMU";
            this.simulationToolStripMenuItem.Text = "Simulation";
            this.simulationToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // _ToolBar
            // 
            this._ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Toolbar_Save,
            this.toolStripSeparator1,
            this.Toolbar_Metering,
            this.toolStripSeparator2,
            this.Toolbar_Phasors,
            this.toolStripSeparator3,
            this.toobar_Setpoints});
            this._ToolBar.Location = new System.Drawing.Point(0, 24);
            this._ToolBar.Name = "_ToolBar";
            this._ToolBar.Size = new System.Drawing.Size(653, 25);
            this._ToolBar.TabIndex = 6;
            this._ToolBar.Text = "ToolStrip";
            // 
            // Toolbar_Save
            // 
            this.Toolbar_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Toolbar_Save.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Save.Image")));
            this.Toolbar_Save.ImageTransparentColor = System.Drawing.Color.Black;
            this.Toolbar_Save.Name = "Toolbar_Save";
            this.Toolbar_Save.Size = new System.Drawing.Size(23, 22);
            this.Toolbar_Save.Text = "Save";
            this.Toolbar_Save.Click += new System.EventHandler(this.MenuItem_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Toolbar_Metering
            // 
            this.Toolbar_Metering.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Metering.Image")));
            this.Toolbar_Metering.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Metering.Name = "Toolbar_Metering";
            this.Toolbar_Metering.Size = new System.Drawing.Size(123, 22);
            this.Toolbar_Metering.Text = "Secondary Metering";
            this.Toolbar_Metering.Click += new System.EventHandler(this.MenuItem_Metering_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // Toolbar_Phasors
            // 
            this.Toolbar_Phasors.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Phasors.Image")));
            this.Toolbar_Phasors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Toolbar_Phasors.Name = "Toolbar_Phasors";
            this.Toolbar_Phasors.Size = new System.Drawing.Size(105, 22);
            this.Toolbar_Phasors.Tag = "PHASE";
            this.Toolbar_Phasors.Text = " Phasor Diagram";
            this.Toolbar_Phasors.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toobar_Setpoints
            // 
            this.toobar_Setpoints.Image = ((System.Drawing.Image)(resources.GetObject("toobar_Setpoints.Image")));
            this.toobar_Setpoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toobar_Setpoints.Name = "toobar_Setpoints";
            this.toobar_Setpoints.Size = new System.Drawing.Size(81, 22);
            this.toobar_Setpoints.Tag = "";
            this.toobar_Setpoints.Text = "Setpoints";
            // 
            // _Status
            // 
            this._Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._Status_Information,
            this._Status_Device,
            this._Status_Version,
            this._status_Profile,
            this._status_Connection});
            this._Status.Location = new System.Drawing.Point(0, 173);
            this._Status.Name = "_Status";
            this._Status.Size = new System.Drawing.Size(653, 22);
            this._Status.TabIndex = 8;
            this._Status.Text = "StatusStrip";
            // 
            // _Status_Information
            // 
            this._Status_Information.Name = "_Status_Information";
            this._Status_Information.Size = new System.Drawing.Size(351, 17);
            this._Status_Information.Spring = true;
            this._Status_Information.Text = "Ready";
            this._Status_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _Status_Device
            // 
            this._Status_Device.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._Status_Device.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._Status_Device.Name = "_Status_Device";
            this._Status_Device.Size = new System.Drawing.Size(130, 22);
            this._Status_Device.Text = "M-3425AE: 60 Hz, 5A CT";
            // 
            // _Status_Version
            // 
            this._Status_Version.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._Status_Version.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._Status_Version.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._Status_Version.Name = "_Status_Version";
            this._Status_Version.Size = new System.Drawing.Size(53, 22);
            this._Status_Version.Text = "Version: ";
            // 
            // _status_Profile
            // 
            this._status_Profile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._status_Profile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._status_Profile.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._status_Profile.Name = "_status_Profile";
            this._status_Profile.Size = new System.Drawing.Size(41, 22);
            this._status_Profile.Text = "Profile";
            // 
            // _status_Connection
            // 
            this._status_Connection.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._status_Connection.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._status_Connection.Name = "_status_Connection";
            this._status_Connection.Size = new System.Drawing.Size(63, 22);
            this._status_Connection.Text = "Connected";
            // 
            // FormM3311
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(653, 195);
            this.Controls.Add(this._Status);
            this.Controls.Add(this._ToolBar);
            this.Controls.Add(this._Menu);
            this.IsMdiContainer = true;
            this.Name = "FormM3311";
            this.Text = "FormMain";
            this._Menu.ResumeLayout(false);
            this._Menu.PerformLayout();
            this._ToolBar.ResumeLayout(false);
            this._ToolBar.PerformLayout();
            this._Status.ResumeLayout(false);
            this._Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileVertical);
        }


        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.ArrangeIcons);
        }
        #endregion

    }
}
