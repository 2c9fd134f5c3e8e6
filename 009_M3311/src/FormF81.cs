/*
 * Edits four numbered elements, each with a pickup, a time delay, an enable button, inputs and
 * outputs. On initialize it loads setpoint group "81" and binds every control, closing the form if
 * that fails. Pickup and delay edits are bound by walking a setpoint chain from "1.PU" through
 * Next, so the binding order must match the stored order. Save writes the setpoints back, and
 * pickup validation refuses the nominal frequency.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Setpoint;
using Utility;

namespace M3311
{
    public class FormF81 : FormSetpointsBase
    {
        #region Members
        private IContainer components;
        protected GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        protected GroupBox groupBox2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.EditControl edit_Pickup2;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;

        protected GroupBox groupBox3;
        protected BasicControls.EditControl edit_Delay3;
        protected BasicControls.EditControl edit_Pickup3;
        protected BasicControls.ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;

        protected GroupBox groupBox4;
        protected BasicControls.EditControl edit_Delay4;
        protected BasicControls.EditControl edit_Pickup4;
        protected BasicControls.ButtonEnable enable4;
        protected Inputs inputs4;
        protected Outputs outputs4;
        #endregion Members

        #region Constructors
        public FormF81() 
            : base()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Operations
        protected override void OnInitialize()
        {
            // Any exception from loading or binding closes the form, so it is never left open with
            // partly bound controls.
            try
            {
                LoadSetpoints("81");
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// Binding setpoint data and control
        /// </summary>
        /// <param name="id">setpoint id</param>
        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1, "1.E");
            BindingIO(enable2, inputs2, outputs2, "2.E");
            BindingIO(enable3, inputs3, outputs3, "3.E");
            BindingIO(enable4, inputs4, outputs4, "4.E");

            // Each control's returned setpoint supplies Next for the following control, so
            // reordering these calls would attach edits to the wrong setpoints.
            CSetpoint sp = edit_Pickup1.BindingSetpoint(((CCollection<CSetpoint>)m_Setpoints)["1.PU"]);
            sp = edit_Delay1.BindingSetpoint(sp.Next);

            sp = edit_Pickup2.BindingSetpoint(sp.Next);
            sp = edit_Delay2.BindingSetpoint(sp.Next);

            sp = edit_Pickup3.BindingSetpoint(sp.Next);
            sp = edit_Delay3.BindingSetpoint(sp.Next);

            sp = edit_Pickup4.BindingSetpoint(sp.Next);
            sp = edit_Delay4.BindingSetpoint(sp.Next);
        }
        #endregion Operations

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        /// <summary>
        /// Check that the pickup value is not the nominal frequency
        /// </summary>
        private void edit_Pickup_Validating(object sender, CancelEventArgs e)
        {
            // NominalFrequency is scaled by 100 to match the edit's Value, e.g. a nominal of 60
            // gives 6000, so a pickup Value of 6000 is refused.
            int nominalFreq = DeviceDataSet.CDataSet.DataSet.Device.NominalFrequency * 100;
            // All four pickup edits share this handler, and sender tells which one is being
            // checked.
            if (((BasicControls.EditControl)sender).Value == nominalFreq)
            {
                CMessages.ShowErrorMessage("The pickup setting cannot be nominal frequency. ");
                // Cancelling the Validating event keeps focus in the edit until the value is
                // changed.
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and cancel come from the base form; only save gets a handler here. Each enable
        /// button's Group points at its own group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311.Inputs();
            this.outputs1 = new M3311.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new M3311.Inputs();
            this.outputs2 = new M3311.Outputs();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.edit_Delay3 = new BasicControls.EditControl();
            this.edit_Pickup3 = new BasicControls.EditControl();
            this.enable3 = new BasicControls.ButtonEnable();
            this.inputs3 = new M3311.Inputs();
            this.outputs3 = new M3311.Outputs();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edit_Delay4 = new BasicControls.EditControl();
            this.edit_Pickup4 = new BasicControls.EditControl();
            this.enable4 = new BasicControls.ButtonEnable();
            this.inputs4 = new M3311.Inputs();
            this.outputs4 = new M3311.Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(397, 473);
            this.save.Click += new System.EventHandler(_Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(487, 473);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(563, 110);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(46, 34);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay1.TabIndex = 4;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(35, 13);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup1.TabIndex = 3;
            this.edit_Pickup1.Unit = "Hz";
            this.edit_Pickup1.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(485, 13);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(315, 60);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(240, 42);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(9, 60);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(300, 42);
            this.outputs1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(8, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(563, 109);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(46, 34);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay2.TabIndex = 4;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(35, 13);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 20);
            this.edit_Pickup2.TabIndex = 3;
            this.edit_Pickup2.Unit = "Hz";
            this.edit_Pickup2.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(485, 13);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(315, 60);
            this.inputs2.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(240, 42);
            this.inputs2.TabIndex = 1;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(9, 60);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(300, 42);
            this.outputs2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edit_Delay3);
            this.groupBox3.Controls.Add(this.edit_Pickup3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new System.Drawing.Point(8, 237);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(563, 114);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "#3";
            // 
            // edit_Delay3
            // 
            this.edit_Delay3.Caption = "Time Delay:";
            this.edit_Delay3.Location = new System.Drawing.Point(46, 34);
            this.edit_Delay3.Name = "edit_Delay3";
            this.edit_Delay3.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay3.TabIndex = 4;
            this.edit_Delay3.Unit = "Cycles";
            // 
            // edit_Pickup3
            // 
            this.edit_Pickup3.Caption = "Pickup:";
            this.edit_Pickup3.Location = new System.Drawing.Point(35, 13);
            this.edit_Pickup3.Name = "edit_Pickup3";
            this.edit_Pickup3.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup3.TabIndex = 3;
            this.edit_Pickup3.Unit = "Hz";
            this.edit_Pickup3.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable3
            // 
            this.enable3.ForeColor = System.Drawing.Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new System.Drawing.Point(485, 13);
            this.enable3.Name = "enable3";
            this.enable3.Size = new System.Drawing.Size(70, 26);
            this.enable3.TabIndex = 2;
            // 
            // inputs3
            // 
            this.inputs3.CountPerRow = 6;
            this.inputs3.Location = new System.Drawing.Point(315, 61);
            this.inputs3.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs3.Name = "inputs3";
            this.inputs3.Size = new System.Drawing.Size(240, 44);
            this.inputs3.TabIndex = 1;
            // 
            // outputs3
            // 
            this.outputs3.Location = new System.Drawing.Point(10, 61);
            this.outputs3.Name = "outputs3";
            this.outputs3.Size = new System.Drawing.Size(299, 44);
            this.outputs3.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edit_Delay4);
            this.groupBox4.Controls.Add(this.edit_Pickup4);
            this.groupBox4.Controls.Add(this.enable4);
            this.groupBox4.Controls.Add(this.inputs4);
            this.groupBox4.Controls.Add(this.outputs4);
            this.groupBox4.Location = new System.Drawing.Point(8, 357);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(563, 110);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "#4";
            // 
            // edit_Delay4
            // 
            this.edit_Delay4.Caption = "Time Delay:";
            this.edit_Delay4.Location = new System.Drawing.Point(46, 34);
            this.edit_Delay4.Name = "edit_Delay4";
            this.edit_Delay4.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay4.TabIndex = 4;
            this.edit_Delay4.Unit = "Cycles";
            // 
            // edit_Pickup4
            // 
            this.edit_Pickup4.Caption = "Pickup:";
            this.edit_Pickup4.Location = new System.Drawing.Point(35, 13);
            this.edit_Pickup4.Name = "edit_Pickup4";
            this.edit_Pickup4.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup4.TabIndex = 3;
            this.edit_Pickup4.Unit = "Hz";
            this.edit_Pickup4.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable4
            // 
            this.enable4.ForeColor = System.Drawing.Color.Navy;
            this.enable4.Group = this.groupBox4;
            this.enable4.Location = new System.Drawing.Point(485, 13);
            this.enable4.Name = "enable4";
            this.enable4.Size = new System.Drawing.Size(70, 26);
            this.enable4.TabIndex = 2;
            // 
            // inputs4
            // 
            this.inputs4.CountPerRow = 6;
            this.inputs4.Location = new System.Drawing.Point(315, 58);
            this.inputs4.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs4.Name = "inputs4";
            this.inputs4.Size = new System.Drawing.Size(240, 42);
            this.inputs4.TabIndex = 1;
            // 
            // outputs4
            // 
            this.outputs4.Location = new System.Drawing.Point(11, 58);
            this.outputs4.Name = "outputs4";
            this.outputs4.Size = new System.Drawing.Size(298, 42);
            this.outputs4.TabIndex = 0;
            // 
            // FormF81
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(579, 503);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF81";
            this.Text = "81: Over/Under Frequency";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
