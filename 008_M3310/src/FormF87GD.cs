/*
 * Edits the "87GD" setpoint group for a ground differential element. It has one enable button,
 * input and output selectors, and pickup (A), time delay (cycles) and CT ratio correction fields.
 * OnInitialize loads the group and binds every control in a single Next chain starting at key
 * "1.E", and save writes the group back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Setpoint;
using Utility;

namespace M3310
{
    public class FormF87GD : FormSetpointsBase
    {
        private IContainer components;
        protected GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected BasicControls.EditControl edit_CT1;

        public FormF87GD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A failure while loading or binding is swallowed and closes the form.
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("87GD") ;
                BindingSetpoint("");
            }
            catch
            {
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            // Pickup, Delay and CT bind to the three setpoints following the one BindingIO
            // returns, in that order, so this sequence must match the group's setpoint order.
            CSetpoint s = BindingIO(enable1, inputs1, outputs1, "1.E");
            s = edit_Pickup1.BindingSetpoint(s.Next);
            s = edit_Delay1.BindingSetpoint(s.Next);
            s = edit_CT1.BindingSetpoint(s.Next);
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.edit_CT1 = new BasicControls.EditControl();
            this.enable1 = new M3310.ButtonEnable();
            this.inputs1 = new M3310.Inputs();
            this.outputs1 = new M3310.Outputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(399, 150);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(489, 150);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.edit_CT1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 138);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(47, 38);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(417, 21);
            this.edit_Delay1.TabIndex = 9;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(36, 17);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup1.TabIndex = 8;
            this.edit_Pickup1.Unit = "A";
            // 
            // edit_CT1
            // 
            this.edit_CT1.Caption = "CT Ratio Correction:";
            this.edit_CT1.Location = new System.Drawing.Point(24, 59);
            this.edit_CT1.Name = "edit_CT1";
            this.edit_CT1.Size = new System.Drawing.Size(440, 24);
            this.edit_CT1.TabIndex = 19;
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(487, 10);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(310, 91);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(247, 41);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 91);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(298, 41);
            this.outputs1.TabIndex = 5;
            // 
            // FormF87GD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(580, 184);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF87GD";
            this.Text = "87GD: Ground Differential";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
