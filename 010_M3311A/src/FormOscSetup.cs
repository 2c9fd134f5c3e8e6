/*
 * Edits the oscillograph recorder setpoints from the "OSCSetup" group and saves them back to the
 * device. It also offers two static commands that trigger or clear recordings on the device.
 * OnInitialize loads the setpoints, and BindingSetpoint then attaches each control to its
 * setpoint. The winding radio group rebuilds the partition combo, whose selection writes back to
 * the partition setpoint. The pickup and trip buttons share one status dialog and rebind it to a
 * different setpoint before each display.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;

namespace M3311A
{
    public class FormOscSetup : M3311A.FormSetpointsBase
    {
        /// <summary>
        /// Created once in the constructor and reused by both function buttons, so its binding is
        /// replaced on every click.
        /// </summary>
        private M3311A.FormFunctionStatus m_Functions;
        private CSetpoint m_SetpointPartition;
        private System.ComponentModel.IContainer components;
        private M3311A.Inputs inputs1;
        private M3311A.Outputs outputs1;
        private System.Windows.Forms.GroupBox groupBox1;
        private BasicControls.EditControl edit_Delay;
        private BasicControls.RadiobaseGroup radios_Winding;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_Trip;
        private System.Windows.Forms.Button button_Pickup;
        private System.Windows.Forms.ComboBox combo_Partitions;
        private System.Windows.Forms.Label label1;

        public FormOscSetup()
        {
            InitializeComponent();
            m_Functions = new FormFunctionStatus();
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("OSCSetup");
                BindingSetpoint(null);
            }
            catch
            {
                // If loading or binding throws, the form closes instead of showing unbound
                // controls.
                Close();
            }
        }

        /// <summary>
        /// windingType indexes the three-entry capacity table, so it must be 0 to 2, one per
        /// winding radio button.
        /// </summary>
        private void UpdatePartitionNumber(int windingType)
        {
            int[] capacity = { 39, 23, 31 };
            int nCount = m_SetpointPartition.Max;
            int interval = 229376;
            int nRecordLength = capacity[windingType] * CDataSet.DataSet.Device.SamplingRate;

            combo_Partitions.BeginUpdate();
            combo_Partitions.Items.Clear();
            for (int i = 0; i < nCount; i++)
            {
                // Integer division truncates at each step. With capacity 39 and a sampling rate of
                // 16, nRecordLength is 624: i=0 gives 229376/2/624 = 183, and i=1 gives 76458/624
                // = 122. More partitions give shorter records.
                int recordLength = interval / (i + 2) / nRecordLength;
                combo_Partitions.Items.Add((i + 1).ToString() + ((i == 0) ? " partition / " : " partitions / ") + recordLength.ToString() + " cycles");
            }
            combo_Partitions.EndUpdate();
            // The partition value is 1-based and the combo index 0-based. Setting SelectedIndex
            // raises SelectedIndexChanged, which writes the same value back.
            combo_Partitions.SelectedIndex = m_SetpointPartition.Value - 1;
        }

        protected override void BindingSetpoint(string id)
        {
            // Must be assigned before UpdatePartitionNumber, which reads its Max and Value.
            m_SetpointPartition = m_Setpoints["PART"];
            inputs1.BindingSetpoint(m_Setpoints["IN"], m_Setpoints["IN_"]);
            outputs1.BindingSetpoint(m_Setpoints["OUT"]);

            edit_Delay.BindingSetpoint(m_Setpoints["DL"]);
            CSetpoint windingSetpoint = m_Setpoints["WINDING"];
            radios_Winding.BindingSetpoint(windingSetpoint);
            // The device value sets the initial list; later radio changes pass the control's Value
            // instead.
            UpdatePartitionNumber(windingSetpoint.DeviceValue);
        }

        // Save to M3311A
        private void _Save_Click(object sender, System.EventArgs e)
        {
            try
            {
                // When the winding changed, the DL setpoint gets ForceChange before saving. Any
                // exception here is ignored, so SaveSetpoints still runs.
                if (m_Setpoints["WINDING"].IsChanged)
                {
                    m_Setpoints["DL"].ForceChange = true;
                }
            }
            catch
            {
            }

            SaveSetpoints();
        }

        // OSC Manual Trigger
        public static void OSCTrigger()
        {
            // Only a CCommDataFlow can send the command; any other data flow makes this return
            // without a message.
            CCommDataFlow comm = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (comm == null)
                {
                    return;
                }
                if (Utility.CMessages.ShowQuestionYesNo("Do you really want to trigger the oscillograph?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                // Lock stays set only while the register write runs and is cleared on success, on
                // failure and in the catch.
                comm.Lock = true;
                if (comm.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 1))
                {
                    comm.Lock = false;
                    Utility.CMessages.ShowInformationMessage("   Oscillograph was triggered successfully.    ", "Oscillograph");
                }
                else
                {
                    comm.Lock = false;
                    Utility.CMessages.ShowErrorMessage(" Failed to trigger the oscillograph.     ");
                }
                comm.Lock = false;
            }
            catch
            {
                if (comm != null)
                {
                    comm.Lock = false;
                }
            }
        }

        // OSC Clear
        public static void OSCClear()
        {
            CCommDataFlow comm = CDataSet.DataSet.DataFlow as CCommDataFlow;
            try
            {
                if (comm == null)
                {
                    return;
                }
                // The status word sits three registers past the METER IO register. A negative read
                // means the load failed.
                CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["METER"]["IO"];

                int nDI = comm.LoadData(setpoint.Register + 3);
                if (nDI < 0)
                {
                    Utility.CMessages.ShowLoadSetpointsErrorMessage();
                    return;
                }

                // When bit 0x04 is clear, the user is told no record exists and nothing is
                // written.
                if ((nDI & 0x04) == 0)
                {
                    Utility.CMessages.ShowInformationMessage("No oscillograph record available.    ", "Oscillograph");
                    return;
                }

                if (Utility.CMessages.ShowQuestionYesNo("Do you really want to clear all oscillograph records?  ", "Oscillograph") != DialogResult.Yes)
                {
                    return;
                }
                comm.Lock = true;
                // Same locked write as OSCTrigger, but with value 2 instead of 1.
                if (comm.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["OSCDownload"]["SET"].Register, 2))
                {
                    comm.Lock = false;
                    Utility.CMessages.ShowInformationMessage("  Oscillograph records were cleared successfully.    ", "Oscillograph");
                }
                else
                {
                    comm.Lock = false;
                    Utility.CMessages.ShowErrorMessage("  Failed to clear oscillograph records.    ");
                }
            }
            catch
            {
                if (comm != null)
                {
                    comm.Lock = false;
                }
            }
        }

        private void button_Pickup_Click(object sender, System.EventArgs e)
        {
            m_Functions.BindingSetpoints(m_Setpoints["FPU"]);
            m_Functions.Text = "Function Pickup Status";
            m_Functions.ShowDialog(this);
        }

        private void button_Trip_Click(object sender, System.EventArgs e)
        {
            m_Functions.BindingSetpoints(m_Setpoints["FTO"]);
            m_Functions.Text = "Function Trip Status";
            m_Functions.ShowDialog(this);
        }

        private void radios_Winding_ControlChanged(Control control)
        {
            UpdatePartitionNumber(radios_Winding.Value);
        }

        private void combo_Partitions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 maps to partition 1, keeping the 1-based setpoint value.
            m_SetpointPartition.Value = combo_Partitions.SelectedIndex + 1;
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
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
        /// Designer layout; it also hooks the Save click, the winding change and the combo
        /// selection handlers that drive the logic above.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Delay = new BasicControls.EditControl();
            this.combo_Partitions = new System.Windows.Forms.ComboBox();
            this.outputs1 = new M3311A.Outputs();
            this.inputs1 = new M3311A.Inputs();
            this.radios_Winding = new BasicControls.RadiobaseGroup();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_Trip = new System.Windows.Forms.Button();
            this.button_Pickup = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(236, 331);
            this.save.Click +=new EventHandler(_Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(326, 331);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.combo_Partitions);
            this.groupBox1.Location = new System.Drawing.Point(8, 119);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(402, 74);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Partitions:";
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Post Trigger Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(6, 44);
            this.edit_Delay.Max = 95;
            this.edit_Delay.MinimumUnitWidth = 42;
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(390, 21);
            this.edit_Delay.TabIndex = 1;
            this.edit_Delay.Unit = "%";
            // 
            // combo_Partitions
            // 
            this.combo_Partitions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Partitions.ForeColor = System.Drawing.Color.Blue;
            this.combo_Partitions.FormattingEnabled = true;
            this.combo_Partitions.Location = new System.Drawing.Point(117, 19);
            this.combo_Partitions.MaxDropDownItems = 16;
            this.combo_Partitions.Name = "combo_Partitions";
            this.combo_Partitions.Size = new System.Drawing.Size(238, 21);
            this.combo_Partitions.TabIndex = 0;
            this.combo_Partitions.SelectedIndexChanged += new System.EventHandler(this.combo_Partitions_SelectedIndexChanged);
            // 
            // outputs1
            // 
            this.outputs1.Caption = "Trigger Outputs";
            this.outputs1.EnableEmptyWarning = false;
            this.outputs1.Location = new System.Drawing.Point(8, 199);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(402, 60);
            this.outputs1.TabIndex = 4;
            // 
            // inputs1
            // 
            this.inputs1.Caption = "Trigger Inputs";
            this.inputs1.Location = new System.Drawing.Point(8, 265);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(402, 60);
            this.inputs1.TabIndex = 5;
            // 
            // radios_Winding
            // 
            this.radios_Winding.Caption = "Winding Config";
            this.radios_Winding.ControlAutoSize = false;
            this.radios_Winding.CountPerRow = 3;
            this.radios_Winding.Location = new System.Drawing.Point(8, 69);
            this.radios_Winding.Name = "radios_Winding";
            this.radios_Winding.RadioHeight = 16;
            this.radios_Winding.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton17,
        this.radioButton18,
        this.radioButton19};
            this.radios_Winding.RightMargin = 18;
            this.radios_Winding.Size = new System.Drawing.Size(402, 44);
            this.radios_Winding.TabIndex = 3;
            this.radios_Winding.ControlChanged += new Utility.Event_ControlChanged(this.radios_Winding_ControlChanged);
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.ForeColor = System.Drawing.Color.Navy;
            this.radioButton17.Location = new System.Drawing.Point(16, 18);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(111, 17);
            this.radioButton17.TabIndex = 0;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "Store All Windings";
            this.radioButton17.UseVisualStyleBackColor = false;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.ForeColor = System.Drawing.Color.Navy;
            this.radioButton18.Location = new System.Drawing.Point(139, 18);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(111, 17);
            this.radioButton18.TabIndex = 1;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "Store W1 and W2";
            this.radioButton18.UseVisualStyleBackColor = false;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.ForeColor = System.Drawing.Color.Navy;
            this.radioButton19.Location = new System.Drawing.Point(262, 18);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(134, 17);
            this.radioButton19.TabIndex = 2;
            this.radioButton19.TabStop = true;
            this.radioButton19.Text = "Store W1, W2 and W3";
            this.radioButton19.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_Trip);
            this.groupBox2.Controls.Add(this.button_Pickup);
            this.groupBox2.Location = new System.Drawing.Point(8, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(402, 58);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Function Trigger";
            // 
            // button_Trip
            // 
            this.button_Trip.Location = new System.Drawing.Point(247, 21);
            this.button_Trip.Name = "button_Trip";
            this.button_Trip.Size = new System.Drawing.Size(126, 25);
            this.button_Trip.TabIndex = 1;
            this.button_Trip.Tag = "Trip";
            this.button_Trip.Text = "Function Trip";
            this.button_Trip.UseVisualStyleBackColor = true;
            this.button_Trip.Click += button_Trip_Click;
            // 
            // button_Pickup
            // 
            this.button_Pickup.Location = new System.Drawing.Point(31, 21);
            this.button_Pickup.Name = "button_Pickup";
            this.button_Pickup.Size = new System.Drawing.Size(137, 25);
            this.button_Pickup.TabIndex = 0;
            this.button_Pickup.Tag = "Pickup";
            this.button_Pickup.Text = "Function Pickup";
            this.button_Pickup.UseVisualStyleBackColor = true;
            this.button_Pickup.Click += button_Pickup_Click;
            // 
            // FormOscSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(419, 361);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.radios_Winding);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.outputs1);
            this.Controls.Add(this.inputs1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormOscSetup";
            this.Text = "Setup Oscillograph Recorder";
            this.Controls.SetChildIndex(this.inputs1, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.outputs1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.radios_Winding, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
