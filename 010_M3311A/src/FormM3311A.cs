/*
 * Builds the main MDI window for a relay configuration session and routes menu and toolbar
 * commands to dialogs or actions. The constructor lays out the controls. It then builds the
 * device's setpoint set from an embedded resource string and subscribes to the device's
 * initialized event. That handler adapts the menus to file mode or a live connection, the firmware
 * version and the access rights, fills the status bar, and adds one Setpoints toolbar entry per
 * protection function. Each command item carries a string Tag, and its click handler passes that
 * Tag to one of four switch-based dispatchers. Shared state is read from and written to the static
 * DeviceDataSet.CDataSet.DataSet and DeviceDataSet.CDeviceContext.DeviceContext objects, not
 * fields of this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;

namespace M3311A
{
    /// <summary>
    /// Acts as an MDI container. Dialogs and window-layout commands use
    /// DeviceDataSet.CDeviceContext.DeviceContext.MainForm as their parent or target, not this
    /// instance directly.
    /// </summary>
    public class FormM3311A : Form
    {
        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FormM3311A()
        {
            // The controls must exist before OnInitialize runs, because the device-initialized
            // handler it registers writes to menu items and status labels.
            InitializeComponent();
            OnInitialize();
        }
        /// <summary>
        /// Constructor for file comparing
        /// </summary>
        /// <param name="filecompare"></param>
        public FormM3311A(string filecompare)
        {
        }

        public MenuStrip _Menu;
        public System.Windows.Forms.ToolStrip _ToolBar;
        public System.Windows.Forms.StatusStrip _Status;
        public System.Windows.Forms.ToolStripStatusLabel _Status_Device;
        public System.Windows.Forms.ToolStripStatusLabel _Status_Information;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem windowsMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_CloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem settingMenu;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_SetupSystem;
        private System.Windows.Forms.ToolStripMenuItem dateTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem targetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem throughFaultRecorderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sequenceOfEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oscillographToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_OscTrigger;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_OscClear;
        private System.Windows.Forms.ToolStripMenuItem profileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_About;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Debug;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Pack;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Setpoints;
        private System.Windows.Forms.ToolStripButton Toolbar_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Toolbar_Metering;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton Toolbar_Phasors;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Empty in the designer; OnDeviceInitialized adds one drop-down item per protection
        /// function, each tagged with its function key.
        /// </summary>
        private ToolStripDropDownButton toobar_Setpoints;
        private ToolStripStatusLabel _Status_Version;
        private ToolStripMenuItem MenuItem_IOMap;
        private ToolStripMenuItem MenuItem_Saveas;
        private ToolStripMenuItem MenuItem_Simulation;
        private ToolStripMenuItem setupToolStripMenuItem2;
        private ToolStripMenuItem switchingMethodToolStripMenuItem;
        private ToolStripMenuItem activeProfileToolStripMenuItem;
        private ToolStripMenuItem copyProfileToolStripMenuItem;
        private ToolStripMenuItem retrieveToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem1;
        private ToolStripMenuItem MenuItem_SERClear;
        private ToolStripMenuItem MenuItem_AllSetpoints;
        private ToolStripMenuItem MenuItem_DSP;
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
        private ToolStripMenuItem iOTestToolStripMenuItem;
        private ToolStripMenuItem MenuItem_Counter;
        private ToolStripMenuItem MenuItem_Security;
        private ToolStripMenuItem changeCommAccessCodeToolStripMenuItem;
        private ToolStripMenuItem userAccessCodeToolStripMenuItem;
        /// <summary>
        /// Shows "File Mode" for a local data flow; otherwise OnCommunicationTimeoutStatusChanged
        /// switches it between "Connected" and a red "No Connection".
        /// </summary>
        public ToolStripStatusLabel _status_Connection;
        private ToolStripMenuItem communicationMenu;
        private ToolStripMenuItem MenuItem_Disconnect;
        private ToolStripMenuItem MenuItem_Terminal;
        private ToolStripMenuItem tDualSlopeToolStripMenuItem;
        private ToolStripMenuItem clearLEDToolStripMenuItem;
        private ToolStripMenuItem calibrationToolStripMenuItem1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItem_Open;
        private ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private ToolStripMenuItem MenuItem_FileCompare;
        private ToolStripMenuItem MenuItem_Print;
        private ToolStripMenuItem allSetpointsToolStripMenuItem;
        private ToolStripMenuItem iOMapToolStripMenuItem;
        private ToolStripMenuItem MenuItem_PrintPreview;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem MenuItem_PrintSetup;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem recoverToolStripMenuItem;
        private ToolStripMenuItem relayCommunictionToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem MenuItem_SetupEthernet;
        private ToolStripMenuItem MenuItem_ChangeCommAddress;
        /// <summary>
        /// Stored in the data set under the key STATUS_PROFILE when the device initializes, and
        /// hidden in file mode.
        /// </summary>
        private ToolStripStatusLabel _status_Profile;
        private ToolStripMenuItem oToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Hidden when the reported firmware sorts below "01.03.00", and also disabled when it
        /// sorts below "01.02.01".
        /// </summary>
        private ToolStripMenuItem menuItem_WindingDelaySetup;
        /// <summary>
        /// Virtual so a derived form can build a different setup. The device object must be
        /// assigned first, because the setpoint set is created from it and the initialized handler
        /// is attached to it. The handler is attached before any initialization can fire.
        /// </summary>
        protected virtual void OnInitialize()
        {
            //Create setpoints object.
            //
            DeviceDataSet.CDataSet.DataSet.Device = new CDevice();
            // Parses the embedded setpoint definition text into the set that the rest of the form
            // reads, for example the SYSTEM/FIRMWARE and SYSTEM/DNUMBER values.
            DeviceDataSet.CDataSet.DataSet.SetpointsSet = DeviceDataSet.CDataSet.DataSet.Device.CreateSetpointsSetFromString(M3311A.Resources.Resource.Setpoints_M3311A);

            // OnDeviceInitialized is not called directly anywhere in this form; it runs only when
            // the device raises this event.
            DeviceDataSet.CDataSet.DataSet.Device.OnDeviceInitialized += OnDeviceInitialized;

            // Remove TCM/CCM logic Tag setpoints.
            // 
            DeviceDataSet.CDataSet.DataSet.SetpointsSet.Remove("TCMCCM");
        }
        /// <summary>
        /// Runs once the device reports it is initialized, after the data flow and settings are in
        /// place. A local data flow counts as file mode: relay-communication menus are disabled and
        /// the version and profile labels are hidden. Any other data flow counts as a live
        /// connection: file-saving commands are hidden, and items are gated by firmware and access
        /// rights. The connection is then polled through the DEVICE read task. Both paths finish by
        /// filling the status bar and the Setpoints drop-down.
        /// </summary>
        protected void OnDeviceInitialized(DeviceDataSet.CDeviceBase sender, object id)
        {
  
            // Publishes the profile label through the shared data set, so code that only holds the
            // data set can update it.
            DeviceDataSet.CDataSet.DataSet["STATUS_PROFILE"] = _status_Profile;
            // CLocalDataFlow means the settings come from a file, not a relay, so commands that
            // talk to the relay are switched off.
            if (DeviceDataSet.CDataSet.DataSet.DataFlow is DeviceDataSet.CLocalDataFlow)
            {
                communicationMenu.Enabled = false;
                MenuItem_ReadFileFromRelay.Enabled = false;
                MenuItem_WriteFileToRelay.Enabled = false;
                MenuItem_Tools.Enabled = false;
                MenuItem_Open.Enabled = false;
                _Status_Version.Visible = false;
                _status_Profile.Visible = false;
                _status_Connection.Text = "File Mode";
            }
            else
            {
                // With a live relay there is no local file to close or save, so the File menu and
                // toolbar save entries are hidden, not just disabled.
                MenuItem_CloseAll.Visible = false;
                MenuItem_Save.Visible = false;
                MenuItem_Saveas.Visible = false;
                Toolbar_Save.Visible = false;
                // The else branch treats any non-local data flow as a CCommDataFlow. The terminal
                // is enabled only when its connection is a CModem, which matches the runtime check
                // in MenuItem_Terminal_Click.
                MenuItem_Terminal.Enabled = ((DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).Connection is Communication.CModem);

                // Only firmware >= 01.03.00 has winding delaying setup.
                //
                if (String.Compare(DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"], "01.03.00") < 0)
                {
                    // String.Compare orders these version strings character by character, so
                    // "01.02.05" sorts before "01.03.00" and the item is hidden. "01.10.00" sorts
                    // after it and the item stays visible.
                    menuItem_WindingDelaySetup.Visible = false;
                }

                // Without the right to change settings, writes to the relay and the commands that
                // trigger or clear stored records are disabled.
                if (!DeviceDataSet.CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
                {
                    MenuItem_WriteFileToRelay.Enabled = false;
                    MenuItem_OscClear.Enabled = false;
                    MenuItem_OscTrigger.Enabled = false;
                    MenuItem_TargetClear.Enabled = false;
                    MenuItem_TFClear.Enabled = false;
                    MenuItem_SERClear.Enabled = false;
                }
                // The whole Tools menu needs the advanced-settings right, because it holds
                // security codes, communication setup, firmware update and calibration commands.
                if (!DeviceDataSet.CDataSet.DataSet.Device.AccessControl.CanChangeAdvancedSetting)
                {
                    MenuItem_Tools.Enabled = false;
                }

                {
                    // A second, lower threshold: below "01.02.01" the item is both hidden and
                    // disabled, so its shortcut path is closed as well as its display.
                    if (String.Compare(DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"], "01.02.01") < 0)
                    {
                        menuItem_WindingDelaySetup.Visible = false;
                        menuItem_WindingDelaySetup.Enabled = false;
                    }
                }
                 (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).Protocol.OnCommunicationTimeoutStatusChanged += new EventHandler(OnCommunicationTimeoutStatusChanged);
                 (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).CommTask.AddReadTask("DEVICE", 0, 1, null, null);
                 (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).CommTask.SetTaskDelay("DEVICE", 40);
                 (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).CommTask.EnableTask("DEVICE", true);
            }
            
            // Any exception while reading device properties or settings keys is swallowed, so a
            // missing value leaves the designer text in place. The Setpoints drop-down below is
            // still filled.
            try
            {
                // ToolStrip text treats a single & as a mnemonic prefix, so each & is doubled to
                // display literally. For example, "A&B" becomes "A&&B" and shows as A&B.
                _Status_Information.Text = (DeviceDataSet.CDataSet.DataSet.Device.DeviceLabel.Replace("&", "&&"));
                // Yields text such as "M-3311A: 60Hz, 5A CT" from the device's nominal frequency
                // and CT current.
                _Status_Device.Text = "M-3311A" + ": " + DeviceDataSet.CDataSet.DataSet.Device.NominalFrequency.ToString() + "Hz, "
                    + DeviceDataSet.CDataSet.DataSet.Device.NominalCurrent.ToString() + "A CT";
                // DNUMBER and FIRMWARE are joined with no separator between them.
                _Status_Version.Text = "Firmware Version: " + DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] +
                    DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                FormProfile.ShowActiveProfile();
            }
            catch
            {
            }
            //
            //Add function to toolstrip
            //
            DeviceDataSet.CFunctions setpointFunctions = DeviceDataSet.CDataSet.DataSet.Device.Functions;
            // Builds one entry per protection function in collection order. For example, a
            // function named "87" with description "Differential" becomes "87: Differential". Its
            // Tag is the collection key, which FunctionMenuItem_Click later hands to
            // ShowFunctionDialog.
            for (int indx = 0; indx < setpointFunctions.Count; indx++)
            {
                DeviceDataSet.CFunction fun = setpointFunctions[indx];
                string desc = fun.Name + ": " + fun.Description;
                ToolStripItem item = toobar_Setpoints.DropDownItems.Add(desc);
                item.Tag = setpointFunctions.GetKey(indx);
                // A function the device marks as not enabled still appears in the list but cannot
                // be clicked.
                item.Enabled = fun.Enabled;
                item.Click += new EventHandler(FunctionMenuItem_Click);
            }
        }

        /// <summary>
        /// Shared by the generated Setpoints items and several Relay menu items; the sender's Tag
        /// string selects the dialog.
        /// </summary>
        private void FunctionMenuItem_Click(object sender, EventArgs e)
        {
            string functionName = ((ToolStripItem)sender).Tag as string;
            ShowFunctionDialog(functionName, DeviceDataSet.CDeviceContext.DeviceContext.MainForm);
        }

        /// <summary>
        /// Handles the Relay, Targets, Through Fault, Sequence of Events, Oscillograph and About
        /// items through the overridable ShowSystemDiaglog.
        /// </summary>
        private void SystemMenuItem_Click(object sender, EventArgs e)
        {
            string functionName = ((ToolStripItem)sender).Tag as string;
            ShowSystemDiaglog(functionName, DeviceDataSet.CDeviceContext.DeviceContext.MainForm);
        }
        /// <summary>
        /// Handles Monitor items, read/write file commands and the phasor toolbar button through
        /// DoMiscCommand.
        /// </summary>
        private void MiscMenuItem_Click(object sender, EventArgs e)
        {
            string functionName = ((ToolStripItem)sender).Tag as string;
            DoMiscCommand(functionName, DeviceDataSet.CDeviceContext.DeviceContext.MainForm);
        }
        /// <summary>
        /// Handles Tools items, File › Compare and the Debug items through ShowContextToolsDialog.
        /// </summary>
        private void MenuItem_Tools_Click(object sender, EventArgs e)
        {
            string functionName = ((ToolStripItem)sender).Tag as string;
            ShowContextToolsDialog(functionName, DeviceDataSet.CDeviceContext.DeviceContext.MainForm);
        }

        /// <summary>
        /// The protocol may raise this event from a non-UI thread, so the label update is queued to
        /// the status strip's thread with BeginInvoke. The sender carries the connection state as a
        /// boxed bool: true shows "Connected", false shows a red "No Connection". Any other sender
        /// type would make the cast throw.
        /// </summary>
        private void OnCommunicationTimeoutStatusChanged(object sender, EventArgs e)
        {
            _Status.BeginInvoke((MethodInvoker)delegate()
            {
                if ((bool)sender)
                {
                    _status_Connection.Text = "Connected";
                    _status_Connection.BackColor = System.Drawing.SystemColors.Control;
                }
                else
                {
                    _status_Connection.Text = "No Connection";
                    _status_Connection.BackColor = System.Drawing.Color.Red;
                }
                        
            });
        }


        /// <summary>
        /// Only the Primary item has Tag "P". The Secondary item and the Metering toolbar button
        /// have no Tag, so command is null and the secondary view opens.
        /// </summary>
        private void MenuItem_Metering_Click(object sender, EventArgs e)
        {
            string command = (sender as ToolStripItem).Tag as string;
            FormMetering.ShowForm(DeviceDataSet.CDeviceContext.DeviceContext.MainForm, (command == "P"));
        }

        /// <summary>
        /// Child forms close and the context returns to the main screen only when
        /// SaveChangedSetpointsToFile returns true. A false result keeps the session open as it
        /// was.
        /// </summary>
        private void MenuItem_CloseAll_Click(object sender, EventArgs e)
        {
            if (Utility.CSetpointsFile.SaveChangedSetpointsToFile())
            {
                DeviceDataSet.CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
                DeviceDataSet.CDeviceContext.DeviceContext.SwitchContextToMain();
                // Requests a collection after the child forms and context are released.
                GC.Collect();
            }
        }
        private void MenuItem_Save_Click(object sender, EventArgs e)
        {
            // Bound to both File › Save and the Save toolbar button.
            Utility.CSetpointsFile.SaveWithFileDialog();
        }
        private void MenuItem_Saveas_Click(object sender, EventArgs e)
        {
            Utility.CSetpointsFile.SaveAs();
        }
           

        /// <summary>
        /// Any answer except Yes leaves the connection and windows untouched. Once DataFlow is
        /// null, MenuItem_Exit_Click relies on its null check.
        /// </summary>
        private void DisconnectMenu_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(null, " Do you really want to disconnect?    ", "Communication",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The data flow that polls for the child forms is closed before them, and the
            // reference is cleared only after the context has switched back.
            DeviceDataSet.CDataSet.DataSet.DataFlow.Close();
            DeviceDataSet.CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            DeviceDataSet.CDeviceContext.DeviceContext.SwitchContextToMain();
            DeviceDataSet.CDataSet.DataSet.DataFlow = null;
            GC.Collect();
        }

        /// <summary>
        /// Function for toolStrip function setup.
        /// </summary>
        /// <param name="functionName"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static DialogResult ShowToolsDialog(string functionName, Form parent)
        {
            // Drops the dots from the version and parses what remains as an integer. For example,
            // "02.01.00" becomes "020100", then 20100, and the modulo keeps at most six digits. A
            // version without six digits or with other characters makes Int32.Parse throw, even
            // for tags that do not use the number.
            int Firmware = (int)(Int32.Parse(DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"].Replace(".", "")) % 1000000);
            switch (functionName)
            {
                // Chooses the extended access-code dialog when the COMACCESS setpoint group has an
                // EXTCODE entry.
                case "COMCODE":
                    if (!DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESS"].Contains("EXTCODE"))
                    {
                        FormCommAccess f = new FormCommAccess();
                        return f.ShowDialog(parent);
                    }
                    else
                    {
                        FormCommAccessExt f = new FormCommAccessExt();
                        return f.ShowDialog(parent);
                    }
                case "ACCESS":
                    // Same pattern for user access codes, keyed on an EXTPASSENAREAD entry in the
                    // ACCESS group.
                    if(!DeviceDataSet.CDataSet.DataSet.SetpointsSet["ACCESS"].Contains("EXTPASSENAREAD"))
                    {
                        FormAccessCode f = new FormAccessCode();
                        return f.ShowDialog(parent);
                    }
                    else
                    {
                        FormAccessCodeExt f = new FormAccessCodeExt();
                        return f.ShowDialog(parent);
                    }
                case "IOTest":
                    FormIOTest ft = new FormIOTest();
                    return ft.ShowDialog(parent);
                case "User":
                    FormUserInformation fu = new FormUserInformation();
                    return fu.ShowDialog(parent);
                case "COMM":
                    FormCommSetup fc = new FormCommSetup();
                    return fc.ShowDialog(parent);
                case "ETHERNET":
                    FormEthernetSetup fe = new FormEthernetSetup();
                    return fe.ShowDialog(parent);
                case "ADDRESS":
                    FormCommAddress fa = new FormCommAddress();
                    return fa.ShowDialog(parent);
                case "Status":
                    // Using the parsed number: "02.00.05" gives 20005, which opens the older
                    // counter form; "02.01.00" gives 20100, which opens FormCounterStatusSoft.
                    if(Firmware < 20100)
                    {
                        FormCounterStatus fs = new FormCounterStatus();
                        return fs.ShowDialog(parent);
                    }
                    else
                    {
                        FormCounterStatusSoft fs = new FormCounterStatusSoft();
                        return fs.ShowDialog(parent);
                    }
                case "VSP":
                    Utility.FormViewSetpoints fv = new Utility.FormViewSetpoints();
                    return fv.ShowDialog(parent);
                case "Pack":
                    Utility.FormPack fpa = new Utility.FormPack();
                    return fpa.ShowDialog(parent);
                case "DSP":
                    FormDSP fdsp = new FormDSP();
                    return fdsp.ShowDialog(parent);
                // The calibration, update, backup and recover commands run directly and fall
                // through to the None result.
                case "CALIBSAVE":
                    (new CCalibration()).SaveCalibrationData();
                    break;
                case "CALIBREST":
                    (new CCalibration()).RestoreCalibrationData();
                    break;
                case "UPDATE":
                    (new Utility.CFirmwareUpdate()).Run();
                    break;
                case "BACKUP":
                    (new CCalibration()).Backup();
                    break;
                case "RECOVER":
                    (new CCalibration()).Recover();
                    break;
                // The compare dialog's own result is discarded, so this case also returns None.
                case "COMPARE":
                    FormFileCompare ffc = new FormFileCompare();
                    ffc.ShowDialog(parent);
                    break;
                case "WINDINGDELAY":
                    FormWindingDelay fw = new FormWindingDelay();
                    return fw.ShowDialog(parent);
            }
            // Reached for an unrecognised or null Tag and for every command that breaks out of the
            // switch.
            return DialogResult.None;
        }

        /// <summary>
        /// Dispatches setup, record and view commands by Tag. Retrieve and clear commands run
        /// directly and return None; view and setup commands return the dialog result.
        /// </summary>
        /// <summary>
        /// The menus' function dialogs and Monitor commands; a relay built on this context may
        /// open its own.
        /// </summary>
        protected virtual DialogResult ShowFunctionDialog(string functionName, Form parent)
        {
            // Default behaviour forwards to the static ShowFunctionDiaglog table.
            return ShowFunctionDiaglog(functionName, parent);
        }

        /// <summary>
        /// The Tools dialogs and File › Compare; a relay built on this context may open its own.
        /// </summary>
        protected virtual DialogResult ShowContextToolsDialog(string functionName, Form parent)
        {
            // Default behaviour forwards to the static ShowToolsDialog table.
            return ShowToolsDialog(functionName, parent);
        }

        /// <summary>
        /// Overridable hook for Monitor and file commands; the default forwards to the static
        /// DoMisc.
        /// </summary>
        protected virtual void DoMiscCommand(string functionName, Form parent)
        {
            DoMisc(functionName, parent);
        }

        /// <summary>
        /// Matching is case-sensitive. "All" opens the settings view as a modal dialog, while "ALL"
        /// and "PREVIEWALL" only construct FormAllSettings for printing or preview. View, setup and
        /// retrieve-dialog cases return the dialog result. Retrieve, clear, trigger, reset and
        /// conversion commands run directly and return None.
        /// </summary>
        public virtual DialogResult ShowSystemDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "IO":
                    FormIOMap fiomap = new FormIOMap();
                    return fiomap.ShowDialog(parent);
                case "Setup":
                    FormSystemSetup fss = new FormSystemSetup();
                    return fss.ShowDialog(parent);
                case "Date":
                    FormSetupTime fst = new FormSetupTime();
                    return fst.ShowDialog(parent);
                case "Demand":
                    FormDemand fd = new FormDemand();
                    return fd.ShowDialog(parent);
                case "SERView":
                    FormSERView fsv = new FormSERView();
                    return fsv.ShowDialog(parent);
                // Sequence-of-events retrieval runs without a dialog, so the caller gets None even
                // when it succeeds.
                case "SERRetr":
                    (new CSequenceEvent()).Retrieve();
                    break;
                case "SERClear":
                    CSequenceEvent.ClearEvents();
                    break;
                case "TFRetrieve":
                    (new CThroughFault()).Retrieve();
                    break;
                case "TFView":
                    FormTFView ftfv = new FormTFView();
                    return ftfv.ShowDialog(parent);
                case "TFClear":
                    CThroughFault.Clear();
                    break;
                case "TFPRESET":
                    FormTFPreset ftfPreset = new FormTFPreset();
                    return ftfPreset.ShowDialog(parent);
                case "OSCRetr":
                    FormOscRetrieve for_ = new FormOscRetrieve();
                    return for_.ShowDialog(parent);
                // Trigger and clear are static calls on the oscillograph setup form; no window is
                // opened here.
                case "OSCTrigger":
                    FormOscSetup.OSCTrigger();
                    break;
                case "OSCClear":
                    FormOscSetup.OSCClear();
                    break;
                case "TRGView":
                    FormTarget ftp = new FormTarget();
                    return ftp.ShowDialog(parent);
                case "TGTClear":
                    FormTarget.ClearTargets();
                    break;
                case "TGTReset":
                    FormTarget.ResetTargetsLED();
                    break;
                case "All":
                    FormAllSettings falls = new FormAllSettings();
                    return falls.ShowDialog(parent);
                case "ALL":
                case "PREVIEWALL":
                    // The constructor receives true for "ALL" (print) and false for "PREVIEWALL"
                    // (preview). The instance is not kept, and no dialog is shown from here.
                    new FormAllSettings(functionName == "ALL");
                    break;
                case "About":
                    FormAbout fa = new FormAbout();
                    return fa.ShowDialog(parent);
                case "Setpoints":
                    FormSetupSetpoints f = new FormSetupSetpoints();
                    return f.ShowDialog(parent);
                // Conversion runs directly on a new CComtradeFile, so this path also returns None.
                case "OSCCOMTRADE":
                    (new CComtradeFile()).ConvertFromOsc();
                    break;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// The keys are the function identifiers used as Tags by the toolbar entries and Relay menu
        /// items, such as "87" or "OSCSetup". A key with no case falls to default and returns None
        /// without opening anything.
        /// </summary>
        static public DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "24":
                    FormF24 f24 = new FormF24();
                    return f24.ShowDialog(parent);
                case "27":
                    FormF27 f27 = new FormF27();
                    return f27.ShowDialog(parent);
                case "46":
                    FormF46 f46 = new FormF46();
                    return f46.ShowDialog(parent);
                case "49":
                    FormF49 f49 = new FormF49();
                    return f49.ShowDialog(parent);
                case "50":
                    FormF50 f50 = new FormF50();
                    return f50.ShowDialog(parent);
                case "50G":
                    FormF50G f50g = new FormF50G();
                    return f50g.ShowDialog(parent);
                case "50N":
                    FormF50N f50n = new FormF50N();
                    return f50n.ShowDialog(parent);
                case "50BF":
                    FormF50BF f50bf = new FormF50BF();
                    return f50bf.ShowDialog(parent);
                case "51":
                    FormF51 f51 = new FormF51();
                    return f51.ShowDialog(parent);
                case "51N":
                    FormF51N f51n = new FormF51N();
                    return f51n.ShowDialog(parent);
                case "51G":
                    FormF51G f51g = new FormF51G();
                    return f51g.ShowDialog(parent);
                case "59G":
                    FormF59G f59g = new FormF59G();
                    return f59g.ShowDialog(parent);
                case "81":
                    FormF81 f81 = new FormF81();
                    return f81.ShowDialog(parent);
                case "87":
                    FormF87 f87 = new FormF87();
                    return f87.ShowDialog(parent);
                case "87GD":
                    FormF87GD f87gd = new FormF87GD();
                    return f87gd.ShowDialog(parent);
                case "IPSlogic":
                    FormIPSLogic ips = new FormIPSLogic();
                    return ips.ShowDialog(parent);
                case "TCM":
                    FormTCM ftcm = new FormTCM();
                    return ftcm.ShowDialog(parent);
                case "TF":
                    FormTF ftf = new FormTF();
                    return ftf.ShowDialog(parent);
                case "BM":
                    FormBM fbm = new FormBM();
                    return fbm.ShowDialog(parent);
                case "SYSTEM":
                    FormSystemSetup fss = new FormSystemSetup();
                    return fss.ShowDialog(parent);
                case "SERSetup":
                    FormSERSetup fsers = new FormSERSetup();
                    return fsers.ShowDialog(parent);
                case "OSCSetup":
                    FormOscSetup fosc = new FormOscSetup();
                    return fosc.ShowDialog(parent);
                default:
                    break;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Each form here opens through its own static ShowForm with the given parent, not as a
        /// modal dialog here, so nothing is returned. READ and WRITE call the shared relay file
        /// transfer routines. An unknown key does nothing.
        /// </summary>
        public static void DoMisc(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "PHASE":
                    FormPhaseDiagram.ShowForm(parent);
                    break;
                case "PHASOR":
                    FormPhasorCompensation.ShowForm(parent);
                    break;
                case "METER2":
                    FormMetering2.ShowForm(parent);
                    break;
                case "READ":
                    CCommonFunctions.ReadFileFromRelay();
                    break;
                case "WRITE":
                    CCommonFunctions.WriteFileToRelay();
                    break;
                case "SIMULATION":
                    FormSimulation.ShowForm(parent);
                    break;
                case "STATUS":
                    FormStatus.ShowForm(parent);
                    break;
                case "87T":
                    FormF87TSlope.ShowForm(parent);
                    break;
            }
        }

        /// <summary>
        /// DataFlow can already be null after a Disconnect, hence the check. Communication is
        /// closed before the child forms, and the main form closes last.
        /// </summary>
        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            if (DeviceDataSet.CDataSet.DataSet.DataFlow != null) DeviceDataSet.CDataSet.DataSet.DataFlow.Close();
            DeviceDataSet.CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            DeviceDataSet.CDeviceContext.DeviceContext.MainForm.Close();
        }

        /// <summary>
        /// The menu Tag ("Switch", "Active" or "Copy") is handed to FormProfile through its own Tag
        /// before the modal dialog is shown.
        /// </summary>
        private void MenuItem_Profile_Click(object sender, EventArgs e)
        {
            string command = (sender as ToolStripItem).Tag as string;
            FormProfile fos = new FormProfile();
            fos.Tag = command;
            fos.ShowDialog(DeviceDataSet.CDeviceContext.DeviceContext.MainForm);
        }

        /// <summary>
        /// Repeats the type checks even though the item is only enabled for a CModem connection, so
        /// a click in any other state does nothing.
        /// </summary>
        private void MenuItem_Terminal_Click(object sender, EventArgs e)
        {
            if (DeviceDataSet.CDataSet.DataSet.DataFlow is DeviceDataSet.CCommDataFlow)
            {
                Communication.CModem cModem = (DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow).Connection as Communication.CModem;
                if (cModem != null)
                {
                    Utility.FormTerminal ft = new Utility.FormTerminal(cModem, false, "OK");
                    ft.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Starts another copy of this executable with "IPSCOM" and the chosen path as arguments.
        /// The quotes keep a path with spaces as one argument, so the file opens in its own process
        /// and the current session is unchanged. Any exception, including a failed launch, is
        /// swallowed.
        /// </summary>
        private void MenuItem_Open_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Setting files (*.ips)|*.ips|All files (*.*)|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(Application.ExecutablePath, "IPSCOM \"" + ofd.FileName + "\"");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the "IB" entry from this device's settings, keyed by the device ID as a string,
        /// and opens that file from the application folder through the shell. A missing or
        /// non-string entry leaves ibFileName null and nothing happens; other exceptions are
        /// swallowed.
        /// </summary>
        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            try
            {
                string ibFileName = DeviceDataSet.CDeviceControl.DeviceControl.GetDeviceSettings
                    (DeviceDataSet.CDataSet.DataSet.Device.DeviceID.ToString())["IB"] as string;
                if (ibFileName != null)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        (Application.StartupPath + "\\" + ibFileName) { UseShellExecute = true, Verb = "open" });
                }
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Shared by the Print and Print Preview submenu items and the hidden Page Setup item.
        /// </summary>
        private void MenuItem_Print_Click(object sender, EventArgs e)
        {
            string command = (sender as ToolStripItem).Tag as string;
            // The bool passed to each form selects printing (true) or preview (false); the form
            // object is not kept. The Print Preview parent item has no Tag, so a click on it
            // matches no case. All Setpoints goes through the context's own ShowSystemDiaglog.
            switch (command)
            {
                case "ALL":
                case "PREVIEWALL":
                    ShowSystemDiaglog(command, this);
                    break;
                case "IO":
                    // The form object is not kept after construction.
                    new FormIOMap(true);
                    break;
                case "PREVIEWIO":
                    new FormIOMap(false);
                    break;
                case "PAGE":
                    (new PageSetupDialog()).ShowDialog();
                    break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup: components is only disposed on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this method defines the command wiring. Each item's Tag is the exact
        /// string a dispatcher switches on, and the Click handler chosen decides which dispatcher
        /// receives it. Renaming a Tag or its case breaks the link silently, and the click then
        /// does nothing. The Windows menu is set as the MDI window list, and the Debug menu and its
        /// items are created hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormM3311A));
            this._Menu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Saveas = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_FileCompare = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tDualSlopeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.clearLEDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.throughFaultRecorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_TFClear = new System.Windows.Forms.ToolStripMenuItem();
            this.sequenceOfEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SERClear = new System.Windows.Forms.ToolStripMenuItem();
            this.oscillographToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OscTrigger = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OscClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.oToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SetupEthernet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ChangeCommAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.iOTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Counter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_WindingDelaySetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Debug = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Pack = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_DSP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setpoints = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Simulation = new System.Windows.Forms.ToolStripMenuItem();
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
            this.MenuItem_Open,
            this.MenuItem_Save,
            this.MenuItem_Saveas,
            this.MenuItem_FileCompare,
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
            // MenuItem_Open
            // 
            this.MenuItem_Open.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Open.Image")));
            this.MenuItem_Open.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Open.Name = "MenuItem_Open";
            this.MenuItem_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuItem_Open.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_Open.Text = "&Open";
            this.MenuItem_Open.Click += new System.EventHandler(this.MenuItem_Open_Click);
            // 
            // MenuItem_Save
            // 
            this.MenuItem_Save.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Save.Image")));
            this.MenuItem_Save.Name = "MenuItem_Save";
            this.MenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuItem_Save.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_Save.Text = "&Save";
            this.MenuItem_Save.Click += new System.EventHandler(this.MenuItem_Save_Click);
            // 
            // MenuItem_Saveas
            // 
            this.MenuItem_Saveas.Name = "MenuItem_Saveas";
            this.MenuItem_Saveas.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_Saveas.Text = "Save as";
            this.MenuItem_Saveas.Click += new System.EventHandler(this.MenuItem_Saveas_Click);
            // 
            // MenuItem_FileCompare
            // 
            this.MenuItem_FileCompare.Name = "MenuItem_FileCompare";
            this.MenuItem_FileCompare.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_FileCompare.Tag = "COMPARE";
            this.MenuItem_FileCompare.Text = "Compare";
            this.MenuItem_FileCompare.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_CloseAll
            // 
            this.MenuItem_CloseAll.Name = "MenuItem_CloseAll";
            this.MenuItem_CloseAll.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_CloseAll.Text = "&Close";
            this.MenuItem_CloseAll.Click += new System.EventHandler(this.MenuItem_CloseAll_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(137, 6);
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allSetpointsToolStripMenuItem,
            this.iOMapToolStripMenuItem});
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.Size = new System.Drawing.Size(140, 22);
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
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_Print_Click);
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
            this.MenuItem_PrintSetup.Size = new System.Drawing.Size(140, 22);
            this.MenuItem_PrintSetup.Tag = "PAGE";
            this.MenuItem_PrintSetup.Text = "Page Setup";
            this.MenuItem_PrintSetup.Visible = false;
            this.MenuItem_PrintSetup.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(137, 6);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(140, 22);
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
            this.MenuItem_Status,
            this.tDualSlopeToolStripMenuItem});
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
            this.MenuItem_Compensation.Text = "Phasor Diagram (87T)";
            this.MenuItem_Compensation.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // MenuItem_Status
            // 
            this.MenuItem_Status.Name = "MenuItem_Status";
            this.MenuItem_Status.Size = new System.Drawing.Size(214, 22);
            this.MenuItem_Status.Tag = "STATUS";
            this.MenuItem_Status.Text = "Pickup/Timeout Status";
            this.MenuItem_Status.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // tDualSlopeToolStripMenuItem
            // 
            this.tDualSlopeToolStripMenuItem.Name = "tDualSlopeToolStripMenuItem";
            this.tDualSlopeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.tDualSlopeToolStripMenuItem.Tag = "87T";
            this.tDualSlopeToolStripMenuItem.Text = "87T Dual Slope";
            this.tDualSlopeToolStripMenuItem.Click += new System.EventHandler(this.MiscMenuItem_Click);
            // 
            // settingMenu
            // 
            this.settingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.demandToolStripMenuItem1,
            this.targetToolStripMenuItem,
            this.throughFaultRecorderToolStripMenuItem,
            this.sequenceOfEventsToolStripMenuItem,
            this.oscillographToolStripMenuItem,
            this.profileToolStripMenuItem,
            this.toolStripSeparator4,
            this.MenuItem_WriteFileToRelay,
            this.MenuItem_ReadFileFromRelay});
            this.settingMenu.Name = "settingMenu";
            this.settingMenu.Size = new System.Drawing.Size(46, 20);
            this.settingMenu.Text = "&Relay";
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
            this.dateTimeToolStripMenuItem.Text = "Set Date && Time";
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
            this.clearLEDToolStripMenuItem});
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
            // clearLEDToolStripMenuItem
            // 
            this.clearLEDToolStripMenuItem.Name = "clearLEDToolStripMenuItem";
            this.clearLEDToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.clearLEDToolStripMenuItem.Tag = "TGTReset";
            this.clearLEDToolStripMenuItem.Text = "Reset LED";
            this.clearLEDToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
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
            // sequenceOfEventsToolStripMenuItem
            // 
            this.sequenceOfEventsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem2,
            this.retrieveToolStripMenuItem,
            this.viewToolStripMenuItem1,
            this.MenuItem_SERClear});
            this.sequenceOfEventsToolStripMenuItem.Name = "sequenceOfEventsToolStripMenuItem";
            this.sequenceOfEventsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sequenceOfEventsToolStripMenuItem.Text = "Sequence of Events";
            // 
            // setupToolStripMenuItem2
            // 
            this.setupToolStripMenuItem2.Name = "setupToolStripMenuItem2";
            this.setupToolStripMenuItem2.Size = new System.Drawing.Size(115, 22);
            this.setupToolStripMenuItem2.Tag = "SERSetup";
            this.setupToolStripMenuItem2.Text = "Setup";
            this.setupToolStripMenuItem2.Click += new System.EventHandler(this.FunctionMenuItem_Click);
            // 
            // retrieveToolStripMenuItem
            // 
            this.retrieveToolStripMenuItem.Name = "retrieveToolStripMenuItem";
            this.retrieveToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.retrieveToolStripMenuItem.Tag = "SERRetr";
            this.retrieveToolStripMenuItem.Text = "Retrieve";
            this.retrieveToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // viewToolStripMenuItem1
            // 
            this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
            this.viewToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.viewToolStripMenuItem1.Tag = "SERView";
            this.viewToolStripMenuItem1.Text = "View";
            this.viewToolStripMenuItem1.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_SERClear
            // 
            this.MenuItem_SERClear.Name = "MenuItem_SERClear";
            this.MenuItem_SERClear.Size = new System.Drawing.Size(115, 22);
            this.MenuItem_SERClear.Tag = "SERClear";
            this.MenuItem_SERClear.Text = "Clear";
            this.MenuItem_SERClear.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // oscillographToolStripMenuItem
            // 
            this.oscillographToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupToolStripMenuItem1,
            this.downloadToolStripMenuItem,
            this.MenuItem_OscTrigger,
            this.MenuItem_OscClear,
            this.toolStripSeparator6,
            this.oToolStripMenuItem});
            this.oscillographToolStripMenuItem.Name = "oscillographToolStripMenuItem";
            this.oscillographToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.oscillographToolStripMenuItem.Text = "Oscillograph";
            // 
            // setupToolStripMenuItem1
            // 
            this.setupToolStripMenuItem1.Name = "setupToolStripMenuItem1";
            this.setupToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.setupToolStripMenuItem1.Tag = "OSCSetup";
            this.setupToolStripMenuItem1.Text = "Setup";
            this.setupToolStripMenuItem1.Click += new System.EventHandler(this.FunctionMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.downloadToolStripMenuItem.Tag = "OSCRetr";
            this.downloadToolStripMenuItem.Text = "Retrieve";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_OscTrigger
            // 
            this.MenuItem_OscTrigger.Name = "MenuItem_OscTrigger";
            this.MenuItem_OscTrigger.Size = new System.Drawing.Size(157, 22);
            this.MenuItem_OscTrigger.Tag = "OSCTrigger";
            this.MenuItem_OscTrigger.Text = "Trigger";
            this.MenuItem_OscTrigger.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // MenuItem_OscClear
            // 
            this.MenuItem_OscClear.Name = "MenuItem_OscClear";
            this.MenuItem_OscClear.Size = new System.Drawing.Size(157, 22);
            this.MenuItem_OscClear.Tag = "OSCClear";
            this.MenuItem_OscClear.Text = "Clear";
            this.MenuItem_OscClear.Click += new System.EventHandler(this.SystemMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(154, 6);
            // 
            // oToolStripMenuItem
            // 
            this.oToolStripMenuItem.Name = "oToolStripMenuItem";
            this.oToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.oToolStripMenuItem.Tag = "OSCCOMTRADE";
            this.oToolStripMenuItem.Text = "Osc to ComTrade";
            this.oToolStripMenuItem.Click += new System.EventHandler(this.SystemMenuItem_Click);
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
            this.menuItem_WindingDelaySetup,
            this.toolStripSeparator5,
            this.firmwareUpdateToolStripMenuItem,
            this.calibrationToolStripMenuItem1});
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
            this.toolStripMenuItem4,
            this.MenuItem_SetupEthernet,
            this.MenuItem_ChangeCommAddress});
            this.relayCommunictionToolStripMenuItem.Name = "relayCommunictionToolStripMenuItem";
            this.relayCommunictionToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.relayCommunictionToolStripMenuItem.Text = "Relay Communication";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem4.Tag = "COMM";
            this.toolStripMenuItem4.Text = "Setup Comm Port";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_SetupEthernet
            // 
            this.MenuItem_SetupEthernet.Name = "MenuItem_SetupEthernet";
            this.MenuItem_SetupEthernet.Size = new System.Drawing.Size(228, 22);
            this.MenuItem_SetupEthernet.Tag = "ETHERNET";
            this.MenuItem_SetupEthernet.Text = "Setup Ethernet";
            this.MenuItem_SetupEthernet.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_ChangeCommAddress
            // 
            this.MenuItem_ChangeCommAddress.Name = "MenuItem_ChangeCommAddress";
            this.MenuItem_ChangeCommAddress.Size = new System.Drawing.Size(228, 22);
            this.MenuItem_ChangeCommAddress.Tag = "ADDRESS";
            this.MenuItem_ChangeCommAddress.Text = "Change Communication Address";
            this.MenuItem_ChangeCommAddress.Click += new System.EventHandler(this.MenuItem_Tools_Click);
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
            // menuItem_WindingDelaySetup
            // 
            this.menuItem_WindingDelaySetup.Name = "menuItem_WindingDelaySetup";
            this.menuItem_WindingDelaySetup.Size = new System.Drawing.Size(199, 22);
            this.menuItem_WindingDelaySetup.Tag = "WINDINGDELAY";
            this.menuItem_WindingDelaySetup.Text = "Winding Delay Setup";
            this.menuItem_WindingDelaySetup.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(196, 6);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.firmwareUpdateToolStripMenuItem.Tag = "UPDATE";
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // calibrationToolStripMenuItem1
            // 
            this.calibrationToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.recoverToolStripMenuItem});
            this.calibrationToolStripMenuItem1.Name = "calibrationToolStripMenuItem1";
            this.calibrationToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.calibrationToolStripMenuItem1.Text = "Calibration Data";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.saveToolStripMenuItem.Tag = "CALIBSAVE";
            this.saveToolStripMenuItem.Text = "Save to File";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.MenuItem_Tools_Click);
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
            this.MenuItem_Help,
            this.toolStripSeparator13,
            this.MenuItem_About});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "&Help";
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.MenuItem_Help.Size = new System.Drawing.Size(162, 22);
            this.MenuItem_Help.Text = "&Contents";
            this.MenuItem_Help.Click += new System.EventHandler(this.MenuItem_Help_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(159, 6);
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
            this.MenuItem_DSP,
            this.MenuItem_Setpoints,
            this.MenuItem_Simulation});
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
            this.MenuItem_Pack.Size = new System.Drawing.Size(253, 22);
            this.MenuItem_Pack.Tag = "Pack";
            this.MenuItem_Pack.Text = "Pack";
            this.MenuItem_Pack.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_DSP
            // 
            this.MenuItem_DSP.Enabled = false;
            this.MenuItem_DSP.Name = "MenuItem_DSP";
            this.MenuItem_DSP.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.MenuItem_DSP.Size = new System.Drawing.Size(253, 22);
            this.MenuItem_DSP.Tag = "DSP";
            this.MenuItem_DSP.Text = "DSP Command";
            this.MenuItem_DSP.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_Setpoints
            // 
            this.MenuItem_Setpoints.Enabled = false;
            this.MenuItem_Setpoints.Name = "MenuItem_Setpoints";
            this.MenuItem_Setpoints.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.MenuItem_Setpoints.Size = new System.Drawing.Size(253, 22);
            this.MenuItem_Setpoints.Tag = "VSP";
            this.MenuItem_Setpoints.Text = "Show Setpoints";
            this.MenuItem_Setpoints.Click += new System.EventHandler(this.MenuItem_Tools_Click);
            // 
            // MenuItem_Simulation
            // 
            this.MenuItem_Simulation.Enabled = false;
            this.MenuItem_Simulation.Name = "MenuItem_Simulation";
            this.MenuItem_Simulation.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Z)));
            this.MenuItem_Simulation.Size = new System.Drawing.Size(253, 22);
            this.MenuItem_Simulation.Tag = "SIMULATION";
            this.MenuItem_Simulation.Text = "Channel Simulation";
            this.MenuItem_Simulation.Click += new System.EventHandler(this.MiscMenuItem_Click);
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
            this.Toolbar_Save.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Save.Image")));
            this.Toolbar_Save.ImageTransparentColor = System.Drawing.Color.Black;
            this.Toolbar_Save.Name = "Toolbar_Save";
            this.Toolbar_Save.Size = new System.Drawing.Size(51, 22);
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
            this.Toolbar_Metering.Image = global::M3311A.Properties.Resources.Metering;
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
            this.Toolbar_Phasors.Image = global::M3311A.Properties.Resources.PhaseDiagram;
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
            this.toobar_Setpoints.Image = global::M3311A.Properties.Resources.Setpoints;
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
            this._Status_Information.Size = new System.Drawing.Size(357, 17);
            this._Status_Information.Spring = true;
            this._Status_Information.Text = "Ready";
            this._Status_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _Status_Device
            // 
            this._Status_Device.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this._Status_Device.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._Status_Device.Name = "_Status_Device";
            this._Status_Device.Size = new System.Drawing.Size(124, 22);
            this._Status_Device.Text = "M-3311A: 60 Hz, 5A CT";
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
            // FormM3311A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(653, 195);
            this.Controls.Add(this._Status);
            this.Controls.Add(this._ToolBar);
            this.Controls.Add(this._Menu);
            this.IsMdiContainer = true;
            this.Name = "FormM3311A";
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
        #endregion Windows Form Designer

        /// <summary>
        /// Arranges the child windows of the context's main form, which is also where the function
        /// and system dialogs are parented.
        /// </summary>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDataSet.CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Places the context main form's MDI children side by side in columns.
        /// </summary>
        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDataSet.CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Stacks the context main form's MDI children in rows across the full width.
        /// </summary>
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDataSet.CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceDataSet.CDeviceContext.DeviceContext.MainForm.LayoutMdi(MdiLayout.ArrangeIcons);
        }
    }
}
