/*
 * Opens a small tool window for editing the simulated analog channels of a connected device:
 * frequency, one voltage, five currents, seven angles and a sequence flag. On load it sends the
 * simulation-load command, reads 14 raw registers, converts them to display units in DataBuffer
 * and copies those into the edit controls. When an edit control loses focus with a changed value,
 * its handler converts the value back to raw units and SendToDevice writes the data, address and
 * send command in turn. Every protocol exchange here sets flow.Lock before it and clears it
 * afterwards, and ShowForm keeps at most one instance open.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using Utility;

#endregion

namespace M3311A
{
	public class FormSimulation: System.Windows.Forms.Form
	{
        #region Constants

        /// <summary>
        /// Register_data is both the start of the 14-word block read on load and the single value
        /// slot for writes; the length, address and command registers follow it.
        /// </summary>
        private const int Register_data = 1948;
        private const int Register_length = 1964;
        private const int Register_address = 1965;
        private const int Register_command = 1966;

        private const int CMD_read = 1;
        private const int CMD_write = 2;
        private const int CMD_simu_load = 3;
        private const int CMD_simu_send = 4;

        /// <summary>
        /// Raw-to-display ratios: a raw current of 2700 maps to 500, and a raw voltage of 3112 maps
        /// to 1200.
        /// </summary>
        private const int ISCALE = 2700;
        private const int VSCALE = 3112;

        #endregion

        #region Static Members

        /// <summary>
        /// Set by ShowForm and cleared in FormClosed, so a later ShowForm builds a fresh form
        /// instead of reusing a closed one.
        /// </summary>
        private static FormSimulation m_Instance;

        #endregion

        #region Private data

        /// <summary>
        /// Slot numbers equal the controls' TabIndex values: 0 frequency, 1 voltage, 2-6 currents,
        /// 7-12 angles, 13 sequence. The handlers use TabIndex both as the slot here and as the
        /// device address, so changing the tab order changes what gets written.
        /// </summary>
        int[] DataBuffer = new int[14];    // Freq, Vx, W1-W4, Ground, Ax, AW1-AW4, AGnd, Sequence

        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private BasicControls.EditControl edit_Freq;
        private GroupBox groupBox2;
        private BasicControls.EditControl edit_Vx;
        private BasicControls.EditControl edit_W1;
        private BasicControls.EditControl edit_W4;
        private BasicControls.EditControl edit_W3;
        private BasicControls.EditControl edit_W2;
        private BasicControls.EditControl edit_W2G;
        private GroupBox groupBox3;
        private BasicControls.EditControl edit_AW1;
        private BasicControls.EditControl edit_Ax;
        private BasicControls.EditControl edit_AW4;
        private BasicControls.EditControl edit_AW3;
        private BasicControls.EditControl edit_AW2;
        private BasicControls.EditControl edit_AGnd;
        private Label label1;
        private BasicControls.OptionControl option_Sequence;
        private BasicControls.OptionControl option_Enable;
        private Label label2;
        /// <summary>
        /// Holds the 13 edit controls in DataBuffer slot order 0-12; the sequence flag has no edit
        /// control and is handled separately.
        /// </summary>
        private BasicControls.EditControl[] group = new BasicControls.EditControl[13];

        #endregion

        /// <summary>
        /// Without a CCommDataFlow, Load skips the device read, so every control is set from the
        /// all-zero DataBuffer instead of its designer default.
        /// </summary>
        public FormSimulation()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            // Check wether it is suitable for the connection.
            if (!(CDataSet.DataSet.DataFlow is CCommDataFlow))
            {
                // No machined connected, dissmiss the form.
                DialogResult = DialogResult.Cancel;
            }
        }

        #region static member functions

        // Show Function.
        public static void ShowForm(Form parent)
        {
            // Create a new instance if not.
            if (m_Instance == null)
            {	// Create a new instance.
                m_Instance = new FormSimulation();
            }

            // Show returns at once; calling ShowForm again only re-shows the existing window.
            m_Instance.Show();
        } // End public static void ShowForm(Form parent)

        #endregion

        #region Events

        private void FormSimulation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear the instance.
            m_Instance = null;
        }

        /// <summary>
        /// Handles loading of the form.
        /// </summary>
        private void FormSimulation_Load(object sender, EventArgs e)
        {
            CCommDataFlow flow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (flow != null)
            {
                flow.Lock = true;
                int[] buffer = new int[14];
                // The load command is written before the read, and Lock stays set across both
                // steps.
                flow.Protocol.WriteData(Register_command, CMD_simu_load);
                flow.Protocol.ReadData(Register_data, buffer, 14);
                flow.Lock = false;

                // Multiplying before dividing keeps integer precision. With a nominal frequency of
                // 60 and raw 4096: 4096 * 6000 * 16 / 65536 = 6000.
                DataBuffer[0] = buffer[0] * CDataSet.DataSet.Device.NominalFrequency * 100 * 16 / 65536;
                DataBuffer[1] = buffer[1] * 1200 / VSCALE;      // Voltage
                // Integer division truncates, so raw 2700 gives 500 but raw 2705 also gives 500.
                DataBuffer[2] = buffer[2] * 500 / ISCALE;
                DataBuffer[3] = buffer[3] * 500 / ISCALE;
                DataBuffer[4] = buffer[4] * 500 / ISCALE;
                DataBuffer[5] = buffer[5] * 500 / ISCALE;
                DataBuffer[6] = buffer[6] * 500 / ISCALE;
                // Raw angles span 0-65535 for a full turn: raw 16384 gives 90.
                DataBuffer[7] = buffer[7] * 360 / 65536;
                DataBuffer[8] = buffer[8] * 360 / 65536;
                DataBuffer[9] = buffer[9] * 360 / 65536;
                DataBuffer[10] = buffer[10] * 360 / 65536;
                DataBuffer[11] = buffer[11] * 360 / 65536;
                DataBuffer[12] = buffer[12] * 360 / 65536;
                DataBuffer[13] = buffer[13];
            }

            // Save controls at group
            int index = 0;
            group[index++] = this.edit_Freq;

            group[index++] = this.edit_Vx;
            group[index++] = this.edit_W1;
            group[index++] = this.edit_W2;
            group[index++] = this.edit_W3;
            group[index++] = this.edit_W4;
            group[index++] = this.edit_W2G;

            group[index++] = this.edit_Ax;
            group[index++] = this.edit_AW1;
            group[index++] = this.edit_AW2;
            group[index++] = this.edit_AW3;
            group[index++] = this.edit_AW4;
            group[index++] = this.edit_AGnd;

            // Only slots 0-12 have controls; slot 13 is turned into the option value below.
            for (index = 0; index < group.Length; index++)
            {
                group[index].Value = DataBuffer[index];
            }

            // Any nonzero raw value counts as set.
            option_Sequence.Value = DataBuffer[13] != 0;    // 1 == Sequence
        }

        #endregion

        #region help function for sending message

        /// <summary>
        /// Send a simulation setup value to specifi register address.
        /// </summary>
        private void SendToDevice(int index, int value)
        {
            CCommDataFlow flow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (flow != null)
            {
                flow.Lock = true;
                // The data and address writes must come before the command write, which is issued
                // last.
                flow.Protocol.WriteData(Register_data, value);
                flow.Protocol.WriteData(Register_address, index);
                flow.Protocol.WriteData(Register_command, CMD_simu_send);
                flow.Lock = false;
            }
        }

        #endregion

        #region Event Over

        private void edit_Freq_Leave(object sender, EventArgs e)
        {
            int value = ((BasicControls.EditControl)sender).Value;
            int index = ((BasicControls.EditControl)sender).TabIndex;
            // Comparing against DataBuffer means leaving a field without changing it sends
            // nothing.
            if (DataBuffer[index] != value)
            {
                DataBuffer[index] = value;
                // This is the inverse of the load conversion. The shift and divisions run first
                // and the mask applies to the quotient: with nominal 60 and value 6000, 6000<<16 =
                // 393216000, /16 = 24576000, /6000 = 4096.
                SendToDevice(index, (value << 16) / 16 / (CDataSet.DataSet.Device.NominalFrequency * 100) & 0xffff);
            }
        }//End private void edit_Freq_Leave(object sender, EventArgs e)

        private void edit_Currents_Leave(object sender, EventArgs e)
        {
            int value = ((BasicControls.EditControl)sender).Value;
            int index = ((BasicControls.EditControl)sender).TabIndex;
            if (DataBuffer[index] != value)
            {
                DataBuffer[index] = value;
                // This is the inverse of the load scaling: 500 becomes 2700.
                SendToDevice(index, value * ISCALE / 500);
            }
        } // End private void edit_Currents_Leave(object sender, EventArgs e)

        private void edit_Voltage_Leave(object sender, EventArgs e)
        {
            int value = ((BasicControls.EditControl)sender).Value;
            int index = ((BasicControls.EditControl)sender).TabIndex;
            if (DataBuffer[index] != value)
            {
                DataBuffer[index] = value;
                // The value 1200 becomes 3112.
                SendToDevice(index, value * VSCALE / 1200);
            }
        } // End private void edit_Voltage_Leave(object sender, EventArgs e)

        private void edit_Angle_Leave(object sender, EventArgs e)
        {
            int value = ((BasicControls.EditControl)sender).Value;
            int index = ((BasicControls.EditControl)sender).TabIndex;
            if (DataBuffer[index] != value)
            {
                DataBuffer[index] = value;
                // The value 90 gives 5898240 / 360 = 16384. A value of 360 gives 65536, which the
                // mask turns into 0, the same raw value as 0 degrees.
                SendToDevice(index, (value << 16) / 360 & 0xffff);
            }
        } // End private void edit_Angle_Leave(object sender, EventArgs e)

        private void option_Sequence_ControlChanged(Control control)
        {
            // TabIndex 13 addresses slot 13. DataBuffer is not updated here; the flag is sent on
            // every change.
            int index = option_Sequence.TabIndex;
            SendToDevice(index, option_Sequence.Value ? 1 : 0);
        }

        private void option_Enable_ControlChanged(Control control)
        {
            CCommDataFlow flow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (flow == null)
                return;

            flow.Lock = true;

            // Each write runs only if the one before it returned true, so a failed address or data
            // write skips the command. The lock is released whatever the results.
            if (flow.Protocol.WriteData(Register_address, 0x7000))   // 0x7000 should be enable the event
            {
                if (flow.Protocol.WriteData(Register_data, option_Enable.Value ? 0x55aa : 0)) // Trigger the event
                {
                    flow.Protocol.WriteData(Register_command, CMD_write);    // Enable User Trigger event to the bus
                }
            }

            flow.Lock = false;
        } // End private void option_Enable_ControlChanged(Control control)

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup of the component container before base disposal.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            edit_Freq = new global::BasicControls.EditControl();
            groupBox2 = new GroupBox();
            edit_W2G = new global::BasicControls.EditControl();
            edit_W4 = new global::BasicControls.EditControl();
            edit_W3 = new global::BasicControls.EditControl();
            edit_W2 = new global::BasicControls.EditControl();
            edit_W1 = new global::BasicControls.EditControl();
            edit_Vx = new global::BasicControls.EditControl();
            groupBox3 = new GroupBox();
            label1 = new Label();
            option_Sequence = new global::BasicControls.OptionControl();
            edit_AGnd = new global::BasicControls.EditControl();
            edit_AW4 = new global::BasicControls.EditControl();
            edit_AW3 = new global::BasicControls.EditControl();
            edit_AW2 = new global::BasicControls.EditControl();
            edit_AW1 = new global::BasicControls.EditControl();
            edit_Ax = new global::BasicControls.EditControl();
            option_Enable = new global::BasicControls.OptionControl();
            label2 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Freq);
            this.groupBox1.Location = new System.Drawing.Point(5, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Frequency";
            // 
            // edit_Freq
            // 
            this.edit_Freq.Caption = "Frequency:";
            this.edit_Freq.Location = new System.Drawing.Point(44, 13);
            this.edit_Freq.Max = 20000;
            this.edit_Freq.Min = 200;
            this.edit_Freq.Name = "edit_Freq";
            this.edit_Freq.Scaled = 100;
            this.edit_Freq.Size = new System.Drawing.Size(396, 21);
            this.edit_Freq.TabIndex = 0;
            this.edit_Freq.Unit = "Hz";
            this.edit_Freq.Value = 6000;
            this.edit_Freq.Leave += new System.EventHandler(this.edit_Freq_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_W2G);
            this.groupBox2.Controls.Add(this.edit_W4);
            this.groupBox2.Controls.Add(this.edit_W3);
            this.groupBox2.Controls.Add(this.edit_W2);
            this.groupBox2.Controls.Add(this.edit_W1);
            this.groupBox2.Controls.Add(this.edit_Vx);
            this.groupBox2.Location = new System.Drawing.Point(5, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 134);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Magnitude";
            // 
            // edit_W2G
            // 
            this.edit_W2G.Caption = "Ground Currents:";
            this.edit_W2G.Location = new System.Drawing.Point(18, 106);
            this.edit_W2G.Max = 10000;
            this.edit_W2G.Name = "edit_W2G";
            this.edit_W2G.Scaled = 100;
            this.edit_W2G.Size = new System.Drawing.Size(422, 21);
            this.edit_W2G.TabIndex = 6;
            this.edit_W2G.Unit = "A";
            this.edit_W2G.Value = 500;
            this.edit_W2G.Leave += new System.EventHandler(this.edit_Currents_Leave);
            // 
            // edit_W4
            // 
            this.edit_W4.Caption = "W4 Phase Currents:";
            this.edit_W4.Location = new System.Drawing.Point(6, 88);
            this.edit_W4.Max = 10000;
            this.edit_W4.Name = "edit_W4";
            this.edit_W4.Scaled = 100;
            this.edit_W4.Size = new System.Drawing.Size(434, 21);
            this.edit_W4.TabIndex = 5;
            this.edit_W4.Unit = "A";
            this.edit_W4.Value = 500;
            this.edit_W4.Leave += new System.EventHandler(this.edit_Currents_Leave);
            // 
            // edit_W3
            // 
            this.edit_W3.Caption = "W3 Phase Currents:";
            this.edit_W3.Location = new System.Drawing.Point(6, 70);
            this.edit_W3.Max = 10000;
            this.edit_W3.Name = "edit_W3";
            this.edit_W3.Scaled = 100;
            this.edit_W3.Size = new System.Drawing.Size(434, 21);
            this.edit_W3.TabIndex = 4;
            this.edit_W3.Unit = "A";
            this.edit_W3.Value = 500;
            this.edit_W3.Leave += new System.EventHandler(this.edit_Currents_Leave);
            // 
            // edit_W2
            // 
            this.edit_W2.Caption = "W2 Phase Currents:";
            this.edit_W2.Location = new System.Drawing.Point(6, 52);
            this.edit_W2.Max = 10000;
            this.edit_W2.Name = "edit_W2";
            this.edit_W2.Scaled = 100;
            this.edit_W2.Size = new System.Drawing.Size(434, 21);
            this.edit_W2.TabIndex = 3;
            this.edit_W2.Unit = "A";
            this.edit_W2.Value = 500;
            this.edit_W2.Leave += new System.EventHandler(this.edit_Currents_Leave);
            // 
            // edit_W1
            // 
            this.edit_W1.Caption = "W1 Phase Currents:";
            this.edit_W1.Location = new System.Drawing.Point(6, 34);
            this.edit_W1.Max = 10000;
            this.edit_W1.Name = "edit_W1";
            this.edit_W1.Scaled = 100;
            this.edit_W1.Size = new System.Drawing.Size(434, 21);
            this.edit_W1.TabIndex = 2;
            this.edit_W1.Unit = "A";
            this.edit_W1.Value = 500;
            this.edit_W1.Leave += new System.EventHandler(this.edit_Currents_Leave);
            // 
            // edit_Vx
            // 
            this.edit_Vx.Caption = "Voltage:";
            this.edit_Vx.Location = new System.Drawing.Point(64, 14);
            this.edit_Vx.Max = 2400;
            this.edit_Vx.Name = "edit_Vx";
            this.edit_Vx.Scaled = 10;
            this.edit_Vx.Size = new System.Drawing.Size(376, 21);
            this.edit_Vx.TabIndex = 1;
            this.edit_Vx.Unit = "V";
            this.edit_Vx.Value = 1200;
            this.edit_Vx.Leave += new System.EventHandler(this.edit_Voltage_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.option_Sequence);
            this.groupBox3.Controls.Add(this.edit_AGnd);
            this.groupBox3.Controls.Add(this.edit_AW4);
            this.groupBox3.Controls.Add(this.edit_AW3);
            this.groupBox3.Controls.Add(this.edit_AW2);
            this.groupBox3.Controls.Add(this.edit_AW1);
            this.groupBox3.Controls.Add(this.edit_Ax);
            this.groupBox3.Location = new System.Drawing.Point(5, 221);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(450, 154);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Angle";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "W1/W2/W3/W3 Phase: ";
            // 
            // option_Sequence
            // 
            this.option_Sequence.DisableCaption = "Sequence";
            this.option_Sequence.EnableCaption = "Nonsequence";
            this.option_Sequence.ForeColor = System.Drawing.Color.Navy;
            this.option_Sequence.Location = new System.Drawing.Point(176, 131);
            this.option_Sequence.Name = "option_Sequence";
            this.option_Sequence.Size = new System.Drawing.Size(197, 16);
            this.option_Sequence.TabIndex = 13;
            this.option_Sequence.ControlChanged += new Utility.Event_ControlChanged(this.option_Sequence_ControlChanged);
            // 
            // edit_AGnd
            // 
            this.edit_AGnd.Caption = "Ground:";
            this.edit_AGnd.Location = new System.Drawing.Point(28, 108);
            this.edit_AGnd.Max = 360;
            this.edit_AGnd.Name = "edit_AGnd";
            this.edit_AGnd.Size = new System.Drawing.Size(412, 21);
            this.edit_AGnd.TabIndex = 12;
            this.edit_AGnd.Unit = "degree";
            this.edit_AGnd.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // edit_AW4
            // 
            this.edit_AW4.Caption = "W4 Phase:";
            this.edit_AW4.Location = new System.Drawing.Point(18, 89);
            this.edit_AW4.Max = 360;
            this.edit_AW4.Name = "edit_AW4";
            this.edit_AW4.Size = new System.Drawing.Size(422, 21);
            this.edit_AW4.TabIndex = 11;
            this.edit_AW4.Unit = "degree";
            this.edit_AW4.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // edit_AW3
            // 
            this.edit_AW3.Caption = "W3 Phase:";
            this.edit_AW3.Location = new System.Drawing.Point(18, 70);
            this.edit_AW3.Max = 360;
            this.edit_AW3.Name = "edit_AW3";
            this.edit_AW3.Size = new System.Drawing.Size(422, 21);
            this.edit_AW3.TabIndex = 10;
            this.edit_AW3.Unit = "degree";
            this.edit_AW3.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // edit_AW2
            // 
            this.edit_AW2.Caption = "W2 Phase:";
            this.edit_AW2.Location = new System.Drawing.Point(18, 52);
            this.edit_AW2.Max = 360;
            this.edit_AW2.Name = "edit_AW2";
            this.edit_AW2.Size = new System.Drawing.Size(422, 21);
            this.edit_AW2.TabIndex = 9;
            this.edit_AW2.Unit = "degree";
            this.edit_AW2.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // edit_AW1
            // 
            this.edit_AW1.Caption = "W1 Phase:";
            this.edit_AW1.Location = new System.Drawing.Point(18, 34);
            this.edit_AW1.Max = 360;
            this.edit_AW1.Name = "edit_AW1";
            this.edit_AW1.Size = new System.Drawing.Size(422, 21);
            this.edit_AW1.TabIndex = 8;
            this.edit_AW1.Unit = "degree";
            this.edit_AW1.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // edit_Ax
            // 
            this.edit_Ax.Caption = "Vx:";
            this.edit_Ax.Location = new System.Drawing.Point(28, 15);
            this.edit_Ax.Max = 360;
            this.edit_Ax.Name = "edit_Ax";
            this.edit_Ax.Size = new System.Drawing.Size(412, 21);
            this.edit_Ax.TabIndex = 7;
            this.edit_Ax.Unit = "degree";
            this.edit_Ax.Leave += new System.EventHandler(this.edit_Angle_Leave);
            // 
            // option_Enable
            // 
            this.option_Enable.ForeColor = System.Drawing.Color.Navy;
            this.option_Enable.Location = new System.Drawing.Point(124, 16);
            this.option_Enable.Name = "option_Enable";
            this.option_Enable.Size = new System.Drawing.Size(202, 16);
            this.option_Enable.TabIndex = 3;
            this.option_Enable.ControlChanged += new Utility.Event_ControlChanged(this.option_Enable_ControlChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Simulation:";
            // 
            // FormSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(467, 384);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.option_Enable);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSimulation";
            this.ShowIcon = false;
            this.Text = "Analog Channels";
            this.Load += new System.EventHandler(this.FormSimulation_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSimulation_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
