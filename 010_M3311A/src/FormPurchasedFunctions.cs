namespace M3311A
{
    using BasicControls;
    using DeviceDataSet;
    using Setpoint;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Utility;

    public class FormPurchasedFunctions : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        private CFunctions m_Functions;
        private CCommDataFlow m_DataFlow;
        private GroupBox groupFunctions;
        private ListView list;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label2;
        private ExUpDown num_SN;
        private Button button_ResetSelect;
        private Button button_SelectAll;
        private Button button_Current;
        private GroupBox groupBox1;
        private Label label_FunctionValue;
        private Label label7;
        private Label label_Freq;
        private Label label5;
        private Label label_CT;
        private Label label1;
        private Label label_Setpoint;
        private Label label11;
        private Label label_Calibration;
        private Label label9;

        public FormPurchasedFunctions()
        {
            InitializeComponent();
        }

        private void button_Current_Click(object sender, EventArgs e)
        {
            this.SetFunctions(0x9FFC000E);
        }

        private void button_Standard_Click(object sender, EventArgs e)
        {
            this.SetFunctions(0x9FFC0000);
        }

        private void button_Voltage_Click(object sender, EventArgs e)
        {
            this.SetFunctions(0xE0030000);
        }

        private void SetFunctions(uint func)
        {
            this.list.BeginUpdate();
            for (int i = 0; i < this.list.Items.Count; i++)
            {
                this.list.Items[i].Checked = (func & (1u << this.m_Functions[i].BitField)) != 0;
            }
            this.list.EndUpdate();
            this.SetFunctionValue();
        }

        private void button_ResetSelect_Click(object sender, EventArgs e)
        {
            this.list.BeginUpdate();
            for (int i = 0; i < this.list.Items.Count; i++)
            {
                this.list.Items[i].Checked = this.m_Functions[i].Activated;
            }
            this.list.EndUpdate();
            this.SetFunctionValue();
        }

        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            this.list.BeginUpdate();
            for (int i = 0; i < this.list.Items.Count; i++)
            {
                this.list.Items[i].Checked = true;
            }
            this.list.EndUpdate();
            this.SetFunctionValue();
        }

        protected override void BindingSetpoint(string id)
        {
            CDevice device = (CDevice) CDataSet.DataSet.Device;
            CSetpoint setpoint = base.m_Setpoints["FUNC"];
            device.ActivateFunctions(setpoint);
            this.num_SN.BindingSetpoint(base.m_Setpoints["SN"]);
            this.m_Functions = device.Functions;
            this.list.SuspendLayout();
            for (int i = 0; i < this.m_Functions.Count; i++)
            {
                CFunction function = this.m_Functions[i];
                ListViewItem item = new ListViewItem(function.Name);
                item.SubItems.Add(function.Activated ? "Purchased" : "");
                item.SubItems[0].ForeColor = Color.Blue;
                item.SubItems[1].ForeColor = Color.FromArgb(0x80, 0, 0x80);
                item.Checked = function.Activated;
                this.list.Items.Add(item);
            }
            this.list.ResumeLayout();
            uint num2 = (uint) ((setpoint.Value << 0x10) | (setpoint.Next.Value & 0xffff));
            this.label_FunctionValue.Text = ((uint) num2).ToString();
            this.label_CT.Text = (device.NominalCurrent == 1) ? "1A" : "5A";
            this.label_Freq.Text = device.NominalFrequency.ToString() + "Hz";
            this.label_Setpoint.Text = base.m_Setpoints["SP"].Value.ToString("X04");
            this.label_Calibration.Text = base.m_Setpoints["CALIB"].Value.ToString("X04");
        }

        private void list_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.SetFunctionValue();
        }

        protected override void OnInitialize()
        {
            try
            {
                base.LoadSetpoints("INIT");
                this.BindingSetpoint(null);
                this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (null != this.m_DataFlow)
                {
                    this.Text = "Purchased Functions (Firmware version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"] + ")";
                    this.list.ItemChecked += new ItemCheckedEventHandler(this.list_ItemChecked);
                }
            }
            catch
            {
                base.Close();
            }
        }

        private void SetFunctionValue()
        {
            this.m_Functions = CDataSet.DataSet.Device.Functions;
            uint num = 0;
            for (int i = 0; i < this.m_Functions.Count; i++)
            {
                if (this.list.Items[i].Checked)
                {
                    num |= 1u << this.m_Functions[i].BitField;
                }
            }
            num = (uint) ((num >> 0x10) | ((num & 0xffff) << 0x10));
            this.label_FunctionValue.Text = ((uint) num).ToString();
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            this.m_Functions = CDataSet.DataSet.Device.Functions;
            int num = 0;
            int serialNumber = (int) this.num_SN.Value;
            for (int i = 0; i < this.m_Functions.Count; i++)
            {
                if (this.list.Items[i].Checked)
                {
                    num |= 1 << this.m_Functions[i].BitField;
                }
            }
            CSetpoint setpoint = base.m_Setpoints["FUNC"];
            setpoint.Value = num & 0xffff;
            setpoint.Next.Value = num >> 0x10;
            bool success = true;
            this.m_DataFlow.IgnoreWriteDataError = true;
            this.m_DataFlow.SaveData(base.m_Setpoints);
            this.m_DataFlow.IgnoreWriteDataError = false;
            this.m_DataFlow.Busy = true;
            Thread.Sleep(2000);
            this.m_DataFlow.Busy = false;
            if (!CDataSet.DataSet.DataFlow.LoadData(base.m_Setpoints))
            {
                success = false;
            }
            else
            {
                success = (base.m_Setpoints["SN"].Value == serialNumber) && (setpoint.Value == (num & 0xffff)) && (setpoint.Next.Value == ((num >> 0x10) & 0xffff));
            }
            if (!success)
            {
                CMessages.ShowErrorMessage("Failed to change the setpoints in the relay.  ");
                return;
            }
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupFunctions = new GroupBox();
            this.list = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.label2 = new Label();
            this.num_SN = new ExUpDown();
            this.button_ResetSelect = new Button();
            this.button_SelectAll = new Button();
            this.button_Current = new Button();
            this.groupBox1 = new GroupBox();
            this.label_Setpoint = new Label();
            this.label11 = new Label();
            this.label_Calibration = new Label();
            this.label9 = new Label();
            this.label_FunctionValue = new Label();
            this.label7 = new Label();
            this.label_Freq = new Label();
            this.label5 = new Label();
            this.label_CT = new Label();
            this.label1 = new Label();
            this.groupFunctions.SuspendLayout();
            ((ISupportInitialize) this.num_SN).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            base.save.Location = new Point(468, 328);
            base.save.Click += new EventHandler(this._Save_Click);
            base.cancel.Location = new Point(468, 358);
            this.groupFunctions.Controls.Add(this.list);
            this.groupFunctions.Location = new Point(205, 4);
            this.groupFunctions.Name = "groupFunctions";
            this.groupFunctions.Size = new Size(255, 379);
            this.groupFunctions.TabIndex = 2;
            this.groupFunctions.TabStop = false;
            this.groupFunctions.Text = "Functions";
            this.list.BorderStyle = BorderStyle.FixedSingle;
            this.list.CheckBoxes = true;
            this.list.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.list.FullRowSelect = true;
            this.list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.list.Location = new Point(8, 23);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new Size(239, 347);
            this.list.TabIndex = 3;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = View.Details;
            this.columnHeader1.Text = "Functions";
            this.columnHeader1.Width = 138;
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 80;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Serial Number:";
            this.num_SN.ForeColor = Color.Blue;
            this.num_SN.Location = new Point(95, 21);
            this.num_SN.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_SN.Name = "num_SN";
            this.num_SN.Size = new Size(87, 20);
            this.num_SN.TabIndex = 1;
            this.button_ResetSelect.Location = new Point(468, 82);
            this.button_ResetSelect.Name = "button_ResetSelect";
            this.button_ResetSelect.Size = new Size(84, 24);
            this.button_ResetSelect.TabIndex = 5;
            this.button_ResetSelect.Text = "Reset Select";
            this.button_ResetSelect.UseVisualStyleBackColor = true;
            this.button_ResetSelect.Click += new EventHandler(this.button_ResetSelect_Click);
            this.button_SelectAll.Location = new Point(468, 52);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new Size(84, 24);
            this.button_SelectAll.TabIndex = 4;
            this.button_SelectAll.Text = "All Functions";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new EventHandler(this.button_SelectAll_Click);
            this.button_Current.Location = new Point(468, 10);
            this.button_Current.Name = "button_Current";
            this.button_Current.Size = new Size(84, 36);
            this.button_Current.TabIndex = 7;
            this.button_Current.Text = "Current Functions";
            this.button_Current.UseVisualStyleBackColor = true;
            this.button_Current.Click += new EventHandler(this.button_Current_Click);
            this.groupBox1.Controls.Add(this.label_Setpoint);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label_Calibration);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label_FunctionValue);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label_Freq);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label_CT);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.num_SN);
            this.groupBox1.Location = new Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(193, 379);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System";
            this.label_Setpoint.BackColor = Color.White;
            this.label_Setpoint.BorderStyle = BorderStyle.FixedSingle;
            this.label_Setpoint.ForeColor = Color.Navy;
            this.label_Setpoint.Location = new Point(95, 350);
            this.label_Setpoint.Name = "label_Setpoint";
            this.label_Setpoint.Size = new Size(87, 21);
            this.label_Setpoint.TabIndex = 12;
            this.label_Setpoint.TextAlign = ContentAlignment.MiddleLeft;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(27, 346);
            this.label11.Name = "label11";
            this.label11.Size = new Size(60, 26);
            this.label11.TabIndex = 11;
            this.label11.Text = "Setpoint\r\nChecksum:";
            this.label_Calibration.BackColor = Color.White;
            this.label_Calibration.BorderStyle = BorderStyle.FixedSingle;
            this.label_Calibration.ForeColor = Color.Navy;
            this.label_Calibration.Location = new Point(95, 318);
            this.label_Calibration.Name = "label_Calibration";
            this.label_Calibration.Size = new Size(87, 21);
            this.label_Calibration.TabIndex = 10;
            this.label_Calibration.TextAlign = ContentAlignment.MiddleLeft;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(27, 314);
            this.label9.Name = "label9";
            this.label9.Size = new Size(60, 26);
            this.label9.TabIndex = 9;
            this.label9.Text = "Calibration\r\nChecksum:";
            this.label_FunctionValue.BackColor = Color.White;
            this.label_FunctionValue.BorderStyle = BorderStyle.FixedSingle;
            this.label_FunctionValue.ForeColor = Color.Navy;
            this.label_FunctionValue.Location = new Point(95, 222);
            this.label_FunctionValue.Name = "label_FunctionValue";
            this.label_FunctionValue.Size = new Size(87, 21);
            this.label_FunctionValue.TabIndex = 8;
            this.label_FunctionValue.TextAlign = ContentAlignment.MiddleLeft;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(7, 217);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 26);
            this.label7.TabIndex = 7;
            this.label7.Text = "Purchased \r\nFunction Value:";
            this.label_Freq.BackColor = Color.White;
            this.label_Freq.BorderStyle = BorderStyle.FixedSingle;
            this.label_Freq.ForeColor = Color.Navy;
            this.label_Freq.Location = new Point(95, 282);
            this.label_Freq.Name = "label_Freq";
            this.label_Freq.Size = new Size(87, 21);
            this.label_Freq.TabIndex = 6;
            this.label_Freq.TextAlign = ContentAlignment.MiddleLeft;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 275);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 26);
            this.label5.TabIndex = 5;
            this.label5.Text = "Nominal\r\nFrequency:";
            this.label_CT.BackColor = Color.White;
            this.label_CT.BorderStyle = BorderStyle.FixedSingle;
            this.label_CT.ForeColor = Color.Navy;
            this.label_CT.Location = new Point(95, 253);
            this.label_CT.Name = "label_CT";
            this.label_CT.Size = new Size(87, 21);
            this.label_CT.TabIndex = 4;
            this.label_CT.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 257);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "C.T.Rating:";
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(561, 388);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupFunctions);
            base.Controls.Add(this.button_SelectAll);
            base.Controls.Add(this.button_Current);
            base.Controls.Add(this.button_ResetSelect);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormPurchasedFunctions";
            this.Text = "Purchased Functions";
            base.Controls.SetChildIndex(this.button_ResetSelect, 0);
            base.Controls.SetChildIndex(this.button_Current, 0);
            base.Controls.SetChildIndex(this.button_SelectAll, 0);
            base.Controls.SetChildIndex(base.save, 0);
            base.Controls.SetChildIndex(base.cancel, 0);
            base.Controls.SetChildIndex(this.groupFunctions, 0);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupFunctions.ResumeLayout(false);
            ((ISupportInitialize) this.num_SN).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
