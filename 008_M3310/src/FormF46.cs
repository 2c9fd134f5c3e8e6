/*
 * Settings dialog for negative-sequence overcurrent (group "46"), with a definite-time element and
 * an inverse-time element. Any exception while loading or binding closes the form. The
 * inverse-time curve control is linked to the time-dial edit through TimeDialControl, so the two
 * are bound together.
 */
namespace M3310
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormF46 : M3310.FormSetpointsBase
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.GroupBox groupBox1;
		protected Outputs outputs1;
		protected Inputs inputs1;
		protected ButtonEnable enable1;
		protected BasicControls.EditControl edit_DT_Delay;
		protected BasicControls.EditControl edit_DT_Pickup;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected BasicControls.EditControl edit_IT_Pickup;
		protected ButtonEnable enable2;
		protected Inputs inputs2;
		protected Outputs outputs2;
		protected BasicControls.EditControl edit_IT_Dial;
		protected M3310.InverseTimeCurves inverseTime;

		public FormF46()
		{
			InitializeComponent();
		}

		#region Bind Form
		protected override void OnInitialize()
		{
			try
			{
				this.LoadSetpoints("46");
				this.BindingSetpoint("");
			}
			catch
			{
				// Any failure in loading or binding closes the dialog instead of showing unbound
				// controls.
				this.Close();
			}
		}

		protected override void BindingSetpoint(string id)
		{
			this.BindingIO(this.enable1, this.inputs1, this.outputs1, "DT.E");
			this.BindingIO(this.enable2, this.inputs2, this.outputs2, "IT.E");

			// DT delay and IT pickup follow "DT.PU" through Next, so these three must stay
			// consecutive in the loaded setpoints.
			Setpoint.CSetpoint setpoint = this.edit_DT_Pickup.BindingSetpoint(m_Setpoints["DT.PU"]);
			setpoint = this.edit_DT_Delay.BindingSetpoint(setpoint.Next);
			setpoint = this.edit_IT_Pickup.BindingSetpoint(setpoint.Next);
			// Binds the curve and the time dial together, starting from "IT.CURVE".
			setpoint = this.inverseTime.BindingSetpointWithTimeDial(m_Setpoints["IT.CURVE"]);
		}
		#endregion

		private void _Save_Click(object sender, System.EventArgs e)
		{
			this.SaveSetpoints();
		}

        #region Collect Generated Code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edit_DT_Delay = new BasicControls.EditControl();
			this.edit_DT_Pickup = new BasicControls.EditControl();
			this.enable1 = new ButtonEnable();
			this.inputs1 = new Inputs();
			this.outputs1 = new Outputs();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.inverseTime = new M3310.InverseTimeCurves();
			this.edit_IT_Dial = new BasicControls.EditControl();
			this.edit_IT_Pickup = new BasicControls.EditControl();
			this.enable2 = new ButtonEnable();
			this.inputs2 = new Inputs();
			this.outputs2 = new Outputs();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// save
			// 
			this.save.Location = new System.Drawing.Point(406, 313);
			this.save.Click += new System.EventHandler(this._Save_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(496, 313);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.edit_DT_Delay);
			this.groupBox1.Controls.Add(this.edit_DT_Pickup);
			this.groupBox1.Controls.Add(this.enable1);
			this.groupBox1.Controls.Add(this.inputs1);
			this.groupBox1.Controls.Add(this.outputs1);
			this.groupBox1.Location = new System.Drawing.Point(9, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(571, 121);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Definite Time";
			// 
			// edit_DT_Delay
			// 
			this.edit_DT_Delay.Caption = "Time Delay:";
			this.edit_DT_Delay.Location = new System.Drawing.Point(48, 40);
			this.edit_DT_Delay.Name = "edit_DT_Delay";
			this.edit_DT_Delay.Size = new System.Drawing.Size(417, 24);
			this.edit_DT_Delay.TabIndex = 4;
			this.edit_DT_Delay.Unit = "Cycles";
			// 
			// edit_DT_Pickup
			// 
			this.edit_DT_Pickup.Caption = "Pickup:";
			this.edit_DT_Pickup.Location = new System.Drawing.Point(37, 19);
			this.edit_DT_Pickup.Name = "edit_DT_Pickup";
			this.edit_DT_Pickup.Size = new System.Drawing.Size(428, 24);
			this.edit_DT_Pickup.TabIndex = 3;
			this.edit_DT_Pickup.Unit = "A";
			// 
			// enable1
			// 
			this.enable1.ForeColor = System.Drawing.Color.Navy;
			this.enable1.Group = this.groupBox1;
			this.enable1.Location = new System.Drawing.Point(495, 12);
			this.enable1.Name = "enable1";
			this.enable1.Size = new System.Drawing.Size(70, 26);
			this.enable1.TabIndex = 2;
			this.enable1.UseVisualStyleBackColor = true;
			// 
			// inputs1
			// 
			this.inputs1.CountPerRow = 6;
			this.inputs1.Location = new System.Drawing.Point(313, 72);
			this.inputs1.Name = "inputs1";
			this.inputs1.Size = new System.Drawing.Size(250, 43);
			this.inputs1.TabIndex = 1;
			// 
			// outputs1
			// 
			this.outputs1.Location = new System.Drawing.Point(9, 72);
			this.outputs1.Name = "outputs1";
			this.outputs1.Size = new System.Drawing.Size(298, 43);
			this.outputs1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.inverseTime);
			this.groupBox2.Controls.Add(this.edit_IT_Dial);
			this.groupBox2.Controls.Add(this.edit_IT_Pickup);
			this.groupBox2.Controls.Add(this.enable2);
			this.groupBox2.Controls.Add(this.inputs2);
			this.groupBox2.Controls.Add(this.outputs2);
			this.groupBox2.Location = new System.Drawing.Point(9, 133);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(571, 175);
			this.groupBox2.TabIndex = 11;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Inverse Time";
			// 
			// inverseTime
			// 
			this.inverseTime.Caption = "Inverse Time Curves";
			this.inverseTime.ControlAutoSize = false;
			this.inverseTime.CountPerRow = 4;
			this.inverseTime.Location = new System.Drawing.Point(8, 67);
			this.inverseTime.Name = "inverseTime";
			this.inverseTime.RadioHeight = 16;
			this.inverseTime.RightMargin = 18;
			this.inverseTime.Size = new System.Drawing.Size(555, 56);
			this.inverseTime.TabIndex = 6;
			this.inverseTime.TimeDialControl = this.edit_IT_Dial;
			this.inverseTime.TopMargin = 16;
			// 
			// edit_IT_Dial
			// 
			this.edit_IT_Dial.Caption = "Time Dial:";
			this.edit_IT_Dial.Location = new System.Drawing.Point(23, 40);
			this.edit_IT_Dial.Max = 110;
			this.edit_IT_Dial.Min = 5;
			this.edit_IT_Dial.Name = "edit_IT_Dial";
			this.edit_IT_Dial.Scaled = 10;
			this.edit_IT_Dial.Size = new System.Drawing.Size(442, 24);
			this.edit_IT_Dial.TabIndex = 5;
			// 
			// edit_IT_Pickup
			// 
			this.edit_IT_Pickup.Caption = "Pickup:";
			this.edit_IT_Pickup.Location = new System.Drawing.Point(37, 19);
			this.edit_IT_Pickup.Name = "edit_IT_Pickup";
			this.edit_IT_Pickup.Size = new System.Drawing.Size(428, 24);
			this.edit_IT_Pickup.TabIndex = 3;
			this.edit_IT_Pickup.Unit = "A";
			// 
			// enable2
			// 
			this.enable2.ForeColor = System.Drawing.Color.Navy;
			this.enable2.Group = this.groupBox2;
			this.enable2.Location = new System.Drawing.Point(493, 13);
			this.enable2.Name = "enable2";
			this.enable2.Size = new System.Drawing.Size(70, 26);
			this.enable2.TabIndex = 2;
			this.enable2.UseVisualStyleBackColor = true;
			// 
			// inputs2
			// 
			this.inputs2.CountPerRow = 6;
			this.inputs2.Location = new System.Drawing.Point(313, 129);
			this.inputs2.Name = "inputs2";
			this.inputs2.Size = new System.Drawing.Size(250, 39);
			this.inputs2.TabIndex = 1;
			// 
			// outputs2
			// 
			this.outputs2.Location = new System.Drawing.Point(8, 129);
			this.outputs2.Name = "outputs2";
			this.outputs2.Size = new System.Drawing.Size(299, 39);
			this.outputs2.TabIndex = 0;
			// 
			// FormF46
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(589, 342);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormF46";
			this.Text = "46: Negative Sequence Overcurrent";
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
