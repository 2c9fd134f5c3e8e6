/*
 * Shows and edits the "87" setpoint group in a tabbed dialog. On initialize it loads the group,
 * then binds each edit, radio and input/output control to a setpoint, starting at a keyed entry
 * and walking its Next chain. Radio selections grey out the restraint fields that depend on them.
 * Winding tap fields follow the shared winding-disabled state, and Save writes the setpoints back
 * through the base form.
 */
using System;
using System.Windows.Forms;
using Setpoint;
using BasicControls;

namespace M3311A
{
    /// <summary>
    /// The save and cancel buttons, m_Setpoints and the load, bind and save calls come from
    /// FormSetpointsBase.
    /// </summary>
    public class FormF87 : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;

        #region Control Definition

        protected BasicControls.EditControl edit_DelayH;
        protected BasicControls.EditControl edit_PickupH;
        protected M3311A.Outputs outputs1;
        protected M3311A.Inputs inputs1;
        protected BasicControls.ButtonEnable enable1;
        protected BasicControls.EditControl edit_BP;
        protected BasicControls.EditControl edit_Slope2;
        protected BasicControls.EditControl edit_Slope1;
        protected BasicControls.EditControl edit_PickupT;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected BasicControls.EditControl edit_EvenRestraint;
        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_5thRestraint;
        protected System.Windows.Forms.RadioButton radioButton1;
        protected System.Windows.Forms.RadioButton radioButton2;
        protected System.Windows.Forms.RadioButton radioButton3;
        protected BasicControls.Radiosbase radios_5th;
        protected BasicControls.Radiosbase radios_Even;
        protected System.Windows.Forms.RadioButton radioButton4;
        protected System.Windows.Forms.RadioButton radioButton5;
        protected System.Windows.Forms.RadioButton radioButton6;
        protected BasicControls.EditControl edit_5thPU;
        protected BasicControls.ButtonEnable enable2;
        protected M3311A.Inputs inputs2;
        protected M3311A.Outputs outputs2;
        protected BasicControls.EditControl edit_W4Tap;
        protected BasicControls.EditControl edit_W3Tap;
        protected BasicControls.EditControl edit_W2Tap;
        protected BasicControls.EditControl edit_W1Tap;
        protected System.Windows.Forms.TabPage tabPage3;
        #endregion
        public FormF87()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A Value of zero greys out the restraint field, and any other selection enables it.
        /// </summary>
        private void radios_Even_ControlChanged(Control control)
        {
            edit_EvenRestraint.Enabled = radios_Even.Value != 0;
        }

        /// <summary>
        /// Both 5th harmonic fields share one selector, so they are enabled and disabled together.
        /// </summary>
        private void radios_5th_ControlChanged(Control control)
        {
            edit_5thRestraint.Enabled = radios_5th.Value != 0;
            edit_5thPU.Enabled = radios_5th.Value != 0;
        }

