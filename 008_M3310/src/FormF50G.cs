/*
 * Edits the single instantaneous ground overcurrent element under function key "50G". OnInitialize
 * loads the setpoints, then binds the enable button with its input and output selectors to "1.E"
 * and the pickup field to "1.PU". A failure in either step closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using BasicControls;
using DeviceDataSet;

namespace M3310
{
    public class FormF50G : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox1;
        protected EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        #region Construct
        public FormF50G()
        {
            InitializeComponent();
        }
        #endregion

        #region Protected methods
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50G");
                BindingSetpoint("");
            }
            catch
            {
                Close();
            }
        }

        /// <summary>
        /// Both controls are bound by their own keys rather than by following Next, so neither
        /// depends on the other's result. The values returned into sp are not used afterwards.
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            CSetpoint sp;
            sp = BindingIO(enable1, inputs1, outputs1, "1.E");
            sp = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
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
        /// Save and cancel sit at y = 100, just below the one 87-pixel group that starts at y = 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.edit_Pickup1 = new EditControl();
            this.enable1 = new ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new Point(394, 100);
            this.save.Click += new EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new Point(484, 100);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new Point(8, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(560, 87);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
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
            // FormF50G
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(577, 131);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormF50G";
            this.Text = "50G: Instantaneous Ground Overcurrent";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
