/*
 * Reads the STATUS setpoint group from the device when the dialog loads, then fills two check-box
 * lists and three hex labels from it. Each list row shows one setpoint, found by walking the Next
 * chain from a named start setpoint. Both clear handlers reset each checked row at register start
 * + row index through the shared data flow's protocol, and hold the data flow's Lock during the
 * writes. They then call UpdateStatus, which reloads the group and overwrites the value cells that
 * the load handler created. m_Setpoints is set on load and read by the refresh and both clear
 * handlers, so those assume a completed load.
 */
namespace Utility
{
    using BasicControls;
    using DeviceDataSet;
    using Setpoint;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Utility;

    /// <summary>
    /// Maintenance dialog for the "STATUS" setpoint group. It shows the error codes, event counters
    /// and checksums, and clears the checked error codes and counters on the device.
    /// </summary>
    public class FormCounterStatus : Form
    {
        /// <summary>
        /// Holds the STATUS group after load. Its entries CPURESET, SELFERROR, CALIB, ROM and SP
        /// are the starting points for every display and every reset.
        /// </summary>
        private CSetpoints m_Setpoints;

        public FormCounterStatus()
        {
            this.InitializeComponent();
        }

        private void button_ClearAlarmCounter_Click(object sender, EventArgs e)
        {
            // The cast yields null when the data flow is not a CCommDataFlow. That case is handled
            // only by returning before any write.
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                // Set once any row is checked. With no rows checked, the click does nothing and no
                // question box appears.
                bool flag = false;
                foreach (ListViewItem item in this.list_Counter.Items)
                {
                    if (item.Checked)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    return;
                }
                if (dataFlow == null)
                {
                    return;
                }
                if (CMessages.ShowQuestionYesNo("Do you really want to clear the selected counters? ", "Clear") != DialogResult.Yes)
                {
                    return;
                }
                // Only this start setpoint's register is used for resets. The Next chain is walked
                // only when reading values.
                CSetpoint setpoint = (CSetpoint)this.m_Setpoints["CPURESET"];
                // Processes pending messages so the form repaints after the question box closes,
                // before the blocking writes begin.
                Application.DoEvents();
                // Lock is set only after every early return, so those returns need no release.
                // After this point, the failure branch releases it itself, and both success and
                // exception reach the release after the catch.
                dataFlow.Lock = true;
                for (int i = 0; i < this.list_Counter.Items.Count; i++)
                {
                    if (this.list_Counter.Items[i].Checked)
                    {
                        // Row i maps to register CPURESET.Register + i, so rows must stay in
                        // register order. For example, row 2 ("Output 1") clears CPURESET.Register
                        // + 2.
                        if (!dataFlow.Protocol.ResetData(setpoint.Register + i))
                        {
                            // The return below skips UpdateStatus. Rows reset before the failure
                            // stay unchecked but keep showing their old values until the next
                            // refresh.
                            CMessages.ShowErrorMessage("  Failed to clear the counters.  ");
                            dataFlow.Lock = false;
                            return;
                        }
                        // Unchecked only after a successful reset, so pressing the button again
                        // retries just the rows that remain.
                        this.list_Counter.Items[i].Checked = false;
                    }
                }
                // Re-reads the whole group so cleared rows show the device's new values.
                this.UpdateStatus();
            }
            catch
            {
            }
            dataFlow.Lock = false;
        }