        /// <summary>
        /// Loading comes first because BindingSetpoint reads m_Setpoints. An exception from either
        /// step is swallowed and the dialog closes rather than showing unbound controls.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("87");
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1, "H.E");
            BindingIO(enable2, inputs2, outputs2, "T.E");

            // Each BindingSetpoint returns the setpoint it bound, and sp.Next moves to the
            // following entry. The call order must therefore match the order of setpoints after
            // the keyed one, and moving a line shifts every later control onto the wrong value.
            // For example, the T group binds T.PU, then its next four entries to Slope1, Slope2,
            // BP and EvenRestraint.
            CSetpoint sp = edit_PickupH.BindingSetpoint(m_Setpoints["H.PU"]);
            sp = edit_DelayH.BindingSetpoint(sp.Next);

            sp = edit_PickupT.BindingSetpoint(m_Setpoints["T.PU"]);
            sp = edit_Slope1.BindingSetpoint(sp.Next);
            sp = edit_Slope2.BindingSetpoint(sp.Next);
            sp = edit_BP.BindingSetpoint(sp.Next);
            sp = edit_EvenRestraint.BindingSetpoint(sp.Next);
            sp = radios_Even.BindingSetpoint(sp.Next);
            sp = edit_5thRestraint.BindingSetpoint(sp.Next);
            sp = radios_5th.BindingSetpoint(sp.Next);
            sp = edit_5thPU.BindingSetpoint(sp.Next);

            // Taps for disabled windings are still bound, and only their Enabled state changes
            // below.
            sp = edit_W1Tap.BindingSetpoint(m_Setpoints["W1.TAP"]);
            sp = edit_W2Tap.BindingSetpoint(sp.Next);
            sp = edit_W3Tap.BindingSetpoint(sp.Next);
            sp = edit_W4Tap.BindingSetpoint(sp.Next);

            //To disable some winding groups
            edit_W1Tap.Enabled = !CWindingInformation.Winding.IsWindingDisabled((int)CWindingInformation.EWindings.W1);
            edit_W2Tap.Enabled = !CWindingInformation.Winding.IsWindingDisabled((int)CWindingInformation.EWindings.W2);
            edit_W3Tap.Enabled = !CWindingInformation.Winding.IsWindingDisabled((int)CWindingInformation.EWindings.W3);
            edit_W4Tap.Enabled = !CWindingInformation.Winding.IsWindingDisabled((int)CWindingInformation.EWindings.W4);


        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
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
        /// pages adds tabPage2 first, so with SelectedIndex 0 the F87T tab opens before F87H. The
        /// inherited save button is moved and wired to _Save_Click, and each Disable radio starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.enable1 = new BasicControls.ButtonEnable();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.edit_PickupH = new BasicControls.EditControl();
            this.edit_DelayH = new BasicControls.EditControl();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radios_Even = new BasicControls.Radiosbase();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.edit_EvenRestraint = new BasicControls.EditControl();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.edit_BP = new BasicControls.EditControl();
            this.edit_Slope2 = new BasicControls.EditControl();
            this.edit_Slope1 = new BasicControls.EditControl();
            this.edit_PickupT = new BasicControls.EditControl();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.inputs2 = new M3311A.Inputs();
            this.outputs2 = new M3311A.Outputs();
            this.enable2 = new BasicControls.ButtonEnable();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_5thPU = new BasicControls.EditControl();
            this.radios_5th = new BasicControls.Radiosbase();
            this.edit_5thRestraint = new BasicControls.EditControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.edit_W4Tap = new BasicControls.EditControl();
            this.edit_W3Tap = new BasicControls.EditControl();
            this.edit_W1Tap = new BasicControls.EditControl();
            this.edit_W2Tap = new BasicControls.EditControl();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.radios_Even.SuspendLayout();
            this.pages.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.radios_5th.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(514, 339);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(604, 339);
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.tabPage1;
            this.enable1.Location = new System.Drawing.Point(596, 6);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.enable1);
            this.tabPage1.Controls.Add(this.edit_PickupH);
            this.tabPage1.Controls.Add(this.edit_DelayH);
            this.tabPage1.Controls.Add(this.inputs1);
            this.tabPage1.Controls.Add(this.outputs1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(672, 301);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  F87H  ";
            // 
            // edit_PickupH
            // 
            this.edit_PickupH.Caption = "Pickup:";
            this.edit_PickupH.Location = new System.Drawing.Point(95, 12);
            this.edit_PickupH.Name = "edit_PickupH";
            this.edit_PickupH.Size = new System.Drawing.Size(428, 20);
            this.edit_PickupH.TabIndex = 0;
            this.edit_PickupH.Unit = "PU";
            // 
            // edit_DelayH
            // 
            this.edit_DelayH.Caption = "Time Delay:";
            this.edit_DelayH.Location = new System.Drawing.Point(106, 33);
            this.edit_DelayH.Name = "edit_DelayH";
            this.edit_DelayH.Size = new System.Drawing.Size(417, 24);
            this.edit_DelayH.TabIndex = 1;
            this.edit_DelayH.Unit = "Cycles";
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(316, 65);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(350, 56);
            this.inputs1.TabIndex = 4;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 65);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(305, 56);
            this.outputs1.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radios_Even);
            this.groupBox3.Controls.Add(this.edit_EvenRestraint);
            this.groupBox3.Location = new System.Drawing.Point(6, 106);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(659, 52);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Even Harmonics Restraint (2nd and 4th)           ";
            // 
            // radios_Even
            // 
            this.radios_Even.Controls.Add(this.radioButton6);
            this.radios_Even.Controls.Add(this.radioButton5);
            this.radios_Even.Controls.Add(this.radioButton4);
            this.radios_Even.CountPerRow = 4;
            this.radios_Even.Location = new System.Drawing.Point(213, 0);
            this.radios_Even.Name = "radios_Even";
            this.radios_Even.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton4,
        this.radioButton5,
        this.radioButton6};
            this.radios_Even.Size = new System.Drawing.Size(285, 16);
            this.radios_Even.TabIndex = 5;
            this.radios_Even.ControlChanged += new Utility.Event_ControlChanged(this.radios_Even_ControlChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.ForeColor = System.Drawing.Color.Navy;
            this.radioButton6.Location = new System.Drawing.Point(142, 0);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(141, 17);
            this.radioButton6.TabIndex = 2;
            this.radioButton6.Text = "Enable w/cross average";
            this.radioButton6.UseVisualStyleBackColor = false;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.ForeColor = System.Drawing.Color.Navy;
            this.radioButton5.Location = new System.Drawing.Point(71, 0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(58, 17);
            this.radioButton5.TabIndex = 1;
            this.radioButton5.Text = "Enable";
            this.radioButton5.UseVisualStyleBackColor = false;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.ForeColor = System.Drawing.Color.Navy;
            this.radioButton4.Location = new System.Drawing.Point(0, 0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(60, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Disable";
            this.radioButton4.UseVisualStyleBackColor = false;
            // 
            // edit_EvenRestraint
            // 
            this.edit_EvenRestraint.Caption = "Restraint:";
            this.edit_EvenRestraint.Location = new System.Drawing.Point(89, 22);
            this.edit_EvenRestraint.Name = "edit_EvenRestraint";
            this.edit_EvenRestraint.Size = new System.Drawing.Size(427, 22);
            this.edit_EvenRestraint.TabIndex = 16;
            this.edit_EvenRestraint.Unit = "%";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Navy;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Disable";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Navy;
            this.radioButton2.Location = new System.Drawing.Point(71, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(58, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Enable";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Navy;
            this.radioButton3.Location = new System.Drawing.Point(142, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(141, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Enable w/cross average";
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // edit_BP
            // 
            this.edit_BP.Caption = "Slope Break Point:";
            this.edit_BP.Location = new System.Drawing.Point(81, 75);
            this.edit_BP.Name = "edit_BP";
            this.edit_BP.Size = new System.Drawing.Size(442, 23);
            this.edit_BP.TabIndex = 3;
            this.edit_BP.Unit = "PU";
            // 
            // edit_Slope2
            // 
            this.edit_Slope2.Caption = "Percent Slope #2:";
            this.edit_Slope2.Location = new System.Drawing.Point(96, 54);
            this.edit_Slope2.Name = "edit_Slope2";
            this.edit_Slope2.Size = new System.Drawing.Size(427, 24);
            this.edit_Slope2.TabIndex = 2;
            this.edit_Slope2.Unit = "%";
            // 
            // edit_Slope1
            // 
            this.edit_Slope1.Caption = "Percent Slope #1:";
            this.edit_Slope1.Location = new System.Drawing.Point(96, 33);
            this.edit_Slope1.Name = "edit_Slope1";
            this.edit_Slope1.Size = new System.Drawing.Size(427, 21);
            this.edit_Slope1.TabIndex = 1;
            this.edit_Slope1.Unit = "%";
            // 
            // edit_PickupT
            // 
            this.edit_PickupT.Caption = "Pickup:";
            this.edit_PickupT.Location = new System.Drawing.Point(95, 12);
            this.edit_PickupT.Name = "edit_PickupT";
            this.edit_PickupT.Size = new System.Drawing.Size(428, 20);
            this.edit_PickupT.TabIndex = 0;
            this.edit_PickupT.Unit = "PU";
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(8, 6);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(680, 327);
            this.pages.TabIndex = 14;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.inputs2);
            this.tabPage2.Controls.Add(this.outputs2);
            this.tabPage2.Controls.Add(this.enable2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.edit_BP);
            this.tabPage2.Controls.Add(this.edit_Slope2);
            this.tabPage2.Controls.Add(this.edit_Slope1);
            this.tabPage2.Controls.Add(this.edit_PickupT);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(672, 301);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "  F87T  ";
            // 
            // inputs2
            // 
            this.inputs2.Location = new System.Drawing.Point(317, 241);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(348, 55);
            this.inputs2.TabIndex = 23;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(7, 241);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(305, 55);
            this.outputs2.TabIndex = 22;
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.tabPage2;
            this.enable2.Location = new System.Drawing.Point(595, 6);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 4;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_5thPU);
            this.groupBox1.Controls.Add(this.radios_5th);
            this.groupBox1.Controls.Add(this.edit_5thRestraint);
            this.groupBox1.Location = new System.Drawing.Point(7, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(659, 71);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "5th Harmonic Restraint";
            // 
            // edit_5thPU
            // 
            this.edit_5thPU.Caption = "Pickup:";
            this.edit_5thPU.Location = new System.Drawing.Point(91, 41);
            this.edit_5thPU.Name = "edit_5thPU";
            this.edit_5thPU.Size = new System.Drawing.Size(426, 22);
            this.edit_5thPU.TabIndex = 19;
            this.edit_5thPU.Unit = "PU";
            // 
            // radios_5th
            // 
            this.radios_5th.Controls.Add(this.radioButton3);
            this.radios_5th.Controls.Add(this.radioButton2);
            this.radios_5th.Controls.Add(this.radioButton1);
            this.radios_5th.CountPerRow = 4;
            this.radios_5th.Location = new System.Drawing.Point(213, -2);
            this.radios_5th.Name = "radios_5th";
            this.radios_5th.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton1,
        this.radioButton2,
        this.radioButton3};
            this.radios_5th.Size = new System.Drawing.Size(284, 15);
            this.radios_5th.TabIndex = 7;
            this.radios_5th.ControlChanged += new Utility.Event_ControlChanged(this.radios_5th_ControlChanged);
            // 
            // edit_5thRestraint
            // 
            this.edit_5thRestraint.Caption = "Restraint:";
            this.edit_5thRestraint.Location = new System.Drawing.Point(99, 20);
            this.edit_5thRestraint.Name = "edit_5thRestraint";
            this.edit_5thRestraint.Size = new System.Drawing.Size(418, 22);
            this.edit_5thRestraint.TabIndex = 16;
            this.edit_5thRestraint.Unit = "%";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.edit_W4Tap);
            this.tabPage3.Controls.Add(this.edit_W3Tap);
            this.tabPage3.Controls.Add(this.edit_W1Tap);
            this.tabPage3.Controls.Add(this.edit_W2Tap);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(672, 301);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " C.T. Tap";
            // 
            // edit_W4Tap
            // 
            this.edit_W4Tap.Caption = "Winding 4 C.T. Tap:";
            this.edit_W4Tap.Location = new System.Drawing.Point(83, 75);
            this.edit_W4Tap.Name = "edit_W4Tap";
            this.edit_W4Tap.Size = new System.Drawing.Size(440, 22);
            this.edit_W4Tap.TabIndex = 3;
            // 
            // edit_W3Tap
            // 
            this.edit_W3Tap.Caption = "Winding 3 C.T. Tap:";
            this.edit_W3Tap.Location = new System.Drawing.Point(83, 54);
            this.edit_W3Tap.Name = "edit_W3Tap";
            this.edit_W3Tap.Size = new System.Drawing.Size(440, 24);
            this.edit_W3Tap.TabIndex = 2;
            // 
            // edit_W1Tap
            // 
            this.edit_W1Tap.Caption = "Winding 1 C.T. Tap:";
            this.edit_W1Tap.Location = new System.Drawing.Point(69, 12);
            this.edit_W1Tap.Name = "edit_W1Tap";
            this.edit_W1Tap.Size = new System.Drawing.Size(454, 21);
            this.edit_W1Tap.TabIndex = 0;
            // 
            // edit_W2Tap
            // 
            this.edit_W2Tap.Caption = "Winding 2 C.T. Tap:";
            this.edit_W2Tap.Location = new System.Drawing.Point(69, 33);
            this.edit_W2Tap.Name = "edit_W2Tap";
            this.edit_W2Tap.Size = new System.Drawing.Size(454, 25);
            this.edit_W2Tap.TabIndex = 1;
            // 
            // FormF87
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(697, 368);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF87";
            this.Text = "87: Phase Differential Current";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.pages, 0);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.radios_Even.ResumeLayout(false);
            this.radios_Even.PerformLayout();
            this.pages.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.radios_5th.ResumeLayout(false);
            this.radios_5th.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
