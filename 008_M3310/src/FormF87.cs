/*
 * Edits the "87" setpoint group for a phase differential element across three tabs. The 87H page
 * holds pickup and delay. The 87T page holds pickup, two slopes, a break point, and even and 5th
 * harmonic restraint. The C.T. Tap page holds the two winding taps. OnInitialize loads the group
 * and binds each control to a CSetpoint, either by key or by taking Next from the setpoint bound
 * before it, so the binding order must follow the setpoint order. The two radio groups switch
 * their restraint fields on for a nonzero value, and save writes the group back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using Setpoint;
using BasicControls;
namespace M3310
{
    /// <summary>
    /// The save and cancel buttons come from FormSetpointsBase; this form only places them and
    /// hooks save to SaveSetpoints.
    /// </summary>
    public class FormF87 : FormSetpointsBase
    {
        private IContainer components;
        protected BasicControls.EditControl edit_DelayH;
        protected BasicControls.EditControl edit_PickupH;
        protected Outputs outputs1;
        protected Inputs inputs1;
        /// <summary>
        /// Its Group is set to tabPage1 (87H), while enable2's Group is tabPage2 (87T).
        /// </summary>
        protected ButtonEnable enable1;
        protected BasicControls.EditControl edit_BP;
        protected BasicControls.EditControl edit_Slope2;
        protected BasicControls.EditControl edit_Slope1;
        protected BasicControls.EditControl edit_PickupT;
        protected GroupBox groupBox3;
        protected BasicControls.EditControl edit_EvenRestraint;

        public FormF87()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires when radios_Even changes: a zero Value greys out the even harmonic Restraint box,
        /// and any other Value makes it editable.
        /// </summary>
        private void radios_Even_ControlChanged(Control control)
        {
            (edit_EvenRestraint).Enabled = (radios_Even.Value != 0);
        }
        /// <summary>
        /// tabPage2 (87T) is added first, so with SelectedIndex 0 the dialog opens on 87T rather
        /// than 87H.
        /// </summary>
        protected TabControl pages;
        protected TabPage tabPage1;
        protected TabPage tabPage2;
        protected GroupBox groupBox1;
        protected BasicControls.EditControl edit_5thRestraint;
        protected RadioButton radioButton1;
        protected RadioButton radioButton2;
        protected RadioButton radioButton3;
        protected BasicControls.Radiosbase radios_5th;
        protected BasicControls.Radiosbase radios_Even;
        protected RadioButton radioButton4;
        protected RadioButton radioButton5;
        protected RadioButton radioButton6;
        protected BasicControls.EditControl edit_5thPU;
        protected ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected BasicControls.EditControl edit_W2Tap;
        protected BasicControls.EditControl edit_W1Tap;
        protected TabPage tabPage3;


        /// <summary>
        /// The 5th harmonic Restraint and Pickup boxes both follow radios_5th: zero disables both,
        /// and any other Value enables both.
        /// </summary>
        private void radios_5th_ControlChanged(Control control)
        {
            (edit_5thRestraint).Enabled = (radios_5th.Value != 0);
            (edit_5thPU).Enabled = (radios_5th.Value != 0);
        }



        /// <summary>
        /// Any exception from loading or binding is swallowed and the form is closed.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("87") ;
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            // 87T's enable and I/O bind to the setpoint after the one BindingIO returns for "H.E",
            // so those two setpoints must stay adjacent.
            CSetpoint s = BindingIO(enable1, inputs1, outputs1, "H.E");
            BindingIO(enable2, inputs2, outputs2, s.Next);

            // Chains restart at each key lookup: H.PU then DelayH; T.PU then Slope1, Slope2 and
            // BP; T.24H.E then EvenRestraint; W1.TAP then W2Tap.
            s = edit_PickupH.BindingSetpoint(m_Setpoints["H.PU"]);
            s = edit_DelayH.BindingSetpoint(s.Next);
            s = edit_PickupT.BindingSetpoint(m_Setpoints["T.PU"]);
            s = edit_Slope1.BindingSetpoint(s.Next);
            s = edit_Slope2.BindingSetpoint(s.Next);
            s = edit_BP.BindingSetpoint(s.Next);
            s = radios_Even.BindingSetpoint(m_Setpoints["T.24H.E"]);
            s = edit_EvenRestraint.BindingSetpoint(s.Next);
            // The 5th harmonic pickup has its own key "T.5H.PU", and radios_5th starts a new chain
            // at "T.5H.E" that is followed by 5thRestraint.
            s = edit_5thPU.BindingSetpoint(m_Setpoints["T.5H.PU"]);
            s = radios_5th.BindingSetpoint(m_Setpoints["T.5H.E"]);
            s = edit_5thRestraint.BindingSetpoint(s.Next);
            s = edit_W1Tap.BindingSetpoint(m_Setpoints["W1.TAP"]);
            s = edit_W2Tap.BindingSetpoint(s.Next);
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

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.enable1 = new M3310.ButtonEnable();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.edit_PickupH = new BasicControls.EditControl();
            this.edit_DelayH = new BasicControls.EditControl();
            this.inputs1 = new M3310.Inputs();
            this.outputs1 = new M3310.Outputs();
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
            this.inputs2 = new M3310.Inputs();
            this.outputs2 = new M3310.Outputs();
            this.enable2 = new M3310.ButtonEnable();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_5thPU = new BasicControls.EditControl();
            this.radios_5th = new BasicControls.Radiosbase();
            this.edit_5thRestraint = new BasicControls.EditControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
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
            this.save.Location = new System.Drawing.Point(405, 315);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(495, 315);
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.tabPage1;
            this.enable1.Location = new System.Drawing.Point(487, 10);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 14;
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
            this.tabPage1.Size = new System.Drawing.Size(563, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  87H  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // edit_PickupH
            // 
            this.edit_PickupH.Caption = "Pickup:";
            this.edit_PickupH.Location = new System.Drawing.Point(39, 9);
            this.edit_PickupH.Name = "edit_PickupH";
            this.edit_PickupH.Size = new System.Drawing.Size(428, 20);
            this.edit_PickupH.TabIndex = 10;
            this.edit_PickupH.Unit = "PU";
            // 
            // edit_DelayH
            // 
            this.edit_DelayH.Caption = "Time Delay:";
            this.edit_DelayH.Location = new System.Drawing.Point(50, 30);
            this.edit_DelayH.Name = "edit_DelayH";
            this.edit_DelayH.Size = new System.Drawing.Size(417, 24);
            this.edit_DelayH.TabIndex = 11;
            this.edit_DelayH.Unit = "Cycles";
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(311, 61);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(247, 42);
            this.inputs1.TabIndex = 13;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 61);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(299, 42);
            this.outputs1.TabIndex = 12;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radios_Even);
            this.groupBox3.Controls.Add(this.edit_EvenRestraint);
            this.groupBox3.Location = new System.Drawing.Point(6, 101);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(552, 52);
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
            this.radios_Even.Location = new System.Drawing.Point(213, -1);
            this.radios_Even.Name = "radios_Even";
            this.radios_Even.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton4,
        this.radioButton5,
        this.radioButton6};
            this.radios_Even.Size = new System.Drawing.Size(285, 16);
            this.radios_Even.TabIndex = 17;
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
            this.edit_EvenRestraint.Location = new System.Drawing.Point(35, 19);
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
            this.edit_BP.Location = new System.Drawing.Point(25, 72);
            this.edit_BP.Name = "edit_BP";
            this.edit_BP.Size = new System.Drawing.Size(442, 23);
            this.edit_BP.TabIndex = 18;
            this.edit_BP.Unit = "PU";
            // 
            // edit_Slope2
            // 
            this.edit_Slope2.Caption = "Percent Slope #2:";
            this.edit_Slope2.Location = new System.Drawing.Point(40, 51);
            this.edit_Slope2.Name = "edit_Slope2";
            this.edit_Slope2.Size = new System.Drawing.Size(427, 24);
            this.edit_Slope2.TabIndex = 17;
            this.edit_Slope2.Unit = "%";
            // 
            // edit_Slope1
            // 
            this.edit_Slope1.Caption = "Percent Slope #1:";
            this.edit_Slope1.Location = new System.Drawing.Point(40, 30);
            this.edit_Slope1.Name = "edit_Slope1";
            this.edit_Slope1.Size = new System.Drawing.Size(427, 21);
            this.edit_Slope1.TabIndex = 16;
            this.edit_Slope1.Unit = "%";
            // 
            // edit_PickupT
            // 
            this.edit_PickupT.Caption = "Pickup:";
            this.edit_PickupT.Location = new System.Drawing.Point(39, 9);
            this.edit_PickupT.Name = "edit_PickupT";
            this.edit_PickupT.Size = new System.Drawing.Size(428, 23);
            this.edit_PickupT.TabIndex = 15;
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
            this.pages.Size = new System.Drawing.Size(571, 303);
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
            this.tabPage2.Size = new System.Drawing.Size(563, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "  87T  ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(309, 235);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(249, 38);
            this.inputs2.TabIndex = 23;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(7, 235);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(296, 38);
            this.outputs2.TabIndex = 22;
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.tabPage2;
            this.enable2.Location = new System.Drawing.Point(487, 10);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 21;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_5thPU);
            this.groupBox1.Controls.Add(this.radios_5th);
            this.groupBox1.Controls.Add(this.edit_5thRestraint);
            this.groupBox1.Location = new System.Drawing.Point(7, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 70);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "5th Harmonics Restraint";
            // 
            // edit_5thPU
            // 
            this.edit_5thPU.Caption = "Pickup:";
            this.edit_5thPU.Location = new System.Drawing.Point(35, 40);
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
            this.radios_5th.Size = new System.Drawing.Size(284, 16);
            this.radios_5th.TabIndex = 18;
            this.radios_5th.ControlChanged += new Utility.Event_ControlChanged(this.radios_5th_ControlChanged);
            // 
            // edit_5thRestraint
            // 
            this.edit_5thRestraint.Caption = "Restraint:";
            this.edit_5thRestraint.Location = new System.Drawing.Point(43, 19);
            this.edit_5thRestraint.Name = "edit_5thRestraint";
            this.edit_5thRestraint.Size = new System.Drawing.Size(418, 22);
            this.edit_5thRestraint.TabIndex = 16;
            this.edit_5thRestraint.Unit = "%";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.edit_W1Tap);
            this.tabPage3.Controls.Add(this.edit_W2Tap);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(563, 277);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " C.T. Tap";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // edit_W1Tap
            // 
            this.edit_W1Tap.Caption = "Winding 1 C.T. Tap:";
            this.edit_W1Tap.Location = new System.Drawing.Point(13, 9);
            this.edit_W1Tap.Name = "edit_W1Tap";
            this.edit_W1Tap.Size = new System.Drawing.Size(454, 21);
            this.edit_W1Tap.TabIndex = 16;
            // 
            // edit_W2Tap
            // 
            this.edit_W2Tap.Caption = "Winding 2 C.T. Tap:";
            this.edit_W2Tap.Location = new System.Drawing.Point(13, 30);
            this.edit_W2Tap.Name = "edit_W2Tap";
            this.edit_W2Tap.Size = new System.Drawing.Size(454, 25);
            this.edit_W2Tap.TabIndex = 17;
            // 
            // FormF87
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(587, 342);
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
        #endregion
    }
}