        /// <summary>
        /// Follows the same flow as the counter handler, applied to the four error-code rows that
        /// start at SELFERROR. Here DoEvents runs before the setpoint lookup, which does not change
        /// the outcome.
        /// </summary>
        private void button_ClearErrorCode_Click(object sender, EventArgs e)
        {
            CCommDataFlow dataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                bool flag = false;
                foreach (ListViewItem item in this.list_ErrorCode.Items)
                {
                    if (item.Checked)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    return;
                }
                if (dataFlow == null)
                {
                    return;
                }
                if (CMessages.ShowQuestionYesNo("Do you really want to clear the selected error code? ", "Clear") != DialogResult.Yes)
                {
                    return;
                }
                Application.DoEvents();
                CSetpoint setpoint = (CSetpoint)this.m_Setpoints["SELFERROR"];
                dataFlow.Lock = true;
                for (int i = 0; i < this.list_ErrorCode.Items.Count; i++)
                {
                    if (this.list_ErrorCode.Items[i].Checked)
                    {
                        // Row i maps to register SELFERROR.Register + i. As with the counters, it
                        // stops at the first failure and leaves the remaining rows checked.
                        if (!dataFlow.Protocol.ResetData(setpoint.Register + i))
                        {
                            CMessages.ShowErrorMessage("  Failed to clear the error code.  ");
                            dataFlow.Lock = false;
                            return;
                        }
                        this.list_ErrorCode.Items[i].Checked = false;
                    }
                }
                this.UpdateStatus();
            }
            catch
            {
            }
            dataFlow.Lock = false;
        }

        /// <summary>
        /// Runs on the Load event before the form is first shown. The value cells it adds are the
        /// ones UpdateStatus later rewrites.
        /// </summary>
        private void FormStatus_Load(object sender, EventArgs e)
        {
            try
            {
                // The whole group is loaded once here. If the load fails or anything below throws,
                // the dialog closes before it is shown.
                this.m_Setpoints = (CSetpoints)CDataSet.DataSet.SetpointsSet["STATUS"];
                // A false result leaves no values to show, so the dialog closes with its lists
                // unfilled.
                if (!CDataSet.DataSet.DataFlow.LoadData(this.m_Setpoints))
                {
                    base.Close();
                }
                else
                {
                    this.list_Counter.BeginUpdate();
                    CSetpoint setpoint = (CSetpoint)this.m_Setpoints["CPURESET"];
                    // Walks the setpoint chain from CPURESET through Next, one setpoint per row.
                    // The chain needs at least as many entries as the list has rows (11);
                    // otherwise Next runs out and the catch closes the dialog.
                    for (int i = 0; i < this.list_Counter.Items.Count; i++)
                    {
                        ListViewItem item = this.list_Counter.Items[i];
                        // Without this, the sub-item's ForeColor is ignored and the row's style is
                        // used.
                        item.UseItemStyleForSubItems = false;
                        // This creates SubItems[1], which UpdateStatus later overwrites, so
                        // UpdateStatus must only run after a successful load.
                        item.SubItems.Add(setpoint.Value.ToString());
                        item.SubItems[1].ForeColor = Color.Blue;
                        setpoint = setpoint.Next;
                    }
                    this.list_Counter.EndUpdate();
                    this.list_ErrorCode.BeginUpdate();
                    // The error-code list walks its own chain from SELFERROR. Its four rows need
                    // four setpoints reachable through Next.
                    setpoint = (CSetpoint)this.m_Setpoints["SELFERROR"];
                    for (int j = 0; j < this.list_ErrorCode.Items.Count; j++)
                    {
                        ListViewItem item2 = this.list_ErrorCode.Items[j];
                        item2.UseItemStyleForSubItems = false;
                        item2.SubItems.Add(setpoint.Value.ToString());
                        item2.SubItems[1].ForeColor = Color.Blue;
                        setpoint = setpoint.Next;
                    }
                    this.list_ErrorCode.EndUpdate();
                    // Four uppercase hex digits, zero-padded: 255 shows as "00FF".
                    this.label_Calibration.Text = ((CSetpoint)this.m_Setpoints["CALIB"]).Value.ToString("X04");
                    this.label_ROM.Text = ((CSetpoint)this.m_Setpoints["ROM"]).Value.ToString("X04");
                    this.label_Setpoint.Text = ((CSetpoint)this.m_Setpoints["SP"]).Value.ToString("X04");
                }
            }
            catch
            {
                // Any exception while reading or filling closes the dialog, including a chain
                // shorter than its list.
                base.Close();
            }
        }

        /// <summary>
        /// Refreshes the shown values in place. If the load fails or throws, the display keeps its
        /// previous values.
        /// </summary>
        private void UpdateStatus()
        {
            try
            {
                // Reloads the whole group, not only the rows just cleared, so every cell and label
                // is refreshed together.
                if (CDataSet.DataSet.DataFlow.LoadData(this.m_Setpoints))
                {
                    this.list_Counter.BeginUpdate();
                    CSetpoint setpoint = (CSetpoint)this.m_Setpoints["CPURESET"];
                    for (int i = 0; i < this.list_Counter.Items.Count; i++)
                    {
                        // Replaces only the text of the cell added on load, so the blue colour set
                        // there is kept. Running this before a load would throw on SubItems[1],
                        // and the empty catch would hide it.
                        this.list_Counter.Items[i].SubItems[1].Text = setpoint.Value.ToString();
                        setpoint = setpoint.Next;
                    }
                    this.list_Counter.EndUpdate();
                    this.list_ErrorCode.BeginUpdate();
                    setpoint = (CSetpoint)this.m_Setpoints["SELFERROR"];
                    for (int j = 0; j < this.list_ErrorCode.Items.Count; j++)
                    {
                        this.list_ErrorCode.Items[j].SubItems[1].Text = setpoint.Value.ToString();
                        setpoint = setpoint.Next;
                    }
                    this.list_ErrorCode.EndUpdate();
                    // Uses the same hex format as on load: a value of 4096 shows as "1000".
                    this.label_Calibration.Text = ((CSetpoint)this.m_Setpoints["CALIB"]).Value.ToString("X04");
                    this.label_ROM.Text = ((CSetpoint)this.m_Setpoints["ROM"]).Value.ToString("X04");
                    this.label_Setpoint.Text = ((CSetpoint)this.m_Setpoints["SP"]).Value.ToString("X04");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer container if it is set, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The order in which rows are added to each list sets the
        /// register offsets used by the clear handlers, so inserting or reordering rows changes
        /// which device register each row resets.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem itemSelfTest = new ListViewItem(new string[] { "Last Self Test" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemSelfTest1 = new ListViewItem(new string[] { "Last Self Test-1" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemSelfTest2 = new ListViewItem(new string[] { "Last Self Test-2" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemSelfTest3 = new ListViewItem(new string[] { "Last Self Test-3" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemProcessorReset = new ListViewItem(new string[] { "Processor Reset" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemPowerLoss = new ListViewItem(new string[] { "Power Loss" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput1 = new ListViewItem(new string[] { "Output 1" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput2 = new ListViewItem(new string[] { "Output 2" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput3 = new ListViewItem(new string[] { "Output 3" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput4 = new ListViewItem(new string[] { "Output 4" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput5 = new ListViewItem(new string[] { "Output 5" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput6 = new ListViewItem(new string[] { "Output 6" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput7 = new ListViewItem(new string[] { "Output 7" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemOutput8 = new ListViewItem(new string[] { "Output 8" }, -1, Color.Navy, Color.Empty, (Font)null);
            ListViewItem itemAlarm = new ListViewItem(new string[] { "Alarm" }, -1, Color.Navy, Color.Empty, (Font)null);
            this.groupBox1 = new GroupBox();
            this.button_ClearErrorCode = new Button();
            this.list_ErrorCode = new ExListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.groupBox2 = new GroupBox();
            this.button_ClearAlarmCounter = new Button();
            this.list_Counter = new ExListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.groupBox3 = new GroupBox();
            this.label4 = new Label();
            this.label_ROM = new Label();
            this.label_Setpoint = new Label();
            this.label3 = new Label();
            this.label_Calibration = new Label();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.button_ClearErrorCode);
            this.groupBox1.Controls.Add(this.list_ErrorCode);
            this.groupBox1.Location = new Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(232, 164);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Error Codes";
            this.button_ClearErrorCode.Location = new Point(13, 135);
            this.button_ClearErrorCode.Name = "button_ClearErrorCode";
            this.button_ClearErrorCode.Size = new Size(205, 21);
            this.button_ClearErrorCode.TabIndex = 3;
            this.button_ClearErrorCode.Text = "Clear Selected Error Codes";
            this.button_ClearErrorCode.UseVisualStyleBackColor = true;
            this.button_ClearErrorCode.Click += new EventHandler(this.button_ClearErrorCode_Click);
            this.list_ErrorCode.BorderStyle = BorderStyle.FixedSingle;
            this.list_ErrorCode.CheckBoxes = true;
            this.list_ErrorCode.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.list_ErrorCode.FullRowSelect = true;
            this.list_ErrorCode.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            itemSelfTest.StateImageIndex = 0;
            itemSelfTest.UseItemStyleForSubItems = false;
            itemSelfTest1.StateImageIndex = 0;
            itemSelfTest1.UseItemStyleForSubItems = false;
            itemSelfTest2.StateImageIndex = 0;
            itemSelfTest2.UseItemStyleForSubItems = false;
            itemSelfTest3.StateImageIndex = 0;
            itemSelfTest3.UseItemStyleForSubItems = false;
            this.list_ErrorCode.Items.AddRange(new ListViewItem[] { itemSelfTest, itemSelfTest1, itemSelfTest2, itemSelfTest3 });
            this.list_ErrorCode.Location = new Point(13, 21);
            this.list_ErrorCode.Name = "list_ErrorCode";
            this.list_ErrorCode.Scrollable = false;
            this.list_ErrorCode.ShowGroups = false;
            this.list_ErrorCode.Size = new Size(205, 107);
            this.list_ErrorCode.TabIndex = 0;
            this.list_ErrorCode.UseCompatibleStateImageBehavior = false;
            this.list_ErrorCode.View = View.Details;
            this.columnHeader1.Text = "Items";
            this.columnHeader1.Width = 122;
            this.columnHeader2.Text = "Error Code";
            this.columnHeader2.Width = 75;
            this.groupBox2.Controls.Add(this.button_ClearAlarmCounter);
            this.groupBox2.Controls.Add(this.list_Counter);
            this.groupBox2.Location = new Point(245, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(206, 264);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Counters";
            this.button_ClearAlarmCounter.Location = new Point(13, 236);
            this.button_ClearAlarmCounter.Name = "button_ClearAlarmCounter";
            this.button_ClearAlarmCounter.Size = new Size(181, 21);
            this.button_ClearAlarmCounter.TabIndex = 5;
            this.button_ClearAlarmCounter.Text = "Clear Selected Counter";
            this.button_ClearAlarmCounter.UseVisualStyleBackColor = true;
            this.button_ClearAlarmCounter.Click += new EventHandler(this.button_ClearAlarmCounter_Click);
            this.list_Counter.BorderStyle = BorderStyle.FixedSingle;
            this.list_Counter.CheckBoxes = true;
            this.list_Counter.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4 });
            this.list_Counter.FullRowSelect = true;
            this.list_Counter.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            itemProcessorReset.StateImageIndex = 0;
            itemPowerLoss.StateImageIndex = 0;
            itemPowerLoss.UseItemStyleForSubItems = false;
            itemOutput1.StateImageIndex = 0;
            itemOutput1.UseItemStyleForSubItems = false;
            itemOutput2.StateImageIndex = 0;
            itemOutput2.UseItemStyleForSubItems = false;
            itemOutput3.StateImageIndex = 0;
            itemOutput3.UseItemStyleForSubItems = false;
            itemOutput4.StateImageIndex = 0;
            itemOutput4.UseItemStyleForSubItems = false;
            itemOutput5.StateImageIndex = 0;
            itemOutput5.UseItemStyleForSubItems = false;
            itemOutput6.StateImageIndex = 0;
            itemOutput6.UseItemStyleForSubItems = false;
            itemOutput7.StateImageIndex = 0;
            itemOutput7.UseItemStyleForSubItems = false;
            itemOutput8.StateImageIndex = 0;
            itemOutput8.UseItemStyleForSubItems = false;
            itemAlarm.StateImageIndex = 0;
            itemAlarm.UseItemStyleForSubItems = false;
            this.list_Counter.Items.AddRange(new ListViewItem[] { itemProcessorReset, itemPowerLoss, itemOutput1, itemOutput2, itemOutput3, itemOutput4, itemOutput5, itemOutput6, itemOutput7, itemOutput8, itemAlarm });
            this.list_Counter.Location = new Point(13, 19);
            this.list_Counter.MultiSelect = false;
            this.list_Counter.Name = "list_Counter";
            this.list_Counter.Scrollable = false;
            this.list_Counter.ShowGroups = false;
            this.list_Counter.Size = new Size(181, 211);
            this.list_Counter.TabIndex = 0;
            this.list_Counter.UseCompatibleStateImageBehavior = false;
            this.list_Counter.View = View.Details;
            this.columnHeader3.Text = "Items";
            this.columnHeader3.Width = 115;
            this.columnHeader4.Text = "Counter";
            this.columnHeader4.Width = 65;
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label_ROM);
            this.groupBox3.Controls.Add(this.label_Setpoint);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label_Calibration);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new Point(7, 176);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(232, 94);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Checksums (HEX)";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(30, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Setpoint:";
            this.label_ROM.BackColor = Color.White;
            this.label_ROM.BorderStyle = BorderStyle.FixedSingle;
            this.label_ROM.ForeColor = Color.Blue;
            this.label_ROM.Location = new Point(85, 42);
            this.label_ROM.Name = "label_ROM";
            this.label_ROM.Size = new Size(71, 19);
            this.label_ROM.TabIndex = 6;
            this.label_ROM.TextAlign = ContentAlignment.MiddleLeft;
            this.label_Setpoint.BackColor = Color.White;
            this.label_Setpoint.BorderStyle = BorderStyle.FixedSingle;
            this.label_Setpoint.ForeColor = Color.Blue;
            this.label_Setpoint.Location = new Point(85, 64);
            this.label_Setpoint.Name = "label_Setpoint";
            this.label_Setpoint.Size = new Size(71, 19);
            this.label_Setpoint.TabIndex = 3;
            this.label_Setpoint.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 44);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "ROM:";
            this.label_Calibration.BackColor = Color.White;
            this.label_Calibration.BorderStyle = BorderStyle.FixedSingle;
            this.label_Calibration.ForeColor = Color.Blue;
            this.label_Calibration.Location = new Point(85, 20);
            this.label_Calibration.Name = "label_Calibration";
            this.label_Calibration.Size = new Size(71, 19);
            this.label_Calibration.TabIndex = 1;
            this.label_Calibration.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Calibration:";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(460, 276);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormCounterStatus";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Monitor Status";
            base.Load += new EventHandler(this.FormStatus_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }

        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private IContainer components;
        private Button button_ClearAlarmCounter;
        private Button button_ClearErrorCode;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        /// <summary>
        /// Holds the 11 counter rows created below. Each gains its value cell only during the load
        /// handler.
        /// </summary>
        private ExListView list_Counter;
        private ExListView list_ErrorCode;
        private Label label_Calibration;
        private Label label_ROM;
        private Label label_Setpoint;
        private Label label1;
        private Label label3;
        private Label label4;
    }
}
