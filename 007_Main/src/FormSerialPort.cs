/*
 * Shows a modal dialog for choosing a serial port, its line settings, a protocol, a device address
 * and an access code, and connects to the device with them. The dialog's load handler restores the
 * controls from the ten-field semicolon string under the "COMM"/"LAST" system setting. The Connect
 * button opens a CSerialPort, binds a protocol and a CCommDataFlow to it, and passes both to the
 * base Connect. On success, SaveSettings writes the controls back into that string in the same
 * field order. _Connect_Click_AlvoliaSuite does the same from an argument array without showing
 * the dialog.
 */
namespace Main
{
    using Setpoint;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports; 
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    using DeviceDataSet;
    using Communication;
    using BasicControls;

    public class FormSerialPort : FormConnectionbase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox _combo_Stop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _combo_Parity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _combo_Baud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox _combo_Port;
        private System.Windows.Forms.Label label3;
        private Button _Connect;
        private Button _Cancel;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox _combo_Protocol;
        private ExUpDown _num_Address;
        private Label label2;
        private Label label16;
        private ComboBox _combo_Data;
        private Label label7;
        private CheckBox check_EchoCancel;
        private Label label8;
        private CheckBox checkSaveAccessCode;
        private TextBox edit_AccessCode;
        private ToolTip toolTip1;

        /// <summary>
        /// Punctuation accepted in the access-code box besides letters, digits, whitespace and
        /// control keys; because ';' is among them, a stored code can contain the field separator.
        /// </summary>
        char[] spChar = new char[] { '!', '@', '#', '$', '%', '&', '*', '(', ')', '+', '_', '.', ':', '-', '<', '>', '?', '/', ';', '\'' };

        private const int Register_DeviceID = 0;

        public FormSerialPort()
            : base()
        {
            InitializeComponent();
            Font = CDeviceContext.SystemFont;
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();

            // When no ports are reported, COM1 to COM255 are listed instead, so the list is never
            // empty and a stored port index can still be restored.
            if (portNames.Length != 0)
                _combo_Port.Items.AddRange(portNames);
            else
            {
                for (int i = 1; i < 256; i++)
                    _combo_Port.Items.Add("COM" + i.ToString());
            }
            SetProtocols(_combo_Protocol);
        }

        private void FormSerialPort_Load(object sender, EventArgs e)
        {
            try
            {
               
                // The "COMM" collection is created if it is missing. Fields: 0 access code, 1
                // address, 2 protocol, 3 port, 4 baud, 5 data bits, 6 parity, 7 stop bits (all
                // combo indexes), 8 echo flag, 9 save flag.
                string[] Setting =
                    (((CCollection<CStringCollection>)DeviceDataSet.CDataSet.DataSet.SystemSettings
                        )["COMM"] ??
                     ((CCollection<CStringCollection>)DeviceDataSet.CDataSet.DataSet.SystemSettings
                        ).Add("COMM", new CStringCollection())
                    ).GetString("LAST", "0;1;0;0;3;1;0;0;0;0").Split(';');
                // The access code may itself hold ';', so the other nine fields are the last nine.
                if (Setting.Length > 10)
                {
                    // For "a;b;5;1;0;3;1;0;0;0;1" (11 fields), "a;b" is rejoined as the code, the
                    // last nine fields move to indexes 1 to 9, and the array is cut to 10.
                    // Array.Copy handles the overlap within the same array.
                    string code = string.Join(";", Setting, 0, Setting.Length - 9);
                    Array.Copy(Setting, Setting.Length - 9, Setting, 1, 9);
                    Array.Resize(ref Setting, 10);
                    Setting[0] = code;
                }

                edit_AccessCode.Text = Setting[0];
                _num_Address.Value = decimal.Parse(Setting[1]);
                _combo_Protocol.SelectedIndex = int.Parse(Setting[2]);
                _combo_Baud.SelectedIndex = int.Parse(Setting[4]);
                _combo_Data.SelectedIndex = int.Parse(Setting[5]);
                _combo_Parity.SelectedIndex = int.Parse(Setting[6]);
                _combo_Stop.SelectedIndex = int.Parse(Setting[7]);
                check_EchoCancel.Checked = (int.Parse(Setting[8]) != 0);
                checkSaveAccessCode.Checked = (int.Parse(Setting[9]) != 0);


                // The port index is set last and falls back to 0 when the list has shrunk; with a
                // saved 5 and three ports, the first port is chosen. A negative index throws and
                // goes to the catch.
                int n = int.Parse(Setting[3]);
                if (n >= _combo_Port.Items.Count)
                    _combo_Port.SelectedIndex = 0;
                else
                    _combo_Port.SelectedIndex = n;
            }
            catch
            {
                // Any parse failure or out-of-range index resets the controls to defaults (9600
                // baud, 8 data bits) and overwrites the stored string. The access-code text keeps
                // whatever was already set.
                _num_Address.Value = 1;
                _combo_Protocol.SelectedIndex = 0;
                _combo_Port.SelectedIndex = 0;
                _combo_Baud.SelectedIndex = 3;
                _combo_Data.SelectedIndex = 1;
                _combo_Parity.SelectedIndex = 0;
                _combo_Stop.SelectedIndex = 0;
                check_EchoCancel.Checked = false;
                checkSaveAccessCode.Checked = false;
                ((CCollection<CStringCollection>
                    )DeviceDataSet.CDataSet.DataSet.SystemSettings
                    )["COMM"]["LAST"] = "0;1;0;0;3;1;0;0;0;0";
            }
        }

