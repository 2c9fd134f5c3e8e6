/*
 * Builds the main MDI window for the relay utility and connects it to the shared device data. The
 * constructor installs a Device_Utility and its setpoint set in CDataSet.DataSet, merges extension
 * setpoint groups, and subscribes to device initialization. The status labels and menu access are
 * set later, when that event fires. Most menu items carry a string Tag and share one click
 * handler, which passes the Tag to ShowFunctionDiaglog to open a modal dialog or run a calibration
 * backup, recover or restart. Disconnect and Exit close all child forms through CDeviceContext
 * before closing the data flow or the main form.
 */
namespace M3311B
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Communication;
    using DeviceDataSet;
    using Setpoint;
    using Utility;

    public class FormIPSUtility : Form
    {
        private IContainer components;
        public MenuStrip _Menu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem MenuItem_Exit;
        private ToolStripMenuItem connectMenu;
        private ToolStripMenuItem MenuItem_Setup;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem MenuItem_Help;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem MenuItem_About;
        public ToolStrip _ToolBar;
        public StatusStrip _Status;
        public ToolStripStatusLabel _Status_Information;
        public ToolStripStatusLabel _Status_Device;
        private ToolStripStatusLabel _Status_Version;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem sToolStripMenuItem;
        private ToolStripMenuItem iOTestToolStripMenuItem;
        private ToolStripMenuItem MenuItem_Config;
        private ToolStripMenuItem systemTypeToolStripMenuItem;
        private ToolStripMenuItem activateFunctionsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem relayCommunictionToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem ethernetToolStripMenuItem;
        private ToolStripMenuItem communcationAddressToolStripMenuItem;
        private ToolStripMenuItem restartRelayToolStripMenuItem;
        private ToolStripMenuItem calibrationToolStripMenuItem;
        private ToolStripMenuItem extendedToolStripMenuItem;
        private ToolStripMenuItem calibrationDataToolStripMenuItem;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripMenuItem recoverToolStripMenuItem;

        public FormIPSUtility()
        {
            this.InitializeComponent();
            // The device must be assigned before the next line, which builds the setpoint set from
            // the embedded resource text through that device.
            DeviceDataSet.CDataSet.DataSet.Device = new Device_Utility();
            DeviceDataSet.CDataSet.DataSet.SetpointsSet = DeviceDataSet.CDataSet.DataSet.Device.CreateSetpointsSetFromString(M3311B.Resources.Resource.Setpoints_M3311B);
            // The labels and menu access are not set in the constructor; they wait for this event.
            CDataSet.DataSet.Device.OnDeviceInitialized += new DeviceEvent(this.OnDeviceInitialized);
            // The extension groups are merged only when COMACCESSEXT exists; each of its setpoints
            // is added into COMACCESS under the setpoint's own ID.
            if (DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESSEXT"] != null)
            {
                CSetpoints comaccess = DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESS"];
                foreach (CSetpoint setpoint in DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESSEXT"])
                    comaccess.Add(setpoint.ID, setpoint);
                // ACCESSEXT is merged into ACCESS only when the VER setpoint of the current domain
                // is 208 or more; for example, a VER of 207 leaves ACCESS unchanged.
                if (CDeviceControl.DeviceControl.SetpointsSet[CDeviceControl.DeviceControl.DomainName]["VER"].Value >= 208)
                {
                    CSetpoints access = CDataSet.DataSet.SetpointsSet["ACCESS"];
                    foreach (CSetpoint setpoint in CDataSet.DataSet.SetpointsSet["ACCESSEXT"])
                        access.Add(setpoint.ID, setpoint);
                }
            }
        }

        /// <summary>
        /// Runs when the device reports it is initialized. An exception can leave the labels half
        /// updated; the settings menus are then disabled, as the access check was not reached.
        /// </summary>
        public void OnDeviceInitialized(CDeviceBase sender, object id)
        {
            try
            {
                _Status_Device.Text =
                    "M-3311A: " + CDataSet.DataSet.Device.NominalFrequency.ToString() +
                    "Hz, " + CDataSet.DataSet.Device.NominalCurrent.ToString() + "A CT";
                _Status_Version.Text = "Firmware Version: " +
                    DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] +
                    DeviceDataSet.CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"];
                // The Config and Setup menus are turned off together when access control denies
                // setting changes, and nothing in this form enables them again.
                if (!CDataSet.DataSet.Device.AccessControl.CanChangeSettings)
                {
                    this.MenuItem_Config.Enabled = false;
                    this.MenuItem_Setup.Enabled = false;
                }
            }
            catch
            {
                this.MenuItem_Config.Enabled = false;
                this.MenuItem_Setup.Enabled = false;
            }
        }

        /// <summary>
        /// The clicked item's Tag selects the function, and every item wired to this handler
        /// carries a string Tag.
        /// </summary>
        private void MenuItemSetup_Click(object sender, EventArgs e)
        {
            FormIPSUtility.ShowFunctionDiaglog((string)((ToolStripItem)sender).Tag, CDeviceContext.DeviceContext.MainForm);
        }

        /// <summary>
        /// Dialog cases return the modal result of ShowDialog on parent. BACKUP, RECOVER and
        /// Restart act directly and return DialogResult.None. Any unmatched name, such as User or
        /// COMM, does nothing and also returns None.
        /// </summary>
        public static DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "System":
                    return new FormSystemType().ShowDialog(parent);
                case "Calib":
                    return new FormCalibration().ShowDialog(parent);
                case "EIO":
                    return new FormExtendedIO().ShowDialog(parent);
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
                    // The restart runs only on a Yes answer.
                    if (Utility.CMessages.ShowQuestionYesNo("Do you really want to restart the relay? ", "Restart") == System.Windows.Forms.DialogResult.Yes)
                        new CResetUnit().Reset(30, true);
                    break;

            }
            return System.Windows.Forms.DialogResult.None;
        }

        private void connectMenu_Click(object sender, EventArgs e)
        {
            // Any answer but Yes leaves the connection open.
            if (MessageBox.Show(null," Do you really want to disconnect?    ", "Communication", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Child forms close before the data flow, so no open form remains attached to it when
            // the context switches back to the main form.
            CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            CDataSet.DataSet.DataFlow.Close();
            CDeviceContext.DeviceContext.SwitchContextToMain();
        }

        private void MenuItem_ResetUnit_Click(object sender, EventArgs e)
        {
        }

        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up as M3311B.PDF in the startup folder and opened by the
                // shell's default handler. Any failure, such as a missing file, is caught and
                // nothing is shown.
                Process.Start(new ProcessStartInfo(Application.StartupPath + "\\M3311B.PDF") { UseShellExecute = true, Verb = "open" });
               
            }
            catch {}
        }

        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            // Child forms are closed before the main form held by CDeviceContext.
            CDeviceContext.DeviceContext.CloseAllChildFormsInMainForm();
            CDeviceContext.DeviceContext.MainForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are disposed only on an explicit dispose, not from
            // the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items that open functions keep their function name in Tag and share MenuItemSetup_Click.
        /// The Setup menu and the toolbar start hidden, and the form is an MDI container, so child
        /// forms open inside it. Layout stays suspended while the items are added and is resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIPSUtility));
            this._Menu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.connectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setup = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relayCommunictionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.communcationAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ethernetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iOTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.restartRelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this._ToolBar = new System.Windows.Forms.ToolStrip();
            this._Status = new System.Windows.Forms.StatusStrip();
            this._Status_Information = new System.Windows.Forms.ToolStripStatusLabel();
            this._Status_Device = new System.Windows.Forms.ToolStripStatusLabel();
            this._Status_Version = new System.Windows.Forms.ToolStripStatusLabel();
            this._Menu.SuspendLayout();
            this._Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Menu
            // 
            this._Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.connectMenu,
            this.MenuItem_Config,
            this.MenuItem_Setup,
            this.helpMenu});
            this._Menu.Location = new System.Drawing.Point(0, 0);
            this._Menu.Name = "_Menu";
            this._Menu.Size = new System.Drawing.Size(662, 24);
            this._Menu.TabIndex = 5;
            this._Menu.Text = "MenuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Exit});
            this.fileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(35, 20);
            this.fileMenu.Text = "&File";
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(92, 22);
            this.MenuItem_Exit.Text = "E&xit";
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Exit_Click);
            // 
            // connectMenu
            // 
            this.connectMenu.Name = "connectMenu";
            this.connectMenu.Size = new System.Drawing.Size(71, 20);
            this.connectMenu.Text = "&Disconnect";
            this.connectMenu.Click += new System.EventHandler(this.connectMenu_Click);
            // 
            // MenuItem_Config
            // 
            this.MenuItem_Config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extendedToolStripMenuItem,
            this.activateFunctionsToolStripMenuItem,
            this.systemTypeToolStripMenuItem,
            this.calibrationToolStripMenuItem,
            this.calibrationDataToolStripMenuItem});
            this.MenuItem_Config.Name = "MenuItem_Config";
            this.MenuItem_Config.Size = new System.Drawing.Size(50, 20);
            this.MenuItem_Config.Text = "Config";
            // 
            // extendedToolStripMenuItem
            // 
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            this.extendedToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.extendedToolStripMenuItem.Tag = "EIO";
            this.extendedToolStripMenuItem.Text = "Expanded I/O";
            this.extendedToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // activateFunctionsToolStripMenuItem
            // 
            this.activateFunctionsToolStripMenuItem.Name = "activateFunctionsToolStripMenuItem";
            this.activateFunctionsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.activateFunctionsToolStripMenuItem.Tag = "Purchase";
            this.activateFunctionsToolStripMenuItem.Text = "Purchased Functions";
            this.activateFunctionsToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // systemTypeToolStripMenuItem
            // 
            this.systemTypeToolStripMenuItem.Name = "systemTypeToolStripMenuItem";
            this.systemTypeToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.systemTypeToolStripMenuItem.Tag = "System";
            this.systemTypeToolStripMenuItem.Text = "System Config";
            this.systemTypeToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            this.calibrationToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.calibrationToolStripMenuItem.Tag = "Calib";
            this.calibrationToolStripMenuItem.Text = "Calibration";
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // calibrationDataToolStripMenuItem
            // 
            this.calibrationDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupToolStripMenuItem,
            this.recoverToolStripMenuItem});
            this.calibrationDataToolStripMenuItem.Name = "calibrationDataToolStripMenuItem";
            this.calibrationDataToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.calibrationDataToolStripMenuItem.Text = "Calibration Data";
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.backupToolStripMenuItem.Tag = "BACKUP";
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // recoverToolStripMenuItem
            // 
            this.recoverToolStripMenuItem.Name = "recoverToolStripMenuItem";
            this.recoverToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.recoverToolStripMenuItem.Tag = "RECOVER";
            this.recoverToolStripMenuItem.Text = "Recover";
            this.recoverToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // MenuItem_Setup
            // 
            this.MenuItem_Setup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.relayCommunictionToolStripMenuItem,
            this.sToolStripMenuItem,
            this.iOTestToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.restartRelayToolStripMenuItem});
            this.MenuItem_Setup.Name = "MenuItem_Setup";
            this.MenuItem_Setup.Size = new System.Drawing.Size(47, 20);
            this.MenuItem_Setup.Text = "&Setup";
            this.MenuItem_Setup.Visible = false;
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.systemToolStripMenuItem.Tag = "User";
            this.systemToolStripMenuItem.Text = "User Information";
            this.systemToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // relayCommunictionToolStripMenuItem
            // 
            this.relayCommunictionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.communcationAddressToolStripMenuItem,
            this.toolStripMenuItem4,
            this.ethernetToolStripMenuItem});
            this.relayCommunictionToolStripMenuItem.Name = "relayCommunictionToolStripMenuItem";
            this.relayCommunictionToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.relayCommunictionToolStripMenuItem.Text = "Relay Communiction";
            // 
            // communcationAddressToolStripMenuItem
            // 
            this.communcationAddressToolStripMenuItem.Name = "communcationAddressToolStripMenuItem";
            this.communcationAddressToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.communcationAddressToolStripMenuItem.Tag = "ADDRESS";
            this.communcationAddressToolStripMenuItem.Text = "Communcation Address";
            this.communcationAddressToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItem4.Tag = "COMM";
            this.toolStripMenuItem4.Text = "Comm Port";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // ethernetToolStripMenuItem
            // 
            this.ethernetToolStripMenuItem.Name = "ethernetToolStripMenuItem";
            this.ethernetToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.ethernetToolStripMenuItem.Tag = "ETHERNET";
            this.ethernetToolStripMenuItem.Text = "Ethernet";
            this.ethernetToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // sToolStripMenuItem
            // 
            this.sToolStripMenuItem.Name = "sToolStripMenuItem";
            this.sToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.sToolStripMenuItem.Tag = "Clock";
            this.sToolStripMenuItem.Text = "Relay Clock";
            this.sToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // iOTestToolStripMenuItem
            // 
            this.iOTestToolStripMenuItem.Name = "iOTestToolStripMenuItem";
            this.iOTestToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.iOTestToolStripMenuItem.Tag = "IOTest";
            this.iOTestToolStripMenuItem.Text = "IO Test";
            this.iOTestToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItem1.Tag = "Status";
            this.toolStripMenuItem1.Text = "Counters and Error Codes";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(196, 6);
            // 
            // restartRelayToolStripMenuItem
            // 
            this.restartRelayToolStripMenuItem.Name = "restartRelayToolStripMenuItem";
            this.restartRelayToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.restartRelayToolStripMenuItem.Tag = "Restart";
            this.restartRelayToolStripMenuItem.Text = "Restart Relay";
            this.restartRelayToolStripMenuItem.Click += new System.EventHandler(this.MenuItemSetup_Click);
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
            this.MenuItem_Help.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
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
            this.MenuItem_About.Click += new System.EventHandler(this.MenuItemSetup_Click);
            // 
            // _ToolBar
            // 
            this._ToolBar.Location = new System.Drawing.Point(0, 24);
            this._ToolBar.Name = "_ToolBar";
            this._ToolBar.Size = new System.Drawing.Size(662, 25);
            this._ToolBar.TabIndex = 7;
            this._ToolBar.Text = "ToolStrip";
            this._ToolBar.Visible = false;
            // 
            // _Status
            // 
            this._Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._Status_Information,
            this._Status_Device,
            this._Status_Version});
            this._Status.Location = new System.Drawing.Point(0, 245);
            this._Status.Name = "_Status";
            this._Status.Size = new System.Drawing.Size(662, 22);
            this._Status.TabIndex = 9;
            this._Status.Text = "StatusStrip";
            // 
            // _Status_Information
            // 
            this._Status_Information.Name = "_Status_Information";
            this._Status_Information.Size = new System.Drawing.Size(470, 17);
            this._Status_Information.Spring = true;
            this._Status_Information.Text = "Ready";
            this._Status_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _Status_Device
            // 
            this._Status_Device.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this._Status_Device.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._Status_Device.Name = "_Status_Device";
            this._Status_Device.Size = new System.Drawing.Size(124, 22);
            this._Status_Device.Text = "M-3311A: 60 Hz, 5A CT";
            // 
            // _Status_Version
            // 
            this._Status_Version.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this._Status_Version.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._Status_Version.Margin = new System.Windows.Forms.Padding(0, 1, 0, -1);
            this._Status_Version.Name = "_Status_Version";
            this._Status_Version.Size = new System.Drawing.Size(53, 22);
            this._Status_Version.Text = "Version: ";
            // 
            // FormIPSUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(662, 267);
            this.Controls.Add(this._Status);
            this.Controls.Add(this._ToolBar);
            this.Controls.Add(this._Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this._Menu;
            this.Name = "FormIPSUtility";
            this.Text = "IPSUtility";
            this._Menu.ResumeLayout(false);
            this._Menu.PerformLayout();
            this._Status.ResumeLayout(false);
            this._Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
