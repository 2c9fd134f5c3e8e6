/*
 * A dialog form that edits the setpoints loaded under "27": a pickup, a time delay, an inhibit
 * value with its enable option, and an enable button with input and output selectors. On
 * initialization it loads the setpoints and binds each control to a keyed setpoint. The save
 * button writes them back through the base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace M3310
{
	/// <summary>
	/// 27: Phase Undervoltage
	/// </summary>
	public class FormF27 : FormSetpointsBase
	{
		protected System.Windows.Forms.GroupBox groupBox1;
		protected BasicControls.OptionControl option_Inhibit;
		protected BasicControls.EditControl edit_Inhibit;
		protected BasicControls.EditControl edit_Delay;
		protected BasicControls.EditControl edit_Pickup;
		protected ButtonEnable enable1;
		protected Inputs inputs1;
		protected Outputs outputs1;
		private System.ComponentModel.IContainer components;
		public FormF27()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		protected override void OnInitialize()
		{
			// If loading or binding throws, the form closes rather than staying open with unbound
			// controls.
			try
			{
				LoadSetpoints("27");
				BindingSetpoint(null);
			}
			catch
			{
				Close();
			}
		}

		protected override void BindingSetpoint(string id)
		{
			// The id argument is not used, and every control is bound to a fixed key with the
			// prefix "1.".
			BindingIO(enable1, inputs1, outputs1, "1.E");

			edit_Pickup.BindingSetpoint(m_Setpoints["1.PU"]);
			edit_Inhibit.BindingSetpoint(m_Setpoints["1.INHIBIT"]);
			option_Inhibit.BindingSetpoint(m_Setpoints["1.INH_EN"]);
			edit_Delay.BindingSetpoint(m_Setpoints["1.DL"]);
		}

		private void _Save_Click(object sender, System.EventArgs e)
		{
			SaveSetpoints();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check can find it null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.option_Inhibit = new BasicControls.OptionControl();
			this.edit_Inhibit = new BasicControls.EditControl();
			this.edit_Delay = new BasicControls.EditControl();
			this.edit_Pickup = new BasicControls.EditControl();
			this.enable1 = new M3310.ButtonEnable();
			this.inputs1 = new M3310.Inputs();
			this.outputs1 = new M3310.Outputs();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// save
			// 
			this.save.Location = new System.Drawing.Point(394, 146);
			this.save.Click += new System.EventHandler(this._Save_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(484, 146);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.option_Inhibit);
			this.groupBox1.Controls.Add(this.edit_Inhibit);
			this.groupBox1.Controls.Add(this.edit_Delay);
			this.groupBox1.Controls.Add(this.edit_Pickup);
			this.groupBox1.Controls.Add(this.enable1);
			this.groupBox1.Controls.Add(this.inputs1);
			this.groupBox1.Controls.Add(this.outputs1);
			this.groupBox1.Location = new System.Drawing.Point(8, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 136);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// option_Inhibit
			// 
			this.option_Inhibit.AssociatedControl = this.edit_Inhibit;
			this.option_Inhibit.ForeColor = System.Drawing.Color.Navy;
			this.option_Inhibit.Location = new System.Drawing.Point(422, 64);
			this.option_Inhibit.Name = "option_Inhibit";
			this.option_Inhibit.Size = new System.Drawing.Size(127, 21);
			this.option_Inhibit.TabIndex = 11;
			this.option_Inhibit.Value = true;
			// 
			// edit_Inhibit
			// 
			this.edit_Inhibit.Caption = "Inhibit:";
			this.edit_Inhibit.Location = new System.Drawing.Point(40, 62);
			this.edit_Inhibit.Name = "edit_Inhibit";
			this.edit_Inhibit.Size = new System.Drawing.Size(390, 24);
			this.edit_Inhibit.TabIndex = 10;
			this.edit_Inhibit.Unit = "V";
			// 
			// edit_Delay
			// 
			this.edit_Delay.Caption = "Time Delay:";
			this.edit_Delay.Location = new System.Drawing.Point(40, 41);
			this.edit_Delay.Name = "edit_Delay";
			this.edit_Delay.Size = new System.Drawing.Size(390, 24);
			this.edit_Delay.TabIndex = 9;
			this.edit_Delay.Unit = "Cycles";
			// 
			// edit_Pickup
			// 
			this.edit_Pickup.Caption = "Pickup:";
			this.edit_Pickup.Location = new System.Drawing.Point(40, 20);
			this.edit_Pickup.Name = "edit_Pickup";
			this.edit_Pickup.Size = new System.Drawing.Size(390, 25);
			this.edit_Pickup.TabIndex = 8;
			this.edit_Pickup.Unit = "V";
			// 
			// enable1
			// 
			this.enable1.ForeColor = System.Drawing.Color.Navy;
			this.enable1.Group = this.groupBox1;
			this.enable1.Location = new System.Drawing.Point(484, 13);
			this.enable1.Name = "enable1";
			this.enable1.Size = new System.Drawing.Size(70, 26);
			this.enable1.TabIndex = 7;
			this.enable1.UseVisualStyleBackColor = true;
			// 
			// inputs1
			// 
			this.inputs1.CountPerRow = ((System.UInt16)(6));
			this.inputs1.Location = new System.Drawing.Point(306, 91);
			this.inputs1.Name = "inputs1";
			this.inputs1.Size = new System.Drawing.Size(248, 40);
			this.inputs1.TabIndex = 6;
			// 
			// outputs1
			// 
			this.outputs1.Location = new System.Drawing.Point(6, 91);
			this.outputs1.Name = "outputs1";
			this.outputs1.Size = new System.Drawing.Size(294, 40);
			this.outputs1.TabIndex = 5;
			// 
			// FormF27
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(579, 177);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormF27";
			this.Text = "27: Phase Undervoltage";
			this.Controls.SetChildIndex(this.save, 0);
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