        private void _Connect_Click(object sender, EventArgs e)
        {
            CSerialPort pPort = new CSerialPort(check_EchoCancel.Checked);

            // Disabled during the attempt and enabled again on every failure path.
            _Connect.Enabled = false;
            // The port is opened by its Win32 device path (\\.\COMn) as ASCII bytes. The stop
            // index 0 or 1 becomes 1 or 2 stop bits, and the parity index follows the NONE, EVEN,
            // ODD item order.
            if (!pPort.Open(Encoding.ASCII.GetBytes(
                @"\\.\" + _combo_Port.Text),
                int.Parse((_combo_Baud.Text.Length == 0) ? "9600" : _combo_Baud.Text),
                int.Parse((_combo_Data.Text.Length == 0) ? "8" : _combo_Data.Text),
                _combo_Stop.SelectedIndex + 1,
                _combo_Parity.SelectedIndex))
            {
                MessageBox.Show(null,
                    " Cannot open Comm Port. Please try it again. ",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                _Connect.Enabled = true;
                return; 
            }
            pPort.SetReadTimeOut(300, 200, 4000);
            pPort.SetWriteTimeOut(200, 2000);

            CProtocol pProtocol = CreateProtocol(_combo_Protocol.Text);
            pProtocol.BindConnection(pPort);
            pProtocol.SetAddress((int)_num_Address.Value);

            // Protocol and Connection are assigned before OnInitialize receives the data set.
            CCommDataFlow pDataFlow = new CCommDataFlow();
            pDataFlow.Protocol = pProtocol;
            pDataFlow.Connection = pPort;
            pDataFlow.OnInitialize(CDataSet.DataSet);

            string strPassword = (edit_AccessCode.Text.Length == 0 ? "" : edit_AccessCode.Text);

            // A successful connection saves the settings and sets DialogResult to OK, which closes
            // the modal dialog. Otherwise the data flow is closed and the button re-enabled so the
            // user can retry.
            if (Connect(pDataFlow, strPassword))
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
            else
            {
                pDataFlow.Close();
                _Connect.Enabled = true;
            }
        }

        public void _Connect_Click_AlvoliaSuite(string[] args)
        {
            // The arguments are indexed by E_parameters. The ?? fallbacks only replace null
            // entries, not empty strings, and Convert.ToInt16 turns a null entry into 0.
            CSerialPort pPort = new CSerialPort(Convert.ToBoolean(args[(int)E_parameters.Echo_Cancel]));

            if (!pPort.Open(Encoding.ASCII.GetBytes(
                @"\\.\" + args[(int)E_parameters.Port]),
                int.Parse(args[(int)E_parameters.BaudeRate] ?? "9600"),
                int.Parse(args[(int)E_parameters.Datalength] ?? "8"),
                Convert.ToInt16(args[(int)E_parameters.StopBit]) + 1,
                Convert.ToInt16(args[(int)E_parameters.Parity])))
            {
                // Unlike the button handler, an open failure shows no message.
                _Connect.Enabled = true;
                return;
            }
            pPort.SetReadTimeOut(300, 200, 4000);
            pPort.SetWriteTimeOut(200, 2000);

            CProtocol pProtocol = CreateProtocol(args[(int)E_parameters.Protocol]);
            pProtocol.BindConnection(pPort);
            pProtocol.SetAddress(Convert.ToInt16(args[(int)E_parameters.Device_addr]));

            CCommDataFlow pDataFlow = new CCommDataFlow();
            pDataFlow.Protocol = pProtocol;
            pDataFlow.Connection = pPort;
            pDataFlow.OnInitialize(CDataSet.DataSet);

            // The access code is sent only when the AssScrFlag argument is non-zero.
            string strPassword = (Convert.ToInt16(args[(int)E_parameters.AssScrFlag]) == 0 ? "" : args[(int)E_parameters.AccessCode]);

            if (Connect(pDataFlow, strPassword))
            {
                // SaveSettings stores the dialog's control values: the dialog was never shown, so
                // its settings are loaded and these arguments put in them first.
                FormSerialPort_Load(this, EventArgs.Empty);
                // With DropDownList style, setting Text selects the item whose text matches.
                _combo_Port.Text = args[(int)E_parameters.Port];
                _combo_Baud.Text = args[(int)E_parameters.BaudeRate];
                _combo_Data.Text = args[(int)E_parameters.Datalength];
                _combo_Parity.SelectedIndex = Convert.ToInt16(args[(int)E_parameters.Parity]);
                _combo_Stop.SelectedIndex = Convert.ToInt16(args[(int)E_parameters.StopBit]);
                check_EchoCancel.Checked = Convert.ToBoolean(args[(int)E_parameters.Echo_Cancel]);
                _combo_Protocol.Text = args[(int)E_parameters.Protocol];
                _num_Address.Value = Convert.ToInt16(args[(int)E_parameters.Device_addr]);
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
            else
            {
                pDataFlow.Close();
                _Connect.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the fields in the order the load handler reads them. The code is stored only when
        /// Save is checked, and the field is left empty otherwise. For example, address 5, MODBUS,
        /// port index 2, 9600, 8, NONE, one stop bit, echo off and save off give
        /// ";5;1;2;3;1;0;0;0;0". The settings are written and SaveToDefault is called only when the
        /// string changed. Any exception is swallowed.
        /// </summary>
        protected override void SaveSettings()
        {
            try
            {
                string newSetting = ((checkSaveAccessCode.Checked) ? edit_AccessCode.Text : "" ) + ";" +
                    _num_Address.Value.ToString() + ";" +
                    _combo_Protocol.SelectedIndex.ToString() + ";" +
                    _combo_Port.SelectedIndex.ToString() + ";" +
                    _combo_Baud.SelectedIndex.ToString() + ";" +
                    _combo_Data.SelectedIndex.ToString() + ";" +
                    _combo_Parity.SelectedIndex.ToString() + ";" +
                    _combo_Stop.SelectedIndex.ToString() + ";" +
                    ((check_EchoCancel.Checked) ? "1" : "0") +
                    ((checkSaveAccessCode.Checked) ? ";1" : ";0" );

                if (((CCollection<CStringCollection>)DeviceDataSet.CDataSet.DataSet.SystemSettings
                    )["COMM"]["LAST"] != newSetting)
                {
                    ((CCollection<CStringCollection>)DeviceDataSet.CDataSet.DataSet.SystemSettings
                        )["COMM"]["LAST"] = newSetting;
                    CDataSet.DataSet.SystemSettings.SaveToDefault();
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Letters, digits, whitespace and control keys return on the first pass, so they are
        /// accepted. Any other key counts the spChar entries it does not match: '$' matches one,
        /// giving 19 and acceptance, while '^' gives 20, so the key is rejected and the tooltip
        /// shown.
        /// </summary>
        private void edit_AccessCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Deactivated on each key so the tooltip only appears after a rejected character.
            toolTip1.Active = false;
            int number = 0;
            for (int i = 0; i < spChar.Length; i++)
            {
                if (!(char.IsControl(e.KeyChar) ||
                    char.IsLetterOrDigit(e.KeyChar) ||
                    char.IsWhiteSpace(e.KeyChar)))
                {
                    if (!e.KeyChar.Equals(spChar[i]))
                        number++;
                }
                else
                    return;
            }
            if (number == spChar.Length)
            {
                e.Handled = true;
                toolTip1.Active = true;
                toolTip1.SetToolTip(this.edit_AccessCode, "This character is not allowed \n Allowed Characters and digits : (A-Z, a-z, 0-9) \n Allowed Special Characters : !@#&_.:'");

            }
        }

        /// <summary>
        /// Releases the designer components container (which holds the tooltip) before the base
        /// form is disposed.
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
        /// Builds the layout and wires the Load, Connect and access-code KeyPress handlers. The
        /// item order in each combo defines the indexes that are stored in the settings string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._combo_Data = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this._combo_Stop = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._combo_Parity = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this._combo_Baud = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._combo_Port = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._Connect = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_AccessCode = new System.Windows.Forms.TextBox();
            this.checkSaveAccessCode = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.check_EchoCancel = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this._combo_Protocol = new System.Windows.Forms.ComboBox();
            this._num_Address = new BasicControls.ExUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._num_Address)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._combo_Data);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this._combo_Stop);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this._combo_Parity);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this._combo_Baud);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this._combo_Port);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Location = new System.Drawing.Point(9, 132);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(286, 149);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Comm";
            // 
            // _combo_Data
            // 
            this._combo_Data.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Data.ForeColor = System.Drawing.Color.Blue;
            this._combo_Data.Items.AddRange(new object[] {
            "7",
            "8"});
            this._combo_Data.Location = new System.Drawing.Point(123, 67);
            this._combo_Data.Name = "_combo_Data";
            this._combo_Data.Size = new System.Drawing.Size(106, 21);
            this._combo_Data.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(69, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Data Bit: ";
            // 
            // _combo_Stop
            // 
            this._combo_Stop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Stop.ForeColor = System.Drawing.Color.Blue;
            this._combo_Stop.Items.AddRange(new object[] {
            "1",
            "2"});
            this._combo_Stop.Location = new System.Drawing.Point(123, 115);
            this._combo_Stop.Name = "_combo_Stop";
            this._combo_Stop.Size = new System.Drawing.Size(106, 21);
            this._combo_Stop.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(70, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Stop Bit: ";
            // 
            // _combo_Parity
            // 
            this._combo_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Parity.ForeColor = System.Drawing.Color.Blue;
            this._combo_Parity.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this._combo_Parity.Location = new System.Drawing.Point(123, 91);
            this._combo_Parity.Name = "_combo_Parity";
            this._combo_Parity.Size = new System.Drawing.Size(106, 21);
            this._combo_Parity.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(81, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Parity: ";
            // 
            // _combo_Baud
            // 
            this._combo_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Baud.ForeColor = System.Drawing.Color.Blue;
            this._combo_Baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600"});
            this._combo_Baud.Location = new System.Drawing.Point(123, 43);
            this._combo_Baud.Name = "_combo_Baud";
            this._combo_Baud.Size = new System.Drawing.Size(106, 21);
            this._combo_Baud.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Baud Rate: ";
            // 
            // _combo_Port
            // 
            this._combo_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Port.ForeColor = System.Drawing.Color.Blue;
            this._combo_Port.Location = new System.Drawing.Point(123, 19);
            this._combo_Port.Name = "_combo_Port";
            this._combo_Port.Size = new System.Drawing.Size(106, 21);
            this._combo_Port.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(54, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Comm Port: ";
            // 
            // _Connect
            // 
            this._Connect.Location = new System.Drawing.Point(123, 287);
            this._Connect.Name = "_Connect";
            this._Connect.Size = new System.Drawing.Size(84, 24);
            this._Connect.TabIndex = 1;
            this._Connect.Text = "C&onnect";
            this._Connect.UseVisualStyleBackColor = true;
            this._Connect.Click += new System.EventHandler(this._Connect_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._Cancel.Location = new System.Drawing.Point(213, 287);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(82, 24);
            this._Cancel.TabIndex = 0;
            this._Cancel.Text = "&Cancel";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_AccessCode);
            this.groupBox1.Controls.Add(this.checkSaveAccessCode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.check_EchoCancel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._combo_Protocol);
            this.groupBox1.Controls.Add(this._num_Address);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(9, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 121);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device";
            // 
            // edit_AccessCode
            // 
            this.edit_AccessCode.ForeColor = System.Drawing.Color.Blue;
            this.edit_AccessCode.Location = new System.Drawing.Point(123, 68);
            this.edit_AccessCode.MaxLength = 20;
            this.edit_AccessCode.Name = "edit_AccessCode";
            this.edit_AccessCode.PasswordChar = '*';
            this.edit_AccessCode.Size = new System.Drawing.Size(106, 20);
            this.edit_AccessCode.TabIndex = 2;
            this.edit_AccessCode.UseSystemPasswordChar = true;
            this.edit_AccessCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_AccessCode_KeyPress);
            // 
            // checkSaveAccessCode
            // 
            this.checkSaveAccessCode.AutoSize = true;
            this.checkSaveAccessCode.Location = new System.Drawing.Point(232, 73);
            this.checkSaveAccessCode.Name = "checkSaveAccessCode";
            this.checkSaveAccessCode.Size = new System.Drawing.Size(51, 17);
            this.checkSaveAccessCode.TabIndex = 3;
            this.checkSaveAccessCode.Text = "Save";
            this.checkSaveAccessCode.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(47, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Echo Cancel:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // check_EchoCancel
            // 
            this.check_EchoCancel.AutoSize = true;
            this.check_EchoCancel.Location = new System.Drawing.Point(123, 93);
            this.check_EchoCancel.Name = "check_EchoCancel";
            this.check_EchoCancel.Size = new System.Drawing.Size(128, 17);
            this.check_EchoCancel.TabIndex = 4;
            this.check_EchoCancel.Text = "( for Fiber Optic Loop)";
            this.check_EchoCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(67, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Protocol: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _combo_Protocol
            // 
            this._combo_Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._combo_Protocol.ForeColor = System.Drawing.Color.Blue;
            this._combo_Protocol.Items.AddRange(new object[] {
            "ALVOLIA",
            "MODBUS"});
            this._combo_Protocol.Location = new System.Drawing.Point(123, 43);
            this._combo_Protocol.Name = "_combo_Protocol";
            this._combo_Protocol.Size = new System.Drawing.Size(106, 21);
            this._combo_Protocol.TabIndex = 1;
            // 
            // _num_Address
            // 
            this._num_Address.ForeColor = System.Drawing.Color.Blue;
            this._num_Address.Location = new System.Drawing.Point(123, 19);
            this._num_Address.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this._num_Address.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._num_Address.Name = "_num_Address";
            this._num_Address.Size = new System.Drawing.Size(106, 20);
            this._num_Address.TabIndex = 0;
            this._num_Address.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(31, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Device Address: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 17);
            this.label16.TabIndex = 0;
            this.label16.Text = "Comm Access Code: ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormSerialPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this._Cancel;
            this.ClientSize = new System.Drawing.Size(305, 318);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._Connect);
            this.Controls.Add(this._Cancel);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSerialPort";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial Port";
            this.Load += new System.EventHandler(this.FormSerialPort_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._num_Address)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
