/*
 * Builds a new, empty settings context for a chosen device type, and provides static helpers that
 * open settings files into the shared device context. On load, the unit-type combo is filled from
 * the "FILES" device collection and the index remembered under the FILE/NEW system setting is
 * reselected. Changing the selection enables or disables the frequency and CT options according to
 * the device's "DEVICES" entry. OK builds an "INIT" setpoint group from those options plus the
 * device's "SET" defaults and hands it to SwitchDeviceContext through a local data flow in "NEW"
 * mode. OpenFile routes by extension to LoadBinaryFile or LoadFile, and LoadFile first reconciles
 * the file's firmware with the supported versions through CheckFirmwareVerion.
 */
using System;
using System.Text;
using DeviceDataSet;
using Setpoint;
using BasicControls;
using System.Windows.Forms;

namespace Main
{
    public class FormFileNew : Form
    {
        #region Windlows Codes
        /// <summary>
        /// Nothing in this class assigns this container, so it stays null and Dispose's null check
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Button _Save;
        private Button _Cancel;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Its Value is stored as FREQ, 1 when true and 0 when false; the captions are set in
        /// InitializeComponent.
        /// </summary>
        private OptionControl option_Frequency;
        private Label label3;
        /// <summary>
        /// Its Value is stored as CT, 1 when true and 0 when false.
        /// </summary>
        private OptionControl option_CT;
        private CComboBoxWithCollection combo_UnitType;
        public FormFileNew()
        {
            InitializeComponent();
            // Set after InitializeComponent so the shared system font overrides the designer's
            // font.
            this.Font = CDeviceContext.SystemFont;
        }

        #endregion

        #region Public Methods
        private void FormFileNew_Load(object sender, System.EventArgs e)
        {
            try
            {
                // If the FILE group is missing, an empty one is added here, which is what lets
                // _Save_Click later write FILE/NEW without a null check. The default "0" selects
                // the first device; a non-numeric stored value makes int.Parse throw and the
                // dialog closes.
                int index = int.Parse((CDataSet.DataSet.SystemSettings["FILE"] ?? CDataSet.DataSet.SystemSettings.Add("FILE", new CStringCollection())).GetString("NEW", "0"));

                CCollectionBase devices = CDeviceControl.DeviceControl.Devices.GetCollection("FILES");
                for (int i = 0; i < devices.Count; i++)
                {
                    combo_UnitType.AddObject(devices.GetKey(i), devices[i]);
                }
                // A stale index falls back to the first entry, e.g. a stored "5" with 3 devices
                // selects index 0.
                combo_UnitType.SelectedIndex = (index < devices.Count) ? index: 0;
            }
            catch
            {
                // Any failure while reading settings or filling the combo closes the dialog
                // instead of showing it half-filled.
                this.Close();
            }
        }
        #endregion

        #region Public Methods
        private void combo_UnitType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                CCollectionBase device = (CCollectionBase)combo_UnitType.GetSelectedObject();

                // The ID is stored as a boxed int; any other type throws, and the empty catch
                // leaves both options in their previous enabled state.
                string id = ((int)device["ID"]).ToString();

                //checking the requirements of the fileds.
                CCollectionBase deviceInfo = (CCollectionBase)((CCollectionBase)CDeviceControl.DeviceControl.Devices["DEVICES"])[id];

                // A missing key counts as 1, so an option is disabled only when the device entry
                // explicitly holds 0; e.g. CT = 0 disables the CT option, while no CT key leaves
                // it enabled.
                option_CT.Enabled = ((deviceInfo["CT"] != null) ? (int)deviceInfo["CT"] : 1) != 0;

                option_Frequency.Enabled = ((deviceInfo["FREQ"] != null) ? (int)deviceInfo["FREQ"] : 1) != 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// DialogResult is set only after a successful context switch, so on refusal or on any
        /// swallowed exception the dialog stays open.
        /// </summary>
        private void _Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                CSetpointsSet settings = new CSetpointsSet();

                CSetpoints init = settings.Add("INIT", new CSetpoints());

                init.Add("FREQ", new CSetpoint()).Value = (this.option_Frequency.Value)? 1: 0;

