using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Forms = System.Windows.Forms;

using Setpoint;
using Communication;
using DeviceDataSet;
using Utility;


namespace M3311
{
    public class FormPurchasedFunctions : FormSetpointsBase
    {
        CFunctions m_Functions;
        CCommDataFlow m_DataFlow;

        private System.ComponentModel.IContainer components = null;
        private Forms.GroupBox groupFunctions;
        private Forms.ListView list;
        private Forms.ColumnHeader columnHeader1;
        private Forms.ColumnHeader columnHeader2;
        private Forms.Label label2;
        private BasicControls.ExUpDown num_SN;
        private Forms.Button button_ResetSelect;
        private Forms.Button button_SelectAll;
        private Forms.Button button_Current;
        private Forms.GroupBox groupBox1;
        private Forms.Label label_FunctionValue;
        private Forms.Label label7;
        private Forms.Label label_Freq;
        private Forms.Label label5;
        private Forms.Label label_CT;
        private Forms.Label label1;
        private Forms.Label label_Setpoint;
        private Forms.Label label11;
        private Forms.Label label_Calibration;
        private Forms.Label label9;

        public FormPurchasedFunctions()
        {
            this.InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                this.LoadSetpoints("INIT");
                this.BindingSetpoint(null);

                this.m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (this.m_DataFlow == null)
                    return;

                this.Text = "Purchased Functions (Firmware version: " + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["DNUMBER"] + CDataSet.DataSet.SetpointsSet.Settings["SYSTEM"]["FIRMWARE"] + ")";
                this.list.ItemChecked += new Forms.ItemCheckedEventHandler(list_ItemChecked);
            }
            catch
            {
                this.Close();
            }

        }

        protected override void BindingSetpoint(string id)
        {
            // to get the functions structure
            CDevice device = (CDevice)CDataSet.DataSet.Device;
            CSetpoint setpoint = m_Setpoints["FUNC"];
            device.ActivateFunctions(setpoint);
            this.num_SN.BindingSetpoint(m_Setpoints["SN"]);

            // initailize the functions
            this.m_Functions = device.Functions;
            list.BeginUpdate();

            for (int i = 0; i < m_Functions.Count; i++)
            {
                CFunction function = this.m_Functions[i];

                ListViewItem item = new ListViewItem(function.Name);
                item.SubItems.Add(function.Activated ? "Purchased" : "");
                item.SubItems[0].ForeColor = Color.Blue;
                item.SubItems[1].ForeColor = Color.Purple;
                item.Checked = function.Activated;

                list.Items.Add(item);
            }

            list.EndUpdate();

            // Function valid value
            uint funcValue = (uint)(((setpoint.Value & 0x02) << 16) | (setpoint.Next.Value & 0x0ffff));
            label_FunctionValue.Text = funcValue.ToString();

            // MCT & Volt.
            label_CT.Text = (device.NominalCurrent == 1 ? "1A" : "5A");
            label_Freq.Text = (device.NominalFrequency.ToString() + "Hz");
            label_Setpoint.Text = m_Setpoints["SP"].Value.ToString("X04");
            label_Calibration.Text = m_Setpoints["CALIB"].Value.ToString("X04");
        }

        private void button_SelectAll_Click(object sender, System.EventArgs e)
        {
            this.list.BeginUpdate();

            for (int i = 0; i < this.list.Items.Count; i++)
                this.list.Items[i].Checked = true;

            this.list.EndUpdate();

            this.SetFunctionValue();
        }

        private void button_ResetSelect_Click(object sender, System.EventArgs e)
        {
            this.list.BeginUpdate();

            for (int i = 0; i < this.list.Items.Count; i++)
                this.list.Items[i].Checked = m_Functions[i].Activated;

            this.list.EndUpdate();

            this.SetFunctionValue();
        }

        private void SetFunctionValue()
        {
            this.m_Functions = CDataSet.DataSet.Device.Functions;

            uint value = 0;

            for (int i = 0; i < this.m_Functions.Count; i++)
            {
                if (!this.list.Items[i].Checked)
                    continue;

                value |= (uint)(0x01 << this.m_Functions[i].BitField);
            }

            value = ((value >> 16) | ((value & 0x0ffff) << 16));
            label_FunctionValue.Text = value.ToString();
        }

