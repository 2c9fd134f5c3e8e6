/*
 * Edits the through-fault protection setpoints and a preset cumulative I²T value in one dialog.
 * Initialization loads the "TF" setpoint group into m_Setpoints before anything reads that
 * collection. It then decodes the preset from four chained 16-bit setpoints and binds each control
 * to its setpoint. The preset is edited only when the device data flow is a CCommDataFlow. It is
 * written on its own, after the base save, and only if the user changed it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BasicControls;
using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3311A
{
    public class FormTF : FormSetpointsBase
    {
        /// <summary>
        /// Null when the device data flow is not a CCommDataFlow; every preset path checks it to
        /// decide whether the preset can be read or written.
        /// </summary>
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// Preset last read from or written to the device, in edit_Preset units; OnAfterSave
        /// compares against it to skip unchanged writes.
        /// </summary>
        private int m_PresetValue;

        public FormTF()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            // The order matters: LoadPresetValue and BindingSetpoint both index m_Setpoints, which
            // LoadSetpoints fills. Any failure closes the dialog.
            try
            {
                LoadSetpoints("TF");

                LoadPresetValue();

                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable, inputs, outputs, "1.E");

            // The pickup control also receives the setpoint's Previous link, so it is bound to a
            // pair of setpoints.
            Setpoint.CSetpoint setpoint = m_Setpoints["1.PU"];
            edit_Pickup.BindingSetpoint(setpoint, setpoint.Previous);

            edit_Threshold.BindingSetpoint(m_Setpoints["1.THRESH"]);
            edit_Number.BindingSetpoint(m_Setpoints["1.NUM"]);
            edit_Delay.BindingSetpoint(m_Setpoints["1.DL"]);

            currentSumming.BindingSetpoint(m_Setpoints["1.SEL"]);

            option_Inrush.BindingSetpoint(m_Setpoints["1.INRUSH"]);
        }

        private void LoadPresetValue()
        {
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;

                // Without a comm data flow the preset cannot be read, so the field shows 0 and
                // stays disabled.
                if (m_DataFlow == null)
                {
                    edit_Preset.Value = 0;
                    edit_Preset.Enabled = false;
                }
                else
                {
                    CSetpoint setpoint = m_Setpoints["PRESET"];

                    // Packs the four chained words most significant first: PRESET is bits 63–48
                    // and its third Next is bits 15–0.
                    ulong value = (ulong)setpoint.Value << 48 | (ulong)setpoint.Next.Value << 32 | (ulong)setpoint.Next.Next.Value << 16 | (ulong)setpoint.Next.Next.Next.Value;

                    // Reverses the encoding in SaveData, which stores value × 10 shifted left 14.
                    // For example, 500 is stored as 5000 << 14 = 81,920,000; shifting right 14
                    // gives 5000, and dividing by 10 gives 500.
                    value = value >> 14;

                    double d = (int)value / 10.0;

                    // Values above the control's Max (100000000) are clamped so the control can
                    // hold them.
                    m_PresetValue = d > edit_Preset.Max ? edit_Preset.Max : (int)d;
                    edit_Preset.Value = m_PresetValue;
                }
            }
            catch
            {
                Close();
            }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        protected override bool OnBeforeSave()
        {
            // Runs before the base save writes setpoints. It starts a winding-summing update with
            // the "1.SEL" setpoint and 1, and never vetoes the save.
            CWindingInformation.Winding.BeginUpdateWindingSumming(m_Setpoints["1.SEL"], 1);

            return true;
        }

        protected override bool OnAfterSave()
        {
            if (m_DataFlow == null)
            {
                return true;
            }

            // The preset is written only when it differs from the last known device value.
            // m_PresetValue is updated only after a successful write, so a failed write is tried
            // again on the next save.
            if (edit_Preset.Value != m_PresetValue)
            {
                if (!SaveData(0, edit_Preset.Value))
                {
                    return false;
                }

                m_PresetValue = edit_Preset.Value;
            }

            return true;
        }
        
        /// <summary>
        /// Writes the preset at register TFPRESET + 4 × index. The device gets the words least
        /// significant first, while the cached PRESET chain holds them most significant first.
        /// </summary>
        private bool SaveData(int index, int value)
        {
            CSetpoint setpoint = CDataSet.DataSet.SetpointsSet["MISC"]["TFPRESET"];

            // Same encoding LoadPresetValue decodes: 500 becomes 5000 << 14 = 81,920,000, then is
            // split into four 16-bit words.
            ulong v = (ulong)value * 10 << 14;

            int[] data = new int[] { (int)(v & 0xFFFF), (int)((v >> 16) & 0xFFFF), (int)((v >> 32) & 0xFFFF), (int)((v >> 48) & 0xFFFF) };

            if (!m_DataFlow.SaveData(setpoint.Register + 4 * index, data))
            {
                // On a failed write the cached PRESET setpoints are left unchanged, and false
                // stops OnAfterSave.
                CMessages.ShowSaveSetpointsErrorMessage();
                return false;
            }

            setpoint = m_Setpoints["PRESET"];

            // Updates the cached PRESET chain to match what was written, high word first, in the
            // same order LoadPresetValue reads it.
            setpoint.InitValue((int)((v >> 48) & 0xFFFF));

            setpoint = setpoint.Next;

            setpoint.InitValue((int)((v >> 32) & 0xFFFF));

            setpoint = setpoint.Next;

            setpoint.InitValue((int)((v >> 16) & 0xFFFF));

            setpoint = setpoint.Next;

            setpoint.InitValue((int)(v & 0xFFFF));

            return true;
        }

        private void edit_Preset_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the preset disabled whenever anything re-enables it while no comm data flow
            // exists.
            if (m_DataFlow == null)
            {
                edit_Preset.Enabled = false;
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.currentSumming = new Summing(this.components);
            this.edit_Preset = new BasicControls.EditControl();
            this.label2 = new System.Windows.Forms.Label();
            this.option_Inrush = new BasicControls.OptionControl();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Pickup = new BasicControls.EditControl();
            this.edit_Number = new BasicControls.EditControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Threshold = new BasicControls.EditControl();
            this.enable = new BasicControls.ButtonEnable();
            this.inputs = new M3311A.Inputs();
            this.outputs = new M3311A.Outputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(498, 246);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(588, 246);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentSumming);
            this.groupBox1.Controls.Add(this.edit_Preset);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.option_Inrush);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.edit_Pickup);
            this.groupBox1.Controls.Add(this.edit_Number);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Threshold);
            this.groupBox1.Controls.Add(this.enable);
            this.groupBox1.Controls.Add(this.inputs);
            this.groupBox1.Controls.Add(this.outputs);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(664, 233);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // currentSumming
            // 
            this.currentSumming.CountPerRow = 6;
            this.currentSumming.Location = new System.Drawing.Point(215, 104);
            this.currentSumming.Name = "currentSumming";
            this.currentSumming.Size = new System.Drawing.Size(330, 18);
            this.currentSumming.TabIndex = 17;
            // 
            // edit_Preset
            // 
            this.edit_Preset.Caption = "Preset Cumulative I²T:";
            this.edit_Preset.Location = new System.Drawing.Point(19, 145);
            this.edit_Preset.Max = 100000000;
            this.edit_Preset.MaxTextLength = 11;
            this.edit_Preset.MinimumUnitWidth = 130;
            this.edit_Preset.Name = "edit_Preset";
            this.edit_Preset.Scaled = 100;
            this.edit_Preset.Size = new System.Drawing.Size(563, 20);
            this.edit_Preset.TabIndex = 6;
            this.edit_Preset.Unit = "kA² Cycles";
            this.edit_Preset.EnabledChanged += new System.EventHandler(this.edit_Preset_EnabledChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Inrush Block by Even Harmonics:";
            // 
            // option_Inrush
            // 
            this.option_Inrush.ForeColor = System.Drawing.Color.Navy;
            this.option_Inrush.Location = new System.Drawing.Point(215, 124);
            this.option_Inrush.Name = "option_Inrush";
            this.option_Inrush.Size = new System.Drawing.Size(182, 16);
            this.option_Inrush.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(110, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Current Selection:";
            // 
            // edit_Pickup
            // 
            this.edit_Pickup.Caption = "Cumulative I²T Limit:";
            this.edit_Pickup.Location = new System.Drawing.Point(49, 80);
            this.edit_Pickup.MinimumUnitWidth = 120;
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(522, 20);
            this.edit_Pickup.TabIndex = 3;
            this.edit_Pickup.Unit = "kA² Cycles";
            // 
            // edit_Number
            // 
            this.edit_Number.Caption = "Pickup Operation Limit:";
            this.edit_Number.Location = new System.Drawing.Point(52, 59);
            this.edit_Number.MinimumUnitWidth = 110;
            this.edit_Number.Name = "edit_Number";
            this.edit_Number.Size = new System.Drawing.Size(509, 20);
            this.edit_Number.TabIndex = 2;
            this.edit_Number.Unit = "Operations";
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Through Fault Current Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(26, 38);
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(509, 21);
            this.edit_Delay.TabIndex = 1;
            this.edit_Delay.Unit = "Cycles";
            // 
            // edit_Threshold
            // 
            this.edit_Threshold.Caption = "Through Fault Current Threshold:";
            this.edit_Threshold.Location = new System.Drawing.Point(26, 17);
            this.edit_Threshold.Name = "edit_Threshold";
            this.edit_Threshold.Size = new System.Drawing.Size(509, 21);
            this.edit_Threshold.TabIndex = 0;
            this.edit_Threshold.Unit = "A";
            // 
            // enable
            // 
            this.enable.ForeColor = System.Drawing.Color.Navy;
            this.enable.Group = this.groupBox1;
            this.enable.Location = new System.Drawing.Point(587, 11);
            this.enable.Name = "enable";
            this.enable.Size = new System.Drawing.Size(70, 26);
            this.enable.TabIndex = 7;
            this.enable.UseVisualStyleBackColor = true;
            // 
            // inputs
            // 
            this.inputs.Location = new System.Drawing.Point(316, 171);
            this.inputs.Name = "inputs";
            this.inputs.Size = new System.Drawing.Size(341, 55);
            this.inputs.TabIndex = 9;
            // 
            // outputs
            // 
            this.outputs.Location = new System.Drawing.Point(6, 171);
            this.outputs.Name = "outputs";
            this.outputs.Size = new System.Drawing.Size(305, 55);
            this.outputs.TabIndex = 8;
            // 
            // FormTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(679, 276);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormTF";
            this.Text = "TF: Through Fault";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Number;
        protected BasicControls.EditControl edit_Delay;
        protected BasicControls.EditControl edit_Threshold;
        protected BasicControls.ButtonEnable enable;
        protected Inputs inputs;
        protected Outputs outputs;
        protected BasicControls.EditControl edit_Pickup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BasicControls.OptionControl option_Inrush;
        protected BasicControls.EditControl edit_Preset;
        private Summing currentSumming;
    }
}