                init.Add("CT", new CSetpoint()).Value = (this.option_CT.Value) ? 1 : 0;

                CCollectionBase selected_device = (CCollectionBase)combo_UnitType.GetSelectedObject();

                CCollectionBase selected_defaults = (CCollectionBase)selected_device.GetCollection("SET");

                // Devices without a "SET" group get only FREQ and CT; otherwise each default is
                // copied in order and must be an int.
                if (selected_defaults != null)
                {//adds fields
                    for (int i = 0; i < selected_defaults.Count; i++)
                    {
                        init.Add(selected_defaults.GetKey(i), new CSetpoint()).Value = (int)selected_defaults[i];
                    }
                }

                string device_id = ((int)selected_device["ID"]).ToString();

                // The firmware listed for the device is passed as both version arguments of
                // SwitchDeviceContext.
                string firmware_ver = (string)CDeviceControl.DeviceControl.Devices.GetCollection("DEVICES").GetCollection(device_id)["FIRMWARE"];

                CLocalDataFlow df = new CLocalDataFlow();
                // A null file name together with mode "NEW" gives a data flow with no backing
                // file.
                df.LocalFileName = null;
                df.LocalFileMode = "NEW";

                if (CDeviceControl.DeviceControl.SwitchDeviceContext(df, device_id, firmware_ver,firmware_ver,settings))
                {
                    CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + df.ConnectionName + ") ";

                    this.DialogResult = DialogResult.OK;

                    // Depends on the FILE group that FormFileNew_Load guarantees exists.
                    CDataSet.DataSet.SystemSettings["FILE"].Add("NEW", combo_UnitType.SelectedIndex.ToString());

                    CDataSet.DataSet.SystemSettings.SaveToDefault();
                }
                else
                {
                    // The data flow is closed when the switch is refused.
                    df.Close();
                }
            }
            catch
            {
            }
        }

        public static void OpenFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "Setting files (*.ips)|*.ips|Dat files (*.dat)|*.dat|All files (*.*)|*.*";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;

                // The test is a case-insensitive substring match on the whole path, so any path
                // containing ".dat" goes to the binary loader.
                if (fileName.ToLower().Contains(".dat"))
                {
                    LoadBinaryFile(fileName);
                    return;
                }

                LoadFile(fileName);
            }
        }
        /// <summary>
        /// Returns true only after a successful context switch. If CheckFirmwareVerion refuses
        /// (returns null), the method returns false without the generic error box, since
        /// CheckFirmwareVerion already showed its own message.
        /// </summary>
        public static bool LoadFile(string fileName)
        {
            CSetpointsSet settings = new CSetpointsSet();

            if (CArchive.LoadSetpointsSet(settings,fileName))
            {
                try
                {
                    // The "as" cast yields null when the value is not a string, and that null is
                    // then passed on to CheckFirmwareVerion.
                    string firmware = settings.Settings["SYSTEM"]["FIRMWARE"] as string;

                    string id = settings.ID;

                    // convertToLatest is false here, so the user is never asked about converting.
                    string version = CheckFirmwareVerion(id, firmware, false);

                    if (version == null)
                    {
                        return false;
                    }

                    CLocalDataFlow df = new CLocalDataFlow();
                    df.LocalFileName = fileName;

                    df.LocalFileMode = "XML";

                    // The new data flow becomes the global one before SwitchDeviceContext is
                    // called.
                    CDataSet.DataSet.DataFlow = df;

                    if (CDeviceControl.DeviceControl.SwitchDeviceContext(df, id, version, version, settings))
                    {
                        MessageBox.Show("The settings were successfully loaded. ", CDataSet.DataSet.Device.DeviceName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + df.ConnectionName + ") ";


                        return true;
                    }
                    else
                    {
                        df.Close();
                    }
                }
                catch
                { }
            }

            MessageBox.Show(" Not a supported setting file.   ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// The device ID is taken from the file itself; a null ID shows the error without trying a
        /// switch. The latest firmware is always used, and null is passed in place of a setpoint
        /// set.
        /// </summary>
        public static bool LoadBinaryFile(string fileName)
        {
            string id = CDATFile.GetDeviceID(fileName);

            if (id != null)
            {
                try
                {
                    string latest_firmware = CDeviceControl.DeviceControl.GetLatestFirmwareVersion(id);

                    CLocalDataFlow df = new CLocalDataFlow();

                    df.LocalFileName = fileName;

                    CDataSet.DataSet.DataFlow = df;

                    df.LocalFileMode = "DAT";

                    if (CDeviceControl.DeviceControl.SwitchDeviceContext(df, id, latest_firmware, latest_firmware, null))
                    {
                        MessageBox.Show("The dat file were successfully loaded and converted to the setting format. ", CDataSet.DataSet.Device.DeviceName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        CDeviceContext.DeviceContext.MainForm.Text = CDeviceContext.DeviceContext.MainFormTitle + " (" + df.ConnectionName + ") ";

                        return true;
                    }
                    else
                    {
                        df.Close();
                    }
                }
                catch
                { }
            }

            MessageBox.Show(" Not a supported setting file.   ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }
        /// <summary>
        /// Returns the firmware version under which to open a file, or null to refuse. The
        /// comparisons are string comparisons, not numeric ones; String.CompareTo is
        /// culture-sensitive, so "10" sorts before "9".
        /// </summary>
        private static string CheckFirmwareVerion(string deviceID, string version, bool convertToLatest)
        {
            try
            {
                string deviceName = (string)((CCollectionBase)CDeviceControl.DeviceControl.Devices["SETTING"])["NAME"];

                string dnumber = CDeviceControl.DeviceControl.GetDNumber(deviceID);

                string device_firmware_version = CDeviceControl.DeviceControl.GetLatestFirmwareVersion(deviceID);

                int compairResult = device_firmware_version.CompareTo(version);

                // The file's version is newer than the newest one supported.
                if (compairResult < 0)
                { // IPScom is lower version

                    //check version mask 

                    int version_length = (int)(CDeviceControl.DeviceControl.GetDeviceSettings(deviceID)["VERSIONMASKLEN"] ?? 0);

                    // Compares only the first version_length characters; e.g. latest "1.05", file
                    // "1.07", mask 3 compares "1.0" with "1.0", gets 0 and opens with "1.05". A
                    // length of 0 also yields 0, hence the explicit zero test below.
                    int versionCompairResult = String.Compare(device_firmware_version, 0, version, 0, version_length);



                    if (version_length == 0 || versionCompairResult < 0)
                    {

                        MessageBox.Show(deviceName + " cannot open the file that has a higher firmware version.   \n\n"
                                                + "The firmware version of the present device is " + dnumber + version + ".  \n"
                                                + "The latest firmware version supported by " + deviceName + " is " + dnumber + device_firmware_version + ".  \n",
                                                        "Firmware Version",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);

                        return null;
                    }

                    return device_firmware_version;
                }
                else if (compairResult > 0)
                { // IPScom is higher version

                    // This table, keyed by firmware version for this device, lists the older
                    // versions that are known.
                    CCollectionBase version_set = CDeviceControl.DeviceControl.Devices.GetCollection("FIRMWARE").GetCollection(deviceID);

                    string compatible_version = (string)version_set[version];

                    if (compatible_version == null)
                    {
                        // The prompt appears only when convertToLatest is true; LoadFile passes
                        // false.
                        if (convertToLatest)
                        {
                            DialogResult dr = MessageBox.Show("The firmware version of the device is " + dnumber + version + ".  \n"
                                                        + "The latest firmware version supported by " + deviceName + " is " + dnumber + device_firmware_version + ".  \n\n"
                                                        + "Do you want to convert this file to the latest firmwareware verison?    ",
                                                        "Firmware Version", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dr == DialogResult.Yes)
                            {
                                return device_firmware_version;
                            }

                        }

                        // Takes the first key, in collection order, that is not lower than the
                        // file's version. With keys "1.02" and "1.04" and version "1.03", "1.04"
                        // is chosen. The key itself is returned, not the value stored under it.
                        for (int i = 0; i < version_set.Count; i++)
                        {
                            string key = version_set.GetKey(i);

                            if ((string.Compare(version, key)) <= 0)
                            {
                                compatible_version = key;
                                break;
                            }
                        }
                        if (compatible_version != null)
                        {
                            return compatible_version;

                        }

                        // No key reaches the file's version, so the latest supported version is
                        // used.
                        return device_firmware_version;
                    }
                    else
                    {

                        if (convertToLatest)
                        {
                            DialogResult dr = MessageBox.Show("The firmware version of the device is " + version + " that is supported by IPSCom.  \n"
                                                        + "The latest firmware version supported by " + deviceName + " is " + device_firmware_version + ".  \n\n"
                                                        + "Do you want to use the latest verison to open it?    ",
                                                        "Firmware Version", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dr == DialogResult.Yes)
                            {
                                return device_firmware_version;
                            }
                        }

                        // A version listed in the table is returned unchanged, not mapped to its
                        // stored value.
                        return version;
                    }
                }
                else
                {
                    // Equal versions: the latest is the file's own version.
                    return device_firmware_version;
                }
            }
            catch
            { }
            // Any exception, such as a missing device entry, ends here with null, and LoadFile
            // then fails without any message.
            return null;
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// _Cancel closes the dialog through its DialogResult, while _Save has none, so OK closes
        /// the dialog only when _Save_Click sets DialogResult itself.
        /// </summary>
        private void InitializeComponent()
        {
            this._Save = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.combo_UnitType = new BasicControls.CComboBoxWithCollection();
            this.label3 = new System.Windows.Forms.Label();
            this.option_CT = new BasicControls.OptionControl();
            this.label2 = new System.Windows.Forms.Label();
            this.option_Frequency = new BasicControls.OptionControl();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Save
            // 
            this._Save.Location = new System.Drawing.Point(174, 120);
            this._Save.Name = "_Save";
            this._Save.Size = new System.Drawing.Size(84, 24);
            this._Save.TabIndex = 8;
            this._Save.Text = "&OK";
            this._Save.UseVisualStyleBackColor = true;
            this._Save.Click += new System.EventHandler(this._Save_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(265, 120);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(82, 24);
            this._Cancel.TabIndex = 7;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.combo_UnitType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.option_CT);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.option_Frequency);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(9, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 106);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System Type";
            // 
            // combo_UnitType
            // 
            this.combo_UnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_UnitType.ForeColor = System.Drawing.Color.Blue;
            this.combo_UnitType.FormattingEnabled = true;
            this.combo_UnitType.Location = new System.Drawing.Point(144, 23);
            this.combo_UnitType.Name = "combo_UnitType";
            this.combo_UnitType.Size = new System.Drawing.Size(152, 21);
            this.combo_UnitType.TabIndex = 0;
            this.combo_UnitType.SelectedIndexChanged += new System.EventHandler(this.combo_UnitType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "C.T. Secondary Rating: ";
            // 
            // option_CT
            // 
            this.option_CT.DisableCaption = "1 A";
            this.option_CT.EnableCaption = "5 A";
            this.option_CT.ForeColor = System.Drawing.Color.Navy;
            this.option_CT.Location = new System.Drawing.Point(148, 77);
            this.option_CT.Name = "option_CT";
            this.option_CT.Size = new System.Drawing.Size(148, 17);
            this.option_CT.TabIndex = 2;
            this.option_CT.Value = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nominal Frequency: ";
            // 
            // option_Frequency
            // 
            this.option_Frequency.DisableCaption = "50 Hz";
            this.option_Frequency.EnableCaption = "60 Hz";
            this.option_Frequency.ForeColor = System.Drawing.Color.Navy;
            this.option_Frequency.Location = new System.Drawing.Point(148, 56);
            this.option_Frequency.Name = "option_Frequency";
            this.option_Frequency.Size = new System.Drawing.Size(148, 18);
            this.option_Frequency.TabIndex = 1;
            this.option_Frequency.Value = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Unit Type: ";
            // 
            // FormFileNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(358, 150);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._Save);
            this.Controls.Add(this._Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFileNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New File";
            this.Load += new System.EventHandler(this.FormFileNew_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
