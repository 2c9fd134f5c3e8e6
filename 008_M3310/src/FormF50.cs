/*
 * Edits the four instantaneous phase overcurrent elements, two per winding, in a fixed dialog.
 * OnInitialize loads the setpoints under function key "50" and then binds them. BindingSetpoint
 * walks the setpoint chain through Next, so each control takes the setpoint that follows the one
 * bound before it. The Save button calls the base SaveSetpoints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using BasicControls;

namespace M3310
{
    public class FormF50 : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox1;
        protected EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected GroupBox groupBox2;
        protected EditControl edit_Pickup2;
        protected ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected GroupBox groupBox3;
        protected EditControl edit_Pickup3;
        protected ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;
        protected GroupBox groupBox4;
        protected EditControl edit_Pickup4;
        protected ButtonEnable enable4;
        protected Inputs inputs4;
        protected Outputs outputs4;

        #region Construct
        public FormF50()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Loading must come before binding, because BindingSetpoint reads m_Setpoints; an
        /// exception from either step closes the form.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50");
                BindingSetpoint("");
            }
            catch
            {
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            CFunction fc = CDataSet.DataSet.Device.Functions["50"];
            CSetpoint sp;
            // The four enable groups are bound in one chain that starts at "W11.E". Each BindingIO
            // result's Next feeds the following group, so reordering these calls shifts every
            // setpoint by one. The fourth result is not advanced and is dropped when sp is reset
            // to the pickup key below.
            sp = BindingIO(enable1, inputs1, outputs1, "W11.E").Next;
            sp = BindingIO(enable2, inputs2, outputs2, sp).Next;
            sp = BindingIO(enable3, inputs3, outputs3, sp).Next;
            sp = BindingIO(enable4, inputs4, outputs4, sp);
            sp = m_Setpoints["W11.PU"];
            // The pickups start again from "W11.PU" and follow the same Next chain, binding pickup
            // 1 through 4 in order.
            sp = edit_Pickup1.BindingSetpoint(sp);
            sp = edit_Pickup2.BindingSetpoint(sp.Next);
            sp = edit_Pickup3.BindingSetpoint(sp.Next);
            sp = edit_Pickup4.BindingSetpoint(sp.Next);

            // Sub-functions 1 and 3 of function 50 go with the second element of each winding.
            // When either is not activated, that element's enable button and the controls of its
            // group are disabled, and this happens after binding.
            if (!fc.Functions[1].Activated)
            {
                enable2.DisableAll(true);
                enable2.Enabled = false;
            }
            if (!fc.Functions[3].Activated)
            {
                enable4.DisableAll(true);
                enable4.Enabled = false;
            }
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
        /// The designer layout stacks four identical 560x87 groups 93 pixels apart (y = 6, 99, 192,
        /// 285). The inherited save and cancel buttons sit below them at y = 378, and save is wired
        /// to _Save_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.edit_Pickup1 = new EditControl();
            this.enable1 = new ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox2 = new GroupBox();
            this.edit_Pickup2 = new EditControl();
            this.enable2 = new ButtonEnable();
            this.inputs2 = new Inputs();
            this.outputs2 = new Outputs();
            this.groupBox3 = new GroupBox();
            this.edit_Pickup3 = new EditControl();
            this.enable3 = new ButtonEnable();
            this.inputs3 = new Inputs();
            this.outputs3 = new Outputs();
            this.groupBox4 = new GroupBox();
            this.edit_Pickup4 = new EditControl();
            this.enable4 = new ButtonEnable();
            this.inputs4 = new Inputs();
            this.outputs4 = new Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new Point(394, 378);
            this.save.Click += new EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new Point(484, 378);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(560, 87);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Winding 1 #1";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new Point(16, 14);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new Size(428, 21);
            this.edit_Pickup1.TabIndex = 8;
            this.edit_Pickup1.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new Point(481, 11);
            this.enable1.Name = "enable1";
            this.enable1.Size = new Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new Point(307, 41);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new Size(244, 40);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new Point(6, 41);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new Size(295, 40);
            this.outputs1.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new Point(8, 99);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(560, 87);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Winding 1 #2";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new Point(16, 14);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new Size(428, 21);
            this.edit_Pickup2.TabIndex = 8;
            this.edit_Pickup2.Unit = "A";
            // 
            // enable2
            // 
            this.enable2.ForeColor = Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new Point(481, 14);
            this.enable2.Name = "enable2";
            this.enable2.Size = new Size(70, 26);
            this.enable2.TabIndex = 7;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new Point(307, 41);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new Size(244, 41);
            this.inputs2.TabIndex = 6;
            // 
            // outputs2
            // 
            this.outputs2.Location = new Point(6, 41);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new Size(295, 41);
            this.outputs2.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edit_Pickup3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new Point(8, 192);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(560, 87);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Winding 2 #1";
            // 
            // edit_Pickup3
            // 
            this.edit_Pickup3.Caption = "Pickup:";
            this.edit_Pickup3.Location = new Point(16, 14);
            this.edit_Pickup3.Name = "edit_Pickup3";
            this.edit_Pickup3.Size = new Size(428, 21);
            this.edit_Pickup3.TabIndex = 8;
            this.edit_Pickup3.Unit = "A";
            // 
            // enable3
            // 
            this.enable3.ForeColor = Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new Point(481, 14);
            this.enable3.Name = "enable3";
            this.enable3.Size = new Size(70, 26);
            this.enable3.TabIndex = 7;
            this.enable3.UseVisualStyleBackColor = true;
            // 
            // inputs3
            // 
            this.inputs3.CountPerRow = 6;
            this.inputs3.Location = new Point(307, 41);
            this.inputs3.Name = "inputs3";
            this.inputs3.Size = new Size(244, 41);
            this.inputs3.TabIndex = 6;
            // 
            // outputs3
            // 
            this.outputs3.Location = new Point(6, 41);
            this.outputs3.Name = "outputs3";
            this.outputs3.Size = new Size(295, 41);
            this.outputs3.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edit_Pickup4);
            this.groupBox4.Controls.Add(this.enable4);
            this.groupBox4.Controls.Add(this.inputs4);
            this.groupBox4.Controls.Add(this.outputs4);
            this.groupBox4.Location = new Point(8, 285);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(560, 87);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Winding 2 #2";
            // 
            // edit_Pickup4
            // 
            this.edit_Pickup4.Caption = "Pickup:";
            this.edit_Pickup4.Location = new Point(16, 14);
            this.edit_Pickup4.Name = "edit_Pickup4";
            this.edit_Pickup4.Size = new Size(428, 21);
            this.edit_Pickup4.TabIndex = 8;
            this.edit_Pickup4.Unit = "A";
            // 
            // enable4
            // 
            this.enable4.ForeColor = Color.Navy;
            this.enable4.Group = this.groupBox4;
            this.enable4.Location = new Point(481, 11);
            this.enable4.Name = "enable4";
            this.enable4.Size = new Size(70, 26);
            this.enable4.TabIndex = 7;
            this.enable4.UseVisualStyleBackColor = true;
            // 
            // inputs4
            // 
            this.inputs4.CountPerRow = 6;
            this.inputs4.Location = new Point(307, 41);
            this.inputs4.Name = "inputs4";
            this.inputs4.Size = new Size(244, 40);
            this.inputs4.TabIndex = 6;
            // 
            // outputs4
            // 
            this.outputs4.Location = new Point(6, 41);
            this.outputs4.Name = "outputs4";
            this.outputs4.Size = new Size(295, 40);
            this.outputs4.TabIndex = 5;
            // 
            // FormF50
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(577, 407);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormF50";
            this.Text = "50: Instantaneous Phase Overcurrent";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
