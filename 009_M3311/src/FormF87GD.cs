/*
 * Shows and edits the 87GD setpoints for windings W2 and W3 in a dialog built on
 * FormSetpointsBase. OnInitialize loads the "87GD" group into m_Setpoints and then calls
 * BindingSetpoint. BindingSetpoint ties each winding's enable button, input and output selectors,
 * and pickup, delay and CT correction editors to keys prefixed "W2." or "W3.". The save button
 * calls SaveSetpoints.
 */
using BasicControls;
using DeviceDataSet;
using Setpoint;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3311
{
    public class FormF87GD : FormSetpointsBase
    {
        public FormF87GD()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            try
            {
                // Loading must come first, because every binding below looks up keys in
                // m_Setpoints.
                LoadSetpoints("87GD");
                BindingSetpoint(null);
            }
            catch
            {
                // If loading or binding throws, the form closes rather than staying open with part
                // of its controls bound.
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            // Each winding's disabled state goes to DisableAll on that winding's enable button,
            // which has its group box as Group.
            enable1.DisableAll(CWindingInformation.Winding.IsWindingDisabled("W2"));
            enable2.DisableAll(CWindingInformation.Winding.IsWindingDisabled("W3"));

            // The "1" controls sit in the "Winding 2" group box and bind to W2 keys; the "2"
            // controls bind to W3 keys.
            BindingIO(enable1, inputs1, outputs1, "W2.E");
            BindingIO(enable2, inputs2, outputs2, "W3.E");

            edit_Pickup1.BindingSetpoint(m_Setpoints["W2.PU"]);
            edit_Delay1.BindingSetpoint(m_Setpoints["W2.DL"]);

            edit_Pickup2.BindingSetpoint(m_Setpoints["W3.PU"]);
            edit_Delay2.BindingSetpoint(m_Setpoints["W3.DL"]);

            edit_CT1.BindingSetpoint(m_Setpoints["W2.CTR"]);
            edit_CT2.BindingSetpoint(m_Setpoints["W3.CTR"]);
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected EditControl edit_Delay1;
        protected EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected EditControl edit_Delay2;
        protected ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected EditControl edit_Pickup2;
        protected EditControl edit_CT1;
        protected EditControl edit_CT2;

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.edit_CT1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_CT2 = new BasicControls.EditControl();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new Inputs();
            this.outputs2 = new Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(400, 293);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(490, 293);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.edit_CT1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 137);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Winding 2";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(46, 37);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(417, 21);
            this.edit_Delay1.TabIndex = 9;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(35, 16);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup1.TabIndex = 8;
            this.edit_Pickup1.Unit = "A";
            // 
            // edit_CT1
            // 
            this.edit_CT1.Caption = "CT Ratio Correction:";
            this.edit_CT1.Location = new System.Drawing.Point(22, 58);
            this.edit_CT1.Name = "edit_CT1";
            this.edit_CT1.Size = new System.Drawing.Size(441, 21);
            this.edit_CT1.TabIndex = 19;
            //
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(489, 14);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(318, 86);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(241, 44);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(8, 86);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(304, 44);
            this.outputs1.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_CT2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.edit_Delay2);            
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(7, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(567, 138);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Winding 3";
            // 
            // edit_CT2
            // 
            this.edit_CT2.Caption = "CT Ratio Correction:";
            this.edit_CT2.Location = new System.Drawing.Point(22, 58);
            this.edit_CT2.Name = "edit_CT2";
            this.edit_CT2.Size = new System.Drawing.Size(441, 21);
            this.edit_CT2.TabIndex = 22;            
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(35, 16);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup2.TabIndex = 10;
            this.edit_Pickup2.Unit = "A";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(46, 37);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay2.TabIndex = 9;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(489, 14);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 7;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(318, 85);
            this.inputs2.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(241, 46);
            this.inputs2.TabIndex = 6;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(8, 85);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(304, 46);
            this.outputs2.TabIndex = 5;
            // 
            // FormF87GD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(582, 322);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF87GD";
            this.Text = "87GD: Ground Differential";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
