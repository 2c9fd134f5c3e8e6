/*
 * Edits the inverse time phase overcurrent elements for two windings under function key "51".
 * OnInitialize loads and then binds the setpoints. BindingSetpoint follows one Next chain from
 * "W1.E" through both enable groups into the first winding's pickup and curve, then starts again
 * at "W2.PU" for the second winding. Each curve control holds its time dial edit through
 * TimeDialControl, so the dial edits are not bound directly here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using BasicControls;

namespace M3310
{
    public class FormF51 : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox2;
        protected InverseTimeCurves inverseTime1;
        protected EditControl edit_Dial1;
        protected EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected GroupBox groupBox1;
        protected InverseTimeCurves inverseTime2;
        protected EditControl edit_Dial2;
        protected EditControl edit_Pickup2;
        protected ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;

        #region Construct
        public FormF51()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected methods
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51");
                BindingSetpoint("");
            }
            catch
            {
                // A load or bind failure closes the dialog rather than leaving it open partly
                // bound.
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            CSetpoint sp;
            // Order matters here: the setpoint after enable 2 is taken as pickup 1, and the one
            // after pickup 1 feeds the curve with its time dial. Inserting a call would shift
            // every later binding.
            sp = BindingIO(enable1, inputs1, outputs1, "W1.E").Next;
            sp = BindingIO(enable2, inputs2, outputs2, sp).Next;
            sp = edit_Pickup1.BindingSetpoint(sp).Next;
            sp = inverseTime1.BindingSetpointWithTimeDial(sp);
            sp = edit_Pickup2.BindingSetpoint(m_Setpoints["W2.PU"]).Next;
            sp = inverseTime2.BindingSetpointWithTimeDial(sp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event handlers
        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The two 573x176 groups are stacked at y = 6 and y = 188, with save and cancel at y = 370
        /// below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.inverseTime1 = new InverseTimeCurves();
            this.edit_Dial1 = new EditControl();
            this.edit_Pickup1 = new EditControl();
            this.enable1 = new ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox1 = new GroupBox();
            this.inverseTime2 = new InverseTimeCurves();
            this.edit_Dial2 = new EditControl();
            this.edit_Pickup2 = new EditControl();
            this.enable2 = new ButtonEnable();
            this.inputs2 = new Inputs();
            this.outputs2 = new Outputs();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new Point(407, 370);
            this.save.Click += new EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new Point(497, 370);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime1);
            this.groupBox2.Controls.Add(this.edit_Dial1);
            this.groupBox2.Controls.Add(this.edit_Pickup1);
            this.groupBox2.Controls.Add(this.enable1);
            this.groupBox2.Controls.Add(this.inputs1);
            this.groupBox2.Controls.Add(this.outputs1);
            this.groupBox2.Location = new Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(573, 176);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Winding 1 Inverse Time";
            // 
            // inverseTime1
            // 
            this.inverseTime1.Caption = "Inverse Time Curves";
            this.inverseTime1.ControlAutoSize = false;
            this.inverseTime1.CountPerRow = 4;
            this.inverseTime1.Location = new Point(8, 65);
            this.inverseTime1.Name = "inverseTime1";
            this.inverseTime1.RadioHeight = 16;
            this.inverseTime1.RightMargin = 18;
            this.inverseTime1.Size = new Size(555, 56);
            this.inverseTime1.TabIndex = 6;
            this.inverseTime1.TimeDialControl = this.edit_Dial1;
            this.inverseTime1.TopMargin = 16;
            // 
            // edit_Dial1
            // 
            this.edit_Dial1.Caption = "Time Dial:";
            this.edit_Dial1.Location = new Point(23, 39);
            this.edit_Dial1.Name = "edit_Dial1";
            this.edit_Dial1.Scaled = 10;
            this.edit_Dial1.Size = new Size(442, 24);
            this.edit_Dial1.TabIndex = 5;
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new Point(37, 18);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new Size(428, 22);
            this.edit_Pickup1.TabIndex = 3;
            this.edit_Pickup1.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = Color.Navy;
            this.enable1.Group = this.groupBox2;
            this.enable1.Location = new Point(494, 15);
            this.enable1.Name = "enable1";
            this.enable1.Size = new Size(70, 26);
            this.enable1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new Point(313, 127);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new Size(250, 41);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Location = new Point(9, 127);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new Size(299, 41);
            this.outputs1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.inverseTime2);
            this.groupBox1.Controls.Add(this.edit_Dial2);
            this.groupBox1.Controls.Add(this.edit_Pickup2);
            this.groupBox1.Controls.Add(this.enable2);
            this.groupBox1.Controls.Add(this.inputs2);
            this.groupBox1.Controls.Add(this.outputs2);
            this.groupBox1.Location = new Point(8, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(573, 176);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Winding 2 Inverse Time";
            // 
            // inverseTime2
            // 
            this.inverseTime2.Caption = "Inverse Time Curves";
            this.inverseTime2.ControlAutoSize = false;
            this.inverseTime2.CountPerRow = 4;
            this.inverseTime2.Location = new Point(9, 66);
            this.inverseTime2.Name = "inverseTime2";
            this.inverseTime2.RadioHeight = 16;
            this.inverseTime2.RightMargin = 18;
            this.inverseTime2.Size = new Size(554, 56);
            this.inverseTime2.TabIndex = 6;
            this.inverseTime2.TimeDialControl = this.edit_Dial2;
            this.inverseTime2.TopMargin = 16;
            // 
            // edit_Dial2
            // 
            this.edit_Dial2.Caption = "Time Dial:";
            this.edit_Dial2.Location = new Point(23, 39);
            this.edit_Dial2.Name = "edit_Dial2";
            this.edit_Dial2.Scaled = 10;
            this.edit_Dial2.Size = new Size(442, 24);
            this.edit_Dial2.TabIndex = 5;
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new Point(37, 18);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new Size(428, 20);
            this.edit_Pickup2.TabIndex = 3;
            this.edit_Pickup2.Unit = "A";
            // 
            // enable2
            // 
            this.enable2.ForeColor = Color.Navy;
            this.enable2.Group = this.groupBox1;
            this.enable2.Location = new Point(494, 15);
            this.enable2.Name = "enable2";
            this.enable2.Size = new Size(70, 26);
            this.enable2.TabIndex = 2;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new Point(313, 128);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new Size(250, 41);
            this.inputs2.TabIndex = 1;
            // 
            // outputs2
            // 
            this.outputs2.Location = new Point(9, 128);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new Size(299, 41);
            this.outputs2.TabIndex = 0;
            // 
            // FormF51
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(590, 401);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormF51";
            this.Text = "51: Inverse Time Phase Overcurrent";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
