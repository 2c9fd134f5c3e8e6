using System;
using System.Windows.Forms;


namespace M3310
{
	public class FormF59G:FormSetpointsBase
	{
		#region private components declaration
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected BasicControls.EditControl edit_Delay1;
		protected BasicControls.EditControl edit_Pickup1;
		protected ButtonEnable enable1;
		protected Inputs inputs1;
		protected Outputs outputs1;
		#endregion
		
		#region public methods
		public FormF59G()
		{
			InitializeComponent();
		}
		
		protected override void OnInitialize()
		{
			try{
				LoadSetpoints("59G");
				BindingSetpoint(null);
			}
			catch {
				Close();
			}
		}
		
		protected override void BindingSetpoint(string id)
		{
			BindingIO(enable1, inputs1, outputs1, "1.E");
			Setpoint.CSetpoint e = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
			e = edit_Delay1.BindingSetpoint(e.Next);
		}
		
		void _Save_Click(object sender, EventArgs e)
		{
			SaveSetpoints();
		}

		#endregion		
		
		#region private methods
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) { components.Dispose(); }
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edit_Delay1 = new BasicControls.EditControl();
			this.edit_Pickup1 = new BasicControls.EditControl();
			this.enable1 = new M3310.ButtonEnable();
			this.inputs1 = new M3310.Inputs();
			this.outputs1 = new M3310.Outputs();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// save
			// 
			this.save.Location = new System.Drawing.Point(398, 127);
			this.save.Click += new EventHandler(_Save_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(488, 127);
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
			this.groupBox1.Size = new System.Drawing.Size(564, 115);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			// 
			// edit_Delay1
			// 
			this.edit_Delay1.Caption = "Time Delay:";
			this.edit_Delay1.Location = new System.Drawing.Point(28, 40);
			this.edit_Delay1.Name = "edit_Delay1";
			this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
			this.edit_Delay1.TabIndex = 9;
			this.edit_Delay1.Unit = "Cycles";
			// 
			// edit_Pickup1
			// 
			this.edit_Pickup1.Caption = "Pickup:";
			this.edit_Pickup1.Location = new System.Drawing.Point(17, 19);
			this.edit_Pickup1.Name = "edit_Pickup1";
			this.edit_Pickup1.Size = new System.Drawing.Size(428, 25);
			this.edit_Pickup1.TabIndex = 8;
			this.edit_Pickup1.Unit = "V";
			// 
			// enable1
			// 
			this.enable1.ForeColor = System.Drawing.Color.Navy;
			this.enable1.Group = this.groupBox1;
			this.enable1.Location = new System.Drawing.Point(485, 14);
			this.enable1.Name = "enable1";
			this.enable1.Size = new System.Drawing.Size(70, 26);
			this.enable1.TabIndex = 7;
			this.enable1.UseVisualStyleBackColor = true;
			// 
			// inputs1
			// 
			this.inputs1.CountPerRow = 6;
			this.inputs1.Location = new System.Drawing.Point(308, 69);
			this.inputs1.Name = "inputs1";
			this.inputs1.Size = new System.Drawing.Size(247, 39);
			this.inputs1.TabIndex = 6;
			// 
			// outputs1
			// 
			this.outputs1.Location = new System.Drawing.Point(6, 69);
			this.outputs1.Name = "outputs1";
			this.outputs1.Size = new System.Drawing.Size(296, 39);
			this.outputs1.TabIndex = 5;
			// 
			// FormF59G
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(582, 160);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormF59G";
			this.Text = "59G: Ground Overvoltage";
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.save, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
