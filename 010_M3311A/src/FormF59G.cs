/*
 * Edits the 59G setpoints for two elements, each with an enable button, input and output
 * selectors, a pickup and a time delay. OnInitialize loads the group and binds it to the controls,
 * and closes the form if either step throws. The Save button writes the values back through
 * SaveSetpoints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace M3311A
{
	/// <summary>
	/// 59G: Voltage Supervision (Ground Overvoltage) . 
	/// </summary>
	public class FormF59G : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected BasicControls.EditControl edit_Delay1;
		protected BasicControls.EditControl edit_Pickup1;
		protected BasicControls.ButtonEnable enable1;
		protected M3311A.Inputs inputs1;
		protected M3311A.Outputs outputs1;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected BasicControls.EditControl edit_Delay2;
		protected BasicControls.EditControl edit_Pickup2;
		protected BasicControls.ButtonEnable enable2;
		protected M3311A.Inputs inputs2;
		protected M3311A.Outputs outputs2;

		public FormF59G()
		{
			InitializeComponent();
		}

		protected override void OnInitialize()
		{
			try
			{
				LoadSetpoints("59G");

				BindingSetpoint(null);
			}
			catch
			{
				Close();
			}
		}

		protected override void BindingSetpoint(string id)
		{
			// The enable button, inputs and outputs of each element are found by key.
			BindingIO(enable1, inputs1, outputs1, "1.E");
			BindingIO(enable2, inputs2, outputs2, "2.E");

			// The edits are bound by walking the chain from 1.PU through Next, so their order here
			// must match the setpoint order: pickup 1, delay 1, pickup 2, delay 2.
			Setpoint.CSetpoint item = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);

			item = edit_Delay1.BindingSetpoint(item.Next);

			item = edit_Pickup2.BindingSetpoint(item.Next);

			item = edit_Delay2.BindingSetpoint(item.Next);
		}

		private void _Save_Click(object sender, System.EventArgs e)
		{
			SaveSetpoints();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edit_Delay1 = new BasicControls.EditControl();
			this.edit_Pickup1 = new BasicControls.EditControl();
			this.enable1 = new BasicControls.ButtonEnable();
			this.inputs1 = new M3311A.Inputs();
			this.outputs1 = new M3311A.Outputs();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.edit_Delay2 = new BasicControls.EditControl();
			this.edit_Pickup2 = new BasicControls.EditControl();
			this.enable2 = new BasicControls.ButtonEnable();
			this.inputs2 = new M3311A.Inputs();
			this.outputs2 = new M3311A.Outputs();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// save
			// 
			this.save.Location = new System.Drawing.Point(498, 282);
			this.save.Click += new System.EventHandler(this._Save_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(588, 282);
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
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(664, 129);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "#1";
			// 
			// edit_Delay1
			// 
			this.edit_Delay1.Caption = "Time Delay:";
			this.edit_Delay1.Location = new System.Drawing.Point(72, 40);
			this.edit_Delay1.Name = "edit_Delay1";
			this.edit_Delay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
			this.edit_Delay1.TabIndex = 1;
			this.edit_Delay1.Unit = "Cycles";
			// 
			// edit_Pickup1
			// 
			this.edit_Pickup1.Caption = "Pickup:";
			this.edit_Pickup1.Location = new System.Drawing.Point(61, 19);
			this.edit_Pickup1.Name = "edit_Pickup1";
			this.edit_Pickup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.edit_Pickup1.Size = new System.Drawing.Size(428, 25);
			this.edit_Pickup1.TabIndex = 0;
			this.edit_Pickup1.Unit = "V";
			// 
			// enable1
			// 
			this.enable1.ForeColor = System.Drawing.Color.Navy;
			this.enable1.Group = this.groupBox1;
			this.enable1.Location = new System.Drawing.Point(587, 18);
			this.enable1.Name = "enable1";
			this.enable1.Size = new System.Drawing.Size(70, 26);
			this.enable1.TabIndex = 2;
			this.enable1.UseVisualStyleBackColor = true;
			// 
			// inputs1
			// 
			this.inputs1.Location = new System.Drawing.Point(316, 69);
			this.inputs1.Name = "inputs1";
			this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.inputs1.Size = new System.Drawing.Size(341, 55);
			this.inputs1.TabIndex = 4;
			// 
			// outputs1
			// 
			this.outputs1.Location = new System.Drawing.Point(6, 68);
			this.outputs1.Name = "outputs1";
			this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.outputs1.Size = new System.Drawing.Size(305, 55);
			this.outputs1.TabIndex = 3;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.edit_Delay2);
			this.groupBox2.Controls.Add(this.edit_Pickup2);
			this.groupBox2.Controls.Add(this.enable2);
			this.groupBox2.Controls.Add(this.inputs2);
			this.groupBox2.Controls.Add(this.outputs2);
			this.groupBox2.Location = new System.Drawing.Point(8, 141);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox2.Size = new System.Drawing.Size(664, 129);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "#2";
			// 
			// edit_Delay2
			// 
			this.edit_Delay2.Caption = "Time Delay:";
			this.edit_Delay2.Location = new System.Drawing.Point(72, 40);
			this.edit_Delay2.Name = "edit_Delay2";
			this.edit_Delay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
			this.edit_Delay2.TabIndex = 1;
			this.edit_Delay2.Unit = "Cycles";
			// 
			// edit_Pickup2
			// 
			this.edit_Pickup2.Caption = "Pickup:";
			this.edit_Pickup2.Location = new System.Drawing.Point(61, 19);
			this.edit_Pickup2.Name = "edit_Pickup2";
			this.edit_Pickup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.edit_Pickup2.Size = new System.Drawing.Size(428, 25);
			this.edit_Pickup2.TabIndex = 0;
			this.edit_Pickup2.Unit = "V";
			// 
			// enable2
			// 
			this.enable2.ForeColor = System.Drawing.Color.Navy;
			this.enable2.Group = this.groupBox2;
			this.enable2.Location = new System.Drawing.Point(587, 18);
			this.enable2.Name = "enable2";
			this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.enable2.Size = new System.Drawing.Size(70, 26);
			this.enable2.TabIndex = 2;
			this.enable2.UseVisualStyleBackColor = true;
			// 
			// inputs2
			// 
			this.inputs2.Location = new System.Drawing.Point(316, 68);
			this.inputs2.Name = "inputs2";
			this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.inputs2.Size = new System.Drawing.Size(341, 55);
			this.inputs2.TabIndex = 4;
			// 
			// outputs2
			// 
			this.outputs2.Location = new System.Drawing.Point(6, 68);
			this.outputs2.Name = "outputs2";
			this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.outputs2.Size = new System.Drawing.Size(305, 55);
			this.outputs2.TabIndex = 3;
			// 
			// FormF59G
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(679, 313);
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
