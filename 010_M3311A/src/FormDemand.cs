/*
 * Shows a fixed list of fifteen current channels with their present demand, maximum demand and the
 * time of that maximum, and lets the user reset selected maxima on the device. When the form is
 * shown, it gets the communication data flow and the DEMAND setpoints, reads the VT setpoint block
 * once per device if needed, and builds a per-row CT ratio from the setpoints after VT. LoadData
 * then reads three register blocks and scales each raw value by its row's ratio; the reset button
 * writes one reset per checked row and calls LoadData again. Every device access holds
 * m_DataFlow.Lock and releases it when done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using Utility;
using DeviceDataSet;

namespace M3311A
{
    public class FormDemand : Form
    {
        private CSetpoints m_Setpoints;
        CCommDataFlow m_DataFlow;
        /// <summary>
        /// Row count taken from the list in the Shown handler; it sizes every read buffer, so it
        /// must not exceed the 15 entries in the offset and ratio tables.
        /// </summary>
        int m_Count;
        /// <summary>
        /// True until the first successful LoadData: that call appends the three value sub-items,
        /// and later calls only rewrite their text.
        /// </summary>
        bool m_bFirstLoad = true;
        /// <summary>
        /// Maps a list row to a device channel index. That index selects the date block, the
        /// max-current entry and the reset register offset. For example, row 1 uses index 3, date
        /// ints 18–23 and CURRENT.Register + 3.
        /// </summary>
        int[] m_ItemOffset = new int[] { 0, 3, 6, 9, 1, 4, 7, 10, 2, 5, 8, 11, 12, 13, 14 };
        /// <summary>
        /// Maps a list row to its index in the METER/DEMAND array read by LoadData; for example,
        /// row 6 reads demand[7] and row 12 (IG W2) reads demand[6].
        /// </summary>
        int[] m_MeteringOffset = new int[] { 0, 1, 2, 3, 4, 5, 7, 8, 9, 11, 12, 13, 6, 10, 14 };
        /// <summary>
        /// Per-row multiplier for raw current values, filled in the Shown handler before the first
        /// LoadData.
        /// </summary>
        float[] m_CTRatio = new float[15];
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox4;
        private BasicControls.ExListView _List;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button button_Select;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button _Cancel;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public FormDemand()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
        }

        private void button_Select_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem item in this._List.Items)
            {
                item.Checked = true;
            }
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.ListViewItem item in this._List.Items)
            {
                item.Checked = false;
            }
        }
        /// <summary>
        /// Resets the maximum of each checked row by writing to CURRENT.Register plus the row's
        /// Tag, then reloads so the new values appear. Tag is set in the first LoadData, and the
        /// form closes if that load fails. Any exception is shown in a message box, and the lock
        /// and cursor are restored afterwards because every exception is caught.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CSetpoint setpoint = m_Setpoints["CURRENT"];
                m_DataFlow.Lock = true;
                this._List.BeginUpdate();
                try
                {
                    for (int i = 0; i < m_Count; i++)
                    {
                        if (this._List.Items[i].Checked)
                        {
                            // Rows are unchecked one by one as they are written, so if a write
                            // throws, earlier rows are already cleared and later ones stay
                            // checked.
                            this._List.Items[i].Checked = false;
                            m_DataFlow.Protocol.ResetData(setpoint.Register + (int)this._List.Items[i].Tag);
                        }
                    }
                }
                finally
                {
                    this._List.EndUpdate();
                }
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Demand", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_DataFlow.Lock = false;
            Cursor.Current = Cursors.Default;
        }


        private void FormDemand_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setup runs on Shown, not Load, so the dialog is visible while the device is read. If the
        /// data flow is not a CCommDataFlow, reset is disabled and no values are loaded.
        /// </summary>
        private void FormDemand_Shown(object sender, EventArgs e)
        {
            m_Count = this._List.Items.Count;

            //add ctratio
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (null != m_DataFlow)
                {
                    m_Setpoints = CDataSet.DataSet.SetpointsSet["DEMAND"];
                    m_DataFlow.Lock = true;
                    this.button_Reset.Enabled = CDataSet.DataSet.Device.AccessControl.CanWriteSetpoints;
                    // A missing "VT" entry counts as false, so the VT block is read the first time
                    // and skipped afterwards once the flag is stored.
                    bool bValue = (bool)(CDataSet.DataSet.Device.DataCollection["VT"] ?? false);
                    Setpoint.CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["SYSTEM"]["VT"];
                    if (!bValue)
                    {
                        if (CDataSet.DataSet.DataFlow.LoadData(setpoint, 9))
                            CDataSet.DataSet.Device.DataCollection.Add("VT", true);
                    }
                    // The setpoint chain after VT must stay in the row order W1–W4 and then the
                    // three ground CTs, or rows get the wrong ratio.
                    setpoint = setpoint.Next;
                    // Ratio = Value / Scale; for example, Value 2000 with Scale 10 gives 200.
                    // Rows 0–2, 3–5, 6–8 and 9–11 (W1 to W4) each share one setpoint, while 12, 13
                    // and 14 (the ground CTs) each have their own.
                    m_CTRatio[0] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[1] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[2] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;

                    m_CTRatio[3] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[4] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[5] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;

                    m_CTRatio[6] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[7] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[8] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;

                    m_CTRatio[9] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[10] = (float)setpoint.Value / (float)setpoint.Scale;
                    m_CTRatio[11] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;

                    m_CTRatio[12] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[13] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[14] = (float)setpoint.Value / (float)setpoint.Scale;
                    setpoint = setpoint.Next;

                    // LoadData may close the form on a read failure; the lock is still released on
                    // the next line.
                    LoadData();
                    m_DataFlow.Lock = false;
                }
                else
                    this.button_Reset.Enabled = false;
            }
            catch
            {
                // Any failure in setup releases the lock if it was taken and closes the dialog.
                if (m_DataFlow != null)
                    m_DataFlow.Lock = false;
                this.Close();
            }
        }
        /// <summary>
        /// Reads the date block (six ints per row), the CURRENT max values and the METER/DEMAND
        /// values. The &amp;&amp; stops at the first failed read, shows an error and closes the
        /// form. Each shown value is raw × ratio / 1000 with two decimals; for example, raw 1500
        /// with ratio 200 gives 300000 / 1000 = "300.00".
        /// </summary>
        void LoadData()
        {
            // Six ints per row, so the largest date offset, 14 × 6 = 84, plus 6 fits exactly in 15
            // × 6 = 90.
            int[] amounts = new int[m_Count * 6];
            int[] metering = new int[m_Count];
            int[] demand = new int[m_Count];
            Setpoint.CSetpoint dateSetpoint = m_Setpoints["DATE"];
            Setpoint.CSetpoint currentSetpoint = m_Setpoints["CURRENT"];
            Setpoint.CSetpoint meteringSetpoint = CDataSet.DataSet.SetpointsSet["METER"]["DEMAND"];
            // Lets pending UI messages run before the blocking reads.
            Application.DoEvents();

            if (m_DataFlow.LoadData(dateSetpoint.Register, amounts) &&
                m_DataFlow.LoadData(currentSetpoint.Register, metering) &&
                m_DataFlow.LoadData(meteringSetpoint.Register, demand))
            {
                CDeviceDateTime dateTime = new CDeviceDateTime();
                this._List.BeginUpdate();
                if (m_bFirstLoad)
                {
                    for (int i = 0; i < m_Count; i++)
                    {
                        ListViewItem item = this._List.Items[i];
                        // Must be false for the per-sub-item colours set below to take effect.
                        item.UseItemStyleForSubItems = false;
                        dateTime.CreateFromBinaryDeviceDate_DD_MM_YY(amounts, m_ItemOffset[i] * 6, 6);

                        // Column 1 comes from the demand array through m_MeteringOffset, and
                        // column 2 from the max-current array through m_ItemOffset; for row 1 that
                        // is demand[1] and metering[3], both times m_CTRatio[1].
                        item.SubItems.Add(((float)(demand[m_MeteringOffset[i]] * m_CTRatio[i]) / 1000.0f).ToString("F2"));
                        item.SubItems.Add(((float)(metering[m_ItemOffset[i]] * m_CTRatio[i])/ 1000.0f).ToString("F2"));
                        // An invalid device date is shown as a blank space rather than as a bad
                        // timestamp.
                        item.SubItems.Add(dateTime.IsValid ? dateTime.ToString() : " ");

                        item.SubItems[1].ForeColor = Color.DarkGreen;
                        item.SubItems[2].ForeColor = Color.Blue;
                        item.SubItems[3].ForeColor = Color.Purple;
                        // The reset handler adds this channel index to the CURRENT register.
                        item.Tag = m_ItemOffset[i];
                    }
                }
                else
                {
                    for (int i = 0; i < m_Count; i++)
                    {
                        ListViewItem item = this._List.Items[i];
                        dateTime.CreateFromBinaryDeviceDate_DD_MM_YY(amounts, m_ItemOffset[i] * 6, 6);
                        item.SubItems[1].Text = ((float)(demand[m_MeteringOffset[i]] * m_CTRatio[i])/1000f).ToString("F2");
                        item.SubItems[2].Text = ((float)(metering[m_ItemOffset[i]] * m_CTRatio[i])/1000f).ToString("F2");
                        item.SubItems[3].Text = dateTime.IsValid ? dateTime.ToString() : " ";
                    }
                }
                m_bFirstLoad = false;
                this._List.EndUpdate();
            }
            else
            {
                CMessages.ShowLoadSetpointsErrorMessage();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the fifteen items here is the row order that m_ItemOffset, m_MeteringOffset
        /// and the CT ratio grouping assume.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "IA W1"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, null);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("IB W1");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("IC W1");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("IA W2");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("IB W2");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("IC W2");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("IA W3");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("IB W3");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("IC W3");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("IA W4");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("IB W4");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("IC W4");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("IG W2");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("IG W3");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("IG W4");
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._List = new BasicControls.ExListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.button_Clear = new System.Windows.Forms.Button();
            this.button_Select = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this._Cancel = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._List);
            this.groupBox4.Location = new System.Drawing.Point(11, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(551, 310);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Max Demand Currents";
            // 
            // _List
            // 
            this._List.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._List.CheckBoxes = true;
            this._List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._List.ForeColor = System.Drawing.Color.Navy;
            this._List.FullRowSelect = true;
            this._List.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.StateImageIndex = 0;
            listViewItem11.StateImageIndex = 0;
            listViewItem12.StateImageIndex = 0;
            listViewItem13.StateImageIndex = 0;
            listViewItem14.StateImageIndex = 0;
            listViewItem15.StateImageIndex = 0;
            this._List.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15});
            this._List.Location = new System.Drawing.Point(10, 21);
            this._List.Margin = new System.Windows.Forms.Padding(1);
            this._List.MultiSelect = false;
            this._List.Name = "_List";
            this._List.Size = new System.Drawing.Size(530, 279);
            this._List.TabIndex = 0;
            this._List.UseCompatibleStateImageBehavior = false;
            this._List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 84;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Primary Current (A)";
            this.columnHeader2.Width = 117;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Primary Max Current (A)";
            this.columnHeader3.Width = 129;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date/Time for Max Current";
            this.columnHeader4.Width = 194;
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(101, 321);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(84, 24);
            this.button_Clear.TabIndex = 3;
            this.button_Clear.Text = "Clear All";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // button_Select
            // 
            this.button_Select.Location = new System.Drawing.Point(11, 321);
            this.button_Select.Name = "button_Select";
            this.button_Select.Size = new System.Drawing.Size(84, 24);
            this.button_Select.TabIndex = 2;
            this.button_Select.Text = "Select All";
            this.button_Select.UseVisualStyleBackColor = true;
            this.button_Select.Click += new System.EventHandler(this.button_Select_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Location = new System.Drawing.Point(327, 321);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(145, 24);
            this.button_Reset.TabIndex = 1;
            this.button_Reset.Text = "Reset Selected Currents";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // _Cancel
            // 
            this._Cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Cancel.Location = new System.Drawing.Point(478, 321);
            this._Cancel.Name = "_Cancel";
            this._Cancel.Size = new System.Drawing.Size(84, 24);
            this._Cancel.TabIndex = 14;
            this._Cancel.Text = "&OK";
            this._Cancel.UseVisualStyleBackColor = true;
            // 
            // FormDemand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(572, 351);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this._Cancel);
            this.Controls.Add(this.button_Select);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button_Reset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDemand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Demand Status";
            this.Load += new System.EventHandler(this.FormDemand_Load);
            this.Shown += new System.EventHandler(this.FormDemand_Shown);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
