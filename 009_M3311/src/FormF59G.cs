/*
 * A two-element ground overvoltage dialog gives each element its own group of pickup, delay,
 * enable, inputs and outputs. Setpoints of group "59G" are loaded once and bound in a fixed order.
 */
using System;
using BasicControls;
using System.Windows.Forms;
using Setpoint;

namespace M3311
{
    /// <summary>
    /// 59G: Ground Overvoltage
    /// </summary>
	public class FormF59G : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components = null;
		protected GroupBox groupBox1;
		protected EditControl edit_Delay1;
		protected EditControl edit_Pickup1;
		protected ButtonEnable enable1;
		protected Inputs inputs1;
		protected Outputs outputs1;
		protected GroupBox groupBox2;
		protected EditControl edit_Delay2;
		protected EditControl edit_Pickup2;
		protected ButtonEnable enable2;
		protected Inputs inputs2;
		protected Outputs outputs2;
		
		public FormF59G()
		{
			InitializeComponent();
		}

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("59G");
                // This override ignores its argument, so null is passed.
                BindingSetpoint(null);
            }
            catch
            {
                // A failed load or bind closes the form, where the overcurrent forms swallow the
                // error.
                Close();
            }
        }

		protected override void BindingSetpoint(string id)
        {
			// The enable and I/O keys "1.E" and "2.E" are fixed.
			this.BindingIO(enable1, inputs1, outputs1, "1.E");
            this.BindingIO(enable2, inputs2, outputs2, "2.E");
            // The chain from "1.PU" runs through Next as pickup 1, delay 1, pickup 2, delay 2, so
            // reordering these lines binds a control to the wrong setpoint.
            CSetpoint ss = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
            ss = edit_Delay1.BindingSetpoint(ss.Next);
            ss = edit_Pickup2.BindingSetpoint(ss.Next);
            ss = edit_Delay2.BindingSetpoint(ss.Next);
        }

		private void _Save_Click(object sender, System.EventArgs e)
		{
			SaveSetpoints();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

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
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(399, 256);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(489, 256);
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
            this.groupBox1.Size = new System.Drawing.Size(565, 120);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(32, 39);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay1.TabIndex = 9;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(21, 18);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 25);
            this.edit_Pickup1.TabIndex = 8;
            this.edit_Pickup1.Unit = "V";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(486, 18);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(314, 70);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(242, 42);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(8, 69);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(300, 43);
            this.outputs1.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(8, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(565, 118);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(32, 39);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay2.TabIndex = 9;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(21, 18);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 25);
            this.edit_Pickup2.TabIndex = 8;
            this.edit_Pickup2.Unit = "V";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(486, 16);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 7;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(314, 68);
            this.inputs2.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(242, 43);
            this.inputs2.TabIndex = 6;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(8, 68);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(300, 43);
            this.outputs2.TabIndex = 5;
            // 
            // FormF59G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(581, 286);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF59G";
            this.Text = "59G: Ground Overvoltage";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