        private void _Save_Click(object sender, System.EventArgs e)
        {
            this.m_Functions = CDataSet.DataSet.Device.Functions;

            int func = 0;
            int sn = (int)this.num_SN.Value;

            for (int i = 0; i < m_Functions.Count; i++)
                if (list.Items[i].Checked)
                    func |= (1 << m_Functions[i].BitField);

            CSetpoint setpoint = m_Setpoints["FUNC"];
            setpoint.Value = func & 0xffff;
            setpoint.Next.Value = (func >> 16);
            bool result = true;

            this.m_DataFlow.IgnoreWriteDataError = true;
            this.m_DataFlow.SaveData(m_Setpoints);
            this.m_DataFlow.IgnoreWriteDataError = false;

            this.m_DataFlow.Busy = true;
            Thread.Sleep(2000);
            this.m_DataFlow.Busy = false;

            if (!CDataSet.DataSet.DataFlow.LoadData(m_Setpoints))
                result = false;
            else
                result = (m_Setpoints["SN"].Value == sn && (setpoint.Value & 0x02) == (func & 0x02) && setpoint.Next.Value == ((func >> 16) & 0x0ffff));

            if (!result)
            {
                CMessages.ShowErrorMessage("Failed to change the setpoints in the relay.  ");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void button_Current_Click(object sender, System.EventArgs e)
        {
            this.SetFunctions(0x9ffc0002);
        }

        private void SetFunctions(uint func)
        {
            this.list.BeginUpdate();

            for (int i = 0; i < this.list.Items.Count; i++)
                this.list.Items[i].Checked = ((func & (0x01 << m_Functions[i].BitField)) != 0);

            this.list.EndUpdate();

            this.SetFunctionValue();
        }

        private void list_ItemChecked(object sender, Forms.ItemCheckedEventArgs e)
        {
            this.SetFunctionValue();
        }

        private void button_Optional_Click(object sender, System.EventArgs e)
        {
            this.SetFunctions(0x9ffc0002);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupFunctions = new Forms.GroupBox();
            this.list = new Forms.ListView();
            this.columnHeader1 = new Forms.ColumnHeader();
            this.columnHeader2 = new Forms.ColumnHeader();
            this.label2 = new Forms.Label();
            this.num_SN = new BasicControls.ExUpDown();
            this.button_ResetSelect = new Forms.Button();
            this.button_SelectAll = new Forms.Button();
            this.button_Current = new Forms.Button();
            this.groupBox1 = new Forms.GroupBox();
            this.label_Setpoint = new Forms.Label();
            this.label11 = new Forms.Label();
            this.label_Calibration = new Forms.Label();
            this.label9 = new Forms.Label();
            this.label_FunctionValue = new Forms.Label();
            this.label7 = new Forms.Label();
            this.label_Freq = new Forms.Label();
            this.label5 = new Forms.Label();
            this.label_CT = new Forms.Label();
            this.label1 = new Forms.Label();
            this.groupFunctions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_SN)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // save
            //
            this.save.Location = new Point(468, 307);
            this.save.Click += new System.EventHandler(this._Save_Click);
            //
            // cancel
            //
            this.cancel.Location = new Point(468, 337);
            //
            // groupFunctions
            //
            this.groupFunctions.Controls.Add(this.list);
            this.groupFunctions.Location = new Point(205, 4);
            this.groupFunctions.Name = "groupFunctions";
            this.groupFunctions.Size = new Size(255, 358);
            this.groupFunctions.TabIndex = 2;
            this.groupFunctions.TabStop = false;
            this.groupFunctions.Text = "Functions";
            //
            // list
            //
            this.list.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.list.CheckBoxes = true;
            this.list.Columns.AddRange(new Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.list.FullRowSelect = true;
            this.list.HeaderStyle = Forms.ColumnHeaderStyle.Nonclickable;
            this.list.Location = new Point(8, 23);
            this.list.MultiSelect = false;
            this.list.Name = "list";
            this.list.Size = new Size(239, 325);
            this.list.TabIndex = 3;
            this.list.UseCompatibleStateImageBehavior = false;
            this.list.View = Forms.View.Details;
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "Functions";
            this.columnHeader1.Width = 138;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 80;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 24);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Serial Number:";
            //
            // num_SN
            //
            this.num_SN.ForeColor = Color.Blue;
            this.num_SN.Location = new Point(95, 21);
            this.num_SN.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.num_SN.Name = "num_SN";
            this.num_SN.Size = new Size(87, 20);
            this.num_SN.TabIndex = 1;
            //
            // button_ResetSelect
            //
            this.button_ResetSelect.Location = new Point(468, 104);
            this.button_ResetSelect.Name = "button_ResetSelect";
            this.button_ResetSelect.Size = new Size(84, 24);
            this.button_ResetSelect.TabIndex = 5;
            this.button_ResetSelect.Text = "Reset Select";
            this.button_ResetSelect.UseVisualStyleBackColor = true;
            this.button_ResetSelect.Click += new System.EventHandler(this.button_ResetSelect_Click);
            //
            // button_SelectAll
            //
            this.button_SelectAll.Location = new Point(468, 74);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new Size(84, 24);
            this.button_SelectAll.TabIndex = 4;
            this.button_SelectAll.Text = "All Functions";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            //
            // button_Current
            //
            this.button_Current.Location = new Point(468, 10);
            this.button_Current.Name = "button_Current";
            this.button_Current.Size = new Size(84, 58);
            this.button_Current.TabIndex = 7;
            this.button_Current.Text = "Base Protection Functions";
            this.button_Current.UseVisualStyleBackColor = true;
            this.button_Current.Click += new System.EventHandler(this.button_Current_Click);
            //
            // groupBox1
            //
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
            this.groupBox1.Size = new Size(193, 358);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "System";
            //
            // label_Setpoint
            //
            this.label_Setpoint.BackColor = Color.White;
            this.label_Setpoint.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.label_Setpoint.ForeColor = Color.Navy;
            this.label_Setpoint.Location = new Point(95, 326);
            this.label_Setpoint.Name = "label_Setpoint";
            this.label_Setpoint.Size = new Size(87, 21);
            this.label_Setpoint.TabIndex = 12;
            this.label_Setpoint.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new Point(27, 322);
            this.label11.Name = "label11";
            this.label11.Size = new Size(60, 26);
            this.label11.TabIndex = 11;
            this.label11.Text = "Setpoint\r\nChecksum:";
            //
            // label_Calibration
            //
            this.label_Calibration.BackColor = Color.White;
            this.label_Calibration.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.label_Calibration.ForeColor = Color.Navy;
            this.label_Calibration.Location = new Point(95, 294);
            this.label_Calibration.Name = "label_Calibration";
            this.label_Calibration.Size = new Size(87, 21);
            this.label_Calibration.TabIndex = 10;
            this.label_Calibration.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new Point(27, 290);
            this.label9.Name = "label9";
            this.label9.Size = new Size(60, 26);
            this.label9.TabIndex = 9;
            this.label9.Text = "Calibration\r\nChecksum:";
            //
            // label_FunctionValue
            //
            this.label_FunctionValue.BackColor = Color.White;
            this.label_FunctionValue.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.label_FunctionValue.ForeColor = Color.Navy;
            this.label_FunctionValue.Location = new Point(95, 198);
            this.label_FunctionValue.Name = "label_FunctionValue";
            this.label_FunctionValue.Size = new Size(87, 21);
            this.label_FunctionValue.TabIndex = 8;
            this.label_FunctionValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(7, 193);
            this.label7.Name = "label7";
            this.label7.Size = new Size(81, 26);
            this.label7.TabIndex = 7;
            this.label7.Text = "Purchased \r\nFunction Value:";
            //
            // label_Freq
            //
            this.label_Freq.BackColor = Color.White;
            this.label_Freq.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.label_Freq.ForeColor = Color.Navy;
            this.label_Freq.Location = new Point(95, 258);
            this.label_Freq.Name = "label_Freq";
            this.label_Freq.Size = new Size(87, 21);
            this.label_Freq.TabIndex = 6;
            this.label_Freq.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 251);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 26);
            this.label5.TabIndex = 5;
            this.label5.Text = "Nominal\r\nFrequency:";
            //
            // label_CT
            //
            this.label_CT.BackColor = Color.White;
            this.label_CT.BorderStyle = Forms.BorderStyle.FixedSingle;
            this.label_CT.ForeColor = Color.Navy;
            this.label_CT.Location = new Point(95, 229);
            this.label_CT.Name = "label_CT";
            this.label_CT.Size = new Size(87, 21);
            this.label_CT.TabIndex = 4;
            this.label_CT.TextAlign = ContentAlignment.MiddleLeft;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 233);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "C.T.Rating:";
            //
            // FormPurchasedFunctions
            //
            this.AutoScaleMode = Forms.AutoScaleMode.None;
            this.ClientSize = new Size(561, 368);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupFunctions);
            this.Controls.Add(this.button_Current);
            this.Controls.Add(this.button_SelectAll);
            this.Controls.Add(this.button_ResetSelect);
            this.FormBorderStyle = Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormPurchasedFunctions";
            this.Text = "Purchased Functions";
            this.Controls.SetChildIndex(this.button_ResetSelect, 0);
            this.Controls.SetChildIndex(this.button_SelectAll, 0);
            this.Controls.SetChildIndex(this.button_Current, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupFunctions, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupFunctions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_SN)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
