/*
 * Setpoint editing dialog titled "24: Volts/Hz Overexcitation", with two definite-time groups and
 * one inverse-time group. OnInitialize loads the "24" setpoint set into the inherited m_Setpoints,
 * then BindingSetpoint attaches each control to its keyed entry. The save button writes the values
 * back through SaveSetpoints. The inverse-time curve selection drives the time dial's settings and
 * key filtering, so the dial's allowed values change whenever the curve changes.
 */
namespace M3311A
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormF24 : FormSetpointsBase
    {
        private IContainer components;
        protected BasicControls.EditControl edit_DT1DL;
        protected BasicControls.EditControl edit_DT1PU;
        protected BasicControls.EditControl edit_DT2DL;
        protected BasicControls.EditControl edit_DT2PU;
        protected BasicControls.EditControl edit_ITDial;
        protected BasicControls.EditControl edit_ITPU;
        protected BasicControls.EditControl edit_ITReset;
        protected BasicControls.ButtonEnable enable_DT1;
        protected BasicControls.ButtonEnable enable_DT2;
        protected BasicControls.ButtonEnable enable_IT;
        protected GroupBox groupBox1;
        protected GroupBox groupBox2;
        protected GroupBox groupBox3;
        protected Inputs inputs_DT1;
        protected Inputs inputs_DT2;
        protected Inputs inputs_IT;
        protected Label label1;
        protected Outputs outputs_DT1;
        protected Outputs outputs_DT2;
        protected Outputs outputs_IT;
        protected RadioButton radioButton1;
        protected RadioButton radioButton2;
        protected RadioButton radioButton3;
        protected RadioButton radioButton4;
        protected BasicControls.Radiosbase radios_ITCurve;

        public FormF24()
        {
            this.InitializeComponent();
        }

        protected override void BindingSetpoint(string id)
        {
            // Ties each group's enable button, inputs and outputs to the setpoint keyed by the
            // group prefix plus ".E".
            base.BindingIO(this.enable_DT1, this.inputs_DT1, this.outputs_DT1, "DT1.E");
            base.BindingIO(this.enable_DT2, this.inputs_DT2, this.outputs_DT2, "DT2.E");
            base.BindingIO(this.enable_IT, this.inputs_IT, this.outputs_IT, "IT.E");
            // The delay control binds to the Next of whatever the pickup binding returns, so the
            // delay setpoint is reached through the pickup entry rather than by its own key.
            this.edit_DT1DL.BindingSetpoint(this.edit_DT1PU.BindingSetpoint(base.m_Setpoints["DT1.PU"]).Next);
            this.edit_DT2DL.BindingSetpoint(this.edit_DT2PU.BindingSetpoint(base.m_Setpoints["DT2.PU"]).Next);
            this.edit_ITPU.BindingSetpoint(base.m_Setpoints["IT.PU"]);
            this.edit_ITDial.BindingSetpoint(base.m_Setpoints["IT.DIAL"]);
            this.edit_ITReset.BindingSetpoint(base.m_Setpoints["IT.RESET"]);
            this.radios_ITCurve.BindingSetpoint(base.m_Setpoints["IT.CURVE"]);
            // Runs the curve handler once so the dial's settings match the loaded curve before any
            // user change; the handler ignores its argument, so passing null is fine.
            this.radios_Curves_ControlChanged(null);
        }

        private void edit_ITDial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With curve 1 selected, a typed period is marked handled and dropped, which keeps the
            // dial entry free of a decimal point.
            if ((this.radios_ITCurve.Value == 1) && (e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the three group boxes, wires the save, curve ControlChanged and dial KeyPress
        /// handlers, and starts with curve 1 checked and radios_ITCurve.Value set to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.edit_DT1DL = new BasicControls.EditControl();
            this.edit_DT1PU = new BasicControls.EditControl();
            this.enable_DT1 = new BasicControls.ButtonEnable();
            this.inputs_DT1 = new Inputs();
            this.outputs_DT1 = new Outputs();
            this.groupBox2 = new GroupBox();
            this.edit_DT2DL = new BasicControls.EditControl();
            this.edit_DT2PU = new BasicControls.EditControl();
            this.enable_DT2 = new BasicControls.ButtonEnable();
            this.inputs_DT2 = new Inputs();
            this.outputs_DT2 = new Outputs();
            this.groupBox3 = new GroupBox();
            this.label1 = new Label();
            this.radios_ITCurve = new BasicControls.Radiosbase();
            this.radioButton4 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.inputs_IT = new Inputs();
            this.outputs_IT = new Outputs();
            this.edit_ITReset = new BasicControls.EditControl();
            this.edit_ITDial = new BasicControls.EditControl();
            this.edit_ITPU = new BasicControls.EditControl();
            this.enable_IT = new BasicControls.ButtonEnable();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.radios_ITCurve.SuspendLayout();
            base.SuspendLayout();
            base.save.Location = new System.Drawing.Point(0x1f8, 0x1b4);
            base.save.Click += new EventHandler(this._Save_Click);
            base.cancel.Location = new System.Drawing.Point(0x252, 0x1b4);
            this.groupBox1.Controls.Add(this.edit_DT1DL);
            this.groupBox1.Controls.Add(this.edit_DT1PU);
            this.groupBox1.Controls.Add(this.enable_DT1);
            this.groupBox1.Controls.Add(this.inputs_DT1);
            this.groupBox1.Controls.Add(this.outputs_DT1);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(0x2a0, 0x7b);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Definite Time #1";
            this.edit_DT1DL.Caption = "Time Delay:";
            this.edit_DT1DL.Location = new System.Drawing.Point(0x4e, 0x24);
            this.edit_DT1DL.Name = "edit_DT1DL";
            this.edit_DT1DL.RightToLeft = RightToLeft.No;
            this.edit_DT1DL.Size = new System.Drawing.Size(0x1a1, 0x14);
            this.edit_DT1DL.TabIndex = 1;
            this.edit_DT1DL.Unit = "Cycles";
            this.edit_DT1PU.Caption = "Pickup:";
            this.edit_DT1PU.Location = new System.Drawing.Point(0x43, 15);
            this.edit_DT1PU.Name = "edit_DT1PU";
            this.edit_DT1PU.RightToLeft = RightToLeft.No;
            this.edit_DT1PU.Size = new System.Drawing.Size(0x1ac, 0x18);
            this.edit_DT1PU.TabIndex = 0;
            this.edit_DT1PU.Unit = "%";
            this.enable_DT1.ForeColor = System.Drawing.Color.Navy;
            this.enable_DT1.Group = this.groupBox1;
            this.enable_DT1.Location = new System.Drawing.Point(0x251, 0x13);
            this.enable_DT1.Name = "enable_DT1";
            this.enable_DT1.RightToLeft = RightToLeft.No;
            this.enable_DT1.Size = new System.Drawing.Size(70, 0x1a);
            this.enable_DT1.TabIndex = 2;
            this.enable_DT1.UseVisualStyleBackColor = true;
            this.inputs_DT1.Location = new System.Drawing.Point(320, 0x3b);
            this.inputs_DT1.Name = "inputs_DT1";
            this.inputs_DT1.RightToLeft = RightToLeft.No;
            this.inputs_DT1.Size = new System.Drawing.Size(0x158, 0x39);
            this.inputs_DT1.TabIndex = 4;
            this.outputs_DT1.Location = new System.Drawing.Point(8, 0x3b);
            this.outputs_DT1.Name = "outputs_DT1";
            this.outputs_DT1.RightToLeft = RightToLeft.No;
            this.outputs_DT1.Size = new System.Drawing.Size(0x134, 0x39);
            this.outputs_DT1.TabIndex = 3;
            this.groupBox2.Controls.Add(this.edit_DT2DL);
            this.groupBox2.Controls.Add(this.edit_DT2PU);
            this.groupBox2.Controls.Add(this.enable_DT2);
            this.groupBox2.Controls.Add(this.inputs_DT2);
            this.groupBox2.Controls.Add(this.outputs_DT2);
            this.groupBox2.Location = new System.Drawing.Point(6, 0x85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(0x2a0, 0x7d);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Definite Time #2";
            this.edit_DT2DL.Caption = "Time Delay:";
            this.edit_DT2DL.Location = new System.Drawing.Point(0x4d, 0x24);
            this.edit_DT2DL.Name = "edit_DT2DL";
            this.edit_DT2DL.RightToLeft = RightToLeft.No;
            this.edit_DT2DL.Size = new System.Drawing.Size(0x1a1, 0x17);
            this.edit_DT2DL.TabIndex = 1;
            this.edit_DT2DL.Unit = "Cycles";
            this.edit_DT2PU.Caption = "Pickup:";
            this.edit_DT2PU.Location = new System.Drawing.Point(0x42, 15);
            this.edit_DT2PU.Name = "edit_DT2PU";
            this.edit_DT2PU.RightToLeft = RightToLeft.No;
            this.edit_DT2PU.Size = new System.Drawing.Size(0x1ac, 0x18);
            this.edit_DT2PU.TabIndex = 0;
            this.edit_DT2PU.Unit = "%";
            this.enable_DT2.ForeColor = System.Drawing.Color.Navy;
            this.enable_DT2.Group = this.groupBox2;
            this.enable_DT2.Location = new System.Drawing.Point(0x251, 0x13);
            this.enable_DT2.Name = "enable_DT2";
            this.enable_DT2.RightToLeft = RightToLeft.No;
            this.enable_DT2.Size = new System.Drawing.Size(70, 0x1a);
            this.enable_DT2.TabIndex = 2;
            this.enable_DT2.UseVisualStyleBackColor = true;
            this.inputs_DT2.Location = new System.Drawing.Point(320, 0x3d);
            this.inputs_DT2.Name = "inputs_DT2";
            this.inputs_DT2.RightToLeft = RightToLeft.No;
            this.inputs_DT2.Size = new System.Drawing.Size(0x157, 0x3a);
            this.inputs_DT2.TabIndex = 4;
            this.outputs_DT2.Location = new System.Drawing.Point(8, 0x3d);
            this.outputs_DT2.Name = "outputs_DT2";
            this.outputs_DT2.RightToLeft = RightToLeft.No;
            this.outputs_DT2.Size = new System.Drawing.Size(0x134, 0x3a);
            this.outputs_DT2.TabIndex = 3;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.radios_ITCurve);
            this.groupBox3.Controls.Add(this.inputs_IT);
            this.groupBox3.Controls.Add(this.outputs_IT);
            this.groupBox3.Controls.Add(this.edit_ITReset);
            this.groupBox3.Controls.Add(this.edit_ITDial);
            this.groupBox3.Controls.Add(this.edit_ITPU);
            this.groupBox3.Controls.Add(this.enable_IT);
            this.groupBox3.Location = new System.Drawing.Point(6, 0x108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(0x2a0, 0xa6);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Inverse Time";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 0x51);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Inverse Time Curves: ";
            this.radios_ITCurve.ControlAutoSize = false;
            this.radios_ITCurve.Controls.Add(this.radioButton4);
            this.radios_ITCurve.Controls.Add(this.radioButton3);
            this.radios_ITCurve.Controls.Add(this.radioButton2);
            this.radios_ITCurve.Controls.Add(this.radioButton1);
            this.radios_ITCurve.CountPerRow = 4;
            this.radios_ITCurve.Location = new System.Drawing.Point(0xaf, 0x51);
            this.radios_ITCurve.Name = "radios_ITCurve";
            this.radios_ITCurve.Radios = new RadioButton[] { this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4 };
            this.radios_ITCurve.RightToLeft = RightToLeft.No;
            this.radios_ITCurve.Size = new System.Drawing.Size(320, 15);
            this.radios_ITCurve.TabIndex = 3;
            this.radios_ITCurve.Value = 1;
            this.radios_ITCurve.ControlChanged += new Utility.Event_ControlChanged(this.radios_Curves_ControlChanged);
            this.radioButton4.ForeColor = System.Drawing.Color.Navy;
            this.radioButton4.Location = new System.Drawing.Point(240, 0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(0x38, 0x11);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "#4";
            this.radioButton4.UseVisualStyleBackColor = false;
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Navy;
            this.radioButton3.Location = new System.Drawing.Point(160, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(0x26, 0x11);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "#3";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Navy;
            this.radioButton2.Location = new System.Drawing.Point(80, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(0x26, 0x11);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "#2";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Navy;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(0x26, 0x11);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "#1";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.inputs_IT.Location = new System.Drawing.Point(0x143, 0x66);
            this.inputs_IT.Name = "inputs_IT";
            this.inputs_IT.RightToLeft = RightToLeft.No;
            this.inputs_IT.Size = new System.Drawing.Size(0x156, 0x3a);
            this.inputs_IT.TabIndex = 6;
            this.outputs_IT.Location = new System.Drawing.Point(8, 0x66);
            this.outputs_IT.Name = "outputs_IT";
            this.outputs_IT.RightToLeft = RightToLeft.No;
            this.outputs_IT.Size = new System.Drawing.Size(310, 0x3a);
            this.outputs_IT.TabIndex = 5;
            this.edit_ITReset.Caption = "Reset Rate:";
            this.edit_ITReset.Location = new System.Drawing.Point(0x3b, 0x38);
            this.edit_ITReset.Name = "edit_ITReset";
            this.edit_ITReset.RightToLeft = RightToLeft.No;
            this.edit_ITReset.Size = new System.Drawing.Size(0x1b4, 0x15);
            this.edit_ITReset.TabIndex = 2;
            this.edit_ITReset.Unit = "Sec";
            this.edit_ITDial.Caption = "Time Dial:";
            this.edit_ITDial.Location = new System.Drawing.Point(0x4e, 0x23);
            this.edit_ITDial.Name = "edit_ITDial";
            this.edit_ITDial.RightToLeft = RightToLeft.No;
            this.edit_ITDial.Size = new System.Drawing.Size(0x1a1, 0x14);
            this.edit_ITDial.TabIndex = 1;
            this.edit_ITDial.KeyPress += new KeyPressEventHandler(this.edit_ITDial_KeyPress);
            this.edit_ITPU.Caption = "Pickup:";
            this.edit_ITPU.Location = new System.Drawing.Point(0x43, 14);
            this.edit_ITPU.Name = "edit_ITPU";
            this.edit_ITPU.RightToLeft = RightToLeft.No;
            this.edit_ITPU.Size = new System.Drawing.Size(0x1ac, 0x18);
            this.edit_ITPU.TabIndex = 0;
            this.edit_ITPU.Unit = "%";
            this.enable_IT.ForeColor = System.Drawing.Color.Navy;
            this.enable_IT.Group = this.groupBox3;
            this.enable_IT.Location = new System.Drawing.Point(0x253, 0x13);
            this.enable_IT.Name = "enable_IT";
            this.enable_IT.Size = new System.Drawing.Size(70, 0x1a);
            this.enable_IT.TabIndex = 4;
            this.enable_IT.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(0x2ae, 0x1d1);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormF24";
            this.Text = "24: Volts/Hz Overexcitation";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(base.cancel, 0);
            base.Controls.SetChildIndex(this.groupBox2, 0);
            base.Controls.SetChildIndex(base.save, 0);
            base.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.radios_ITCurve.ResumeLayout(false);
            this.radios_ITCurve.PerformLayout();
            base.ResumeLayout(false);
        }

        protected override void OnInitialize()
        {
            // Loading must come first, because binding indexes m_Setpoints by key.
            base.LoadSetpoints("24");
            this.BindingSetpoint(null);
        }

        private void radios_Curves_ControlChanged(Control control)
        {
            if (this.radios_ITCurve.Value == 1)
            {
                this.edit_ITDial.SetSettings(10, 0x3e8, 10, 10);
                // Snaps the dial to a multiple of Increment; with integer values and an Increment
                // of 10, 47 becomes (52/10)*10 = 50.
                this.edit_ITDial.Value = ((this.edit_ITDial.Value + 5) / this.edit_ITDial.Increment) * this.edit_ITDial.Increment;
            }
            else if ((this.radios_ITCurve.Value >= 2) && (this.radios_ITCurve.Value <= 4))
            {
                this.edit_ITDial.SetSettings(0, 90, 10, 1);
            }
            // Runs for every curve value, including values outside 1 to 4, where neither branch
            // changes the settings.
            this.edit_ITDial.ValidateValue();
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            base.SaveSetpoints();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
