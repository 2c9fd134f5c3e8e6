/*
 * Settings dialog for the Volts/Hz function (setpoint group "24"), with two definite-time elements
 * and one inverse-time element. OnInitialize loads the group, then BindingSetpoint attaches each
 * control to its entry in m_Setpoints. The curve radios reconfigure the time dial whenever they
 * change, and once more at the end of binding. The dial's KeyPress handler rejects decimal points
 * on curve 1, and Save writes the values back.
 */
namespace M3310
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormF24 : M3310.FormSetpointsBase
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.GroupBox groupBox1;
		protected BasicControls.EditControl edit_DT1DL;
		protected BasicControls.EditControl edit_DT1PU;
		protected ButtonEnable enable_DT1;
		protected Inputs inputs_DT1;
		protected Outputs outputs_DT1;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected BasicControls.EditControl edit_DT2DL;
		protected BasicControls.EditControl edit_DT2PU;
		protected ButtonEnable enable_DT2;
		protected Inputs inputs_DT2;
		protected Outputs outputs_DT2;
		protected System.Windows.Forms.GroupBox groupBox3;
		protected Inputs inputs_IT;
		protected Outputs outputs_IT;
		protected BasicControls.EditControl edit_ITReset;
		protected BasicControls.EditControl edit_ITDial;
		protected BasicControls.EditControl edit_ITPU;
		protected ButtonEnable enable_IT;
		protected BasicControls.Radiosbase radios_ITCurve;
		protected System.Windows.Forms.RadioButton radioButton1;
		protected System.Windows.Forms.RadioButton radioButton2;
		protected System.Windows.Forms.RadioButton radioButton3;
		protected System.Windows.Forms.RadioButton radioButton4;
		protected System.Windows.Forms.Label label1;

		public FormF24()
		{
			InitializeComponent();
		}

		#region Bind Form
		protected override void OnInitialize()
		{
			// Loading must come first, because BindingSetpoint indexes m_Setpoints by key.
			LoadSetpoints("24");
			BindingSetpoint(null);
		}
		
		protected override void BindingSetpoint(string id)
		{
			this.BindingIO(enable_DT1, inputs_DT1, outputs_DT1, "DT1.E");
			this.BindingIO(enable_DT2, inputs_DT2, outputs_DT2, "DT2.E");
			this.BindingIO(enable_IT, inputs_IT, outputs_IT, "IT.E");

			// The delay is not looked up by key; it is the setpoint that follows "DT1.PU" through
			// Next, so the loaded order must keep each delay right after its pickup.
			this.edit_DT1DL.BindingSetpoint(this.edit_DT1PU.BindingSetpoint(this.m_Setpoints["DT1.PU"]).Next);
			this.edit_DT2DL.BindingSetpoint(this.edit_DT2PU.BindingSetpoint(this.m_Setpoints["DT2.PU"]).Next);
			this.edit_ITPU.BindingSetpoint(m_Setpoints["IT.PU"]);
			this.edit_ITDial.BindingSetpoint(m_Setpoints["IT.DIAL"]);
			this.edit_ITReset.BindingSetpoint(m_Setpoints["IT.RESET"]);
			this.radios_ITCurve.BindingSetpoint(m_Setpoints["IT.CURVE"]);

			// Runs the curve handler once by hand so the dial's limits match the loaded curve
			// before the user edits anything.
			this.radios_Curves_ControlChanged(null);
		}
		#endregion

		private void radios_Curves_ControlChanged(Control control)
		{
			if(this.radios_ITCurve.Value == 1)
			{
				this.edit_ITDial.SetSettings(10, 1000, 10, 10);
				// Snaps the dial to a multiple of Increment by adding 5 and then dividing and
				// multiplying. With integer arithmetic and an Increment of 10, 47 becomes 50 and
				// 44 becomes 40.
				this.edit_ITDial.Value = (this.edit_ITDial.Value + 5) / this.edit_ITDial.Increment * this.edit_ITDial.Increment;
				this.edit_ITDial.ValidateValue();
			}
			else if(this.radios_ITCurve.Value >= 2 && this.radios_ITCurve.Value <= 4)
			{
				this.edit_ITDial.SetSettings(0, 90, 10, 1);
			}
			this.edit_ITDial.ValidateValue();
		}

		private void _Save_Click(object sender, System.EventArgs e)
		{
			this.SaveSetpoints();
		}

		private void edit_ITDial_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// On curve 1 a '.' keystroke is swallowed, so the dial takes only whole numbers.
			if(this.radios_ITCurve.Value == 1 && e.KeyChar == '.')
			{
				e.Handled = true;
			}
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
		
		/// <summary>
		/// Beyond layout, this wires three handlers: save Click, the curve radios' ControlChanged
		/// and the dial's KeyPress.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edit_DT1DL = new BasicControls.EditControl();
			this.edit_DT1PU = new BasicControls.EditControl();
			this.enable_DT1 = new ButtonEnable();
			this.inputs_DT1 = new Inputs();
			this.outputs_DT1 = new Outputs();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.edit_DT2DL = new BasicControls.EditControl();
			this.edit_DT2PU = new BasicControls.EditControl();
			this.enable_DT2 = new ButtonEnable();
			this.inputs_DT2 = new Inputs();
			this.outputs_DT2 = new Outputs();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.radios_ITCurve = new BasicControls.Radiosbase();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.inputs_IT = new Inputs();
			this.outputs_IT = new Outputs();
			this.edit_ITReset = new BasicControls.EditControl();
			this.edit_ITDial = new BasicControls.EditControl();
			this.edit_ITPU = new BasicControls.EditControl();
			this.enable_IT = new ButtonEnable();

			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.radios_ITCurve.SuspendLayout();
			this.SuspendLayout();
			// 
			// save
			// 
			this.save.Location = new System.Drawing.Point(388, 391);
			this.save.Click += new System.EventHandler(this._Save_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(478, 391);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.edit_DT1DL);
			this.groupBox1.Controls.Add(this.edit_DT1PU);
			this.groupBox1.Controls.Add(this.enable_DT1);
			this.groupBox1.Controls.Add(this.inputs_DT1);
			this.groupBox1.Controls.Add(this.outputs_DT1);
			this.groupBox1.Location = new System.Drawing.Point(6, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(556, 113);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Definite Time #1";
			// 
			// edit_DT1DL
			// 
			this.edit_DT1DL.Caption = "Time Delay:";
			this.edit_DT1DL.Location = new System.Drawing.Point(28, 36);
			this.edit_DT1DL.Name = "edit_DT1DL";
			this.edit_DT1DL.Size = new System.Drawing.Size(417, 24);
			this.edit_DT1DL.TabIndex = 4;
			this.edit_DT1DL.Unit = "Cycles";
			// 
			// edit_DT1PU
			// 
			this.edit_DT1PU.Caption = "Pickup:";
			this.edit_DT1PU.Location = new System.Drawing.Point(17, 15);
			this.edit_DT1PU.Name = "edit_DT1PU";
			this.edit_DT1PU.Size = new System.Drawing.Size(428, 24);
			this.edit_DT1PU.TabIndex = 3;
			this.edit_DT1PU.Unit = "%";
			// 
			// enable_DT1
			// 
			this.enable_DT1.ForeColor = System.Drawing.Color.Navy;
			this.enable_DT1.Group = this.groupBox1;
			this.enable_DT1.Location = new System.Drawing.Point(480, 15);
			this.enable_DT1.Name = "enable_DT1";
			this.enable_DT1.Size = new System.Drawing.Size(70, 26);
			this.enable_DT1.TabIndex = 2;
			this.enable_DT1.UseVisualStyleBackColor = true;
			// 
			// inputs_DT1
			// 
			this.inputs_DT1.CountPerRow = 6;
			this.inputs_DT1.Location = new System.Drawing.Point(311, 66);
			this.inputs_DT1.Name = "inputs_DT1";
			this.inputs_DT1.Size = new System.Drawing.Size(239, 41);
			this.inputs_DT1.TabIndex = 1;
			// 
			// outputs_DT1
			// 
			this.outputs_DT1.Location = new System.Drawing.Point(8, 66);
			this.outputs_DT1.Name = "outputs_DT1";
			this.outputs_DT1.Size = new System.Drawing.Size(297, 41);
			this.outputs_DT1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.edit_DT2DL);
			this.groupBox2.Controls.Add(this.edit_DT2PU);
			this.groupBox2.Controls.Add(this.enable_DT2);
			this.groupBox2.Controls.Add(this.inputs_DT2);
			this.groupBox2.Controls.Add(this.outputs_DT2);
			this.groupBox2.Location = new System.Drawing.Point(6, 124);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(556, 108);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Definite Time #2";
			// 
			// edit_DT2DL
			// 
			this.edit_DT2DL.Caption = "Time Delay:";
			this.edit_DT2DL.Location = new System.Drawing.Point(28, 35);
			this.edit_DT2DL.Name = "edit_DT2DL";
			this.edit_DT2DL.Size = new System.Drawing.Size(417, 24);
			this.edit_DT2DL.TabIndex = 4;
			this.edit_DT2DL.Unit = "Cycles";
			// 
			// edit_DT2PU
			// 
			this.edit_DT2PU.Caption = "Pickup:";
			this.edit_DT2PU.Location = new System.Drawing.Point(17, 14);
			this.edit_DT2PU.Name = "edit_DT2PU";
			this.edit_DT2PU.Size = new System.Drawing.Size(428, 24);
			this.edit_DT2PU.TabIndex = 3;
			this.edit_DT2PU.Unit = "%";
			// 
			// enable_DT2
			// 
			this.enable_DT2.ForeColor = System.Drawing.Color.Navy;
			this.enable_DT2.Group = this.groupBox2;
			this.enable_DT2.Location = new System.Drawing.Point(480, 14);
			this.enable_DT2.Name = "enable_DT2";
			this.enable_DT2.Size = new System.Drawing.Size(70, 26);
			this.enable_DT2.TabIndex = 2;
			this.enable_DT2.UseVisualStyleBackColor = true;
			// 
			// inputs_DT2
			// 
			this.inputs_DT2.CountPerRow = 6;
			this.inputs_DT2.Location = new System.Drawing.Point(311, 61);
			this.inputs_DT2.Name = "inputs_DT2";
			this.inputs_DT2.Size = new System.Drawing.Size(239, 41);
			this.inputs_DT2.TabIndex = 1;
			// 
			// outputs_DT2
			// 
			this.outputs_DT2.Location = new System.Drawing.Point(8, 61);
			this.outputs_DT2.Name = "outputs_DT2";
			this.outputs_DT2.Size = new System.Drawing.Size(297, 41);
			this.outputs_DT2.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.radios_ITCurve);
			this.groupBox3.Controls.Add(this.inputs_IT);
			this.groupBox3.Controls.Add(this.outputs_IT);
			this.groupBox3.Controls.Add(this.edit_ITReset);
			this.groupBox3.Controls.Add(this.edit_ITDial);
			this.groupBox3.Controls.Add(this.edit_ITPU);
			this.groupBox3.Controls.Add(this.enable_IT);
			this.groupBox3.Location = new System.Drawing.Point(6, 238);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(556, 147);
			this.groupBox3.TabIndex = 13;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Inverse Time";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(50, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "Inverse Time Curves: ";
			// 
			// radios_ITCurve
			// 
			this.radios_ITCurve.ControlAutoSize = false;
			this.radios_ITCurve.Controls.Add(this.radioButton4);
			this.radios_ITCurve.Controls.Add(this.radioButton3);
			this.radios_ITCurve.Controls.Add(this.radioButton2);
			this.radios_ITCurve.Controls.Add(this.radioButton1);
			this.radios_ITCurve.CountPerRow = 4;
			this.radios_ITCurve.Location = new System.Drawing.Point(167, 82);
			this.radios_ITCurve.Name = "radios_ITCurve";
			this.radios_ITCurve.Radios = new System.Windows.Forms.RadioButton[] {
				this.radioButton1,
				this.radioButton2,
				this.radioButton3,
				this.radioButton4};
			this.radios_ITCurve.Size = new System.Drawing.Size(290, 16);
			this.radios_ITCurve.TabIndex = 11;
			this.radios_ITCurve.Value = 1;
			this.radios_ITCurve.ControlChanged += new Utility.Event_ControlChanged(this.radios_Curves_ControlChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.ForeColor = System.Drawing.Color.Navy;
			this.radioButton4.Location = new System.Drawing.Point(216, 0);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(62, 16);
			this.radioButton4.TabIndex = 4;
			this.radioButton4.Text = "#4";
			this.radioButton4.UseVisualStyleBackColor = false;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.ForeColor = System.Drawing.Color.Navy;
			this.radioButton3.Location = new System.Drawing.Point(144, 0);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(38, 17);
			this.radioButton3.TabIndex = 3;
			this.radioButton3.Text = "#3";
			this.radioButton3.UseVisualStyleBackColor = false;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.ForeColor = System.Drawing.Color.Navy;
			this.radioButton2.Location = new System.Drawing.Point(72, 0);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(38, 17);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.Text = "#2";
			this.radioButton2.UseVisualStyleBackColor = false;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.ForeColor = System.Drawing.Color.Navy;
			this.radioButton1.Location = new System.Drawing.Point(0, 0);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(38, 17);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "#1";
			this.radioButton1.UseVisualStyleBackColor = false;
			// 
			// inputs_IT
			// 
			this.inputs_IT.CountPerRow = 6;
			this.inputs_IT.Location = new System.Drawing.Point(311, 100);
			this.inputs_IT.Name = "inputs_IT";
			this.inputs_IT.Size = new System.Drawing.Size(239, 40);
			this.inputs_IT.TabIndex = 10;
			// 
			// outputs_IT
			// 
			this.outputs_IT.Location = new System.Drawing.Point(8, 100);
			this.outputs_IT.Name = "outputs_IT";
			this.outputs_IT.Size = new System.Drawing.Size(297, 40);
			this.outputs_IT.TabIndex = 9;
			// 
			// edit_ITReset
			// 
			this.edit_ITReset.Caption = "Reset Rate:";
			this.edit_ITReset.Location = new System.Drawing.Point(9, 57);
			this.edit_ITReset.Name = "edit_ITReset";
			this.edit_ITReset.Size = new System.Drawing.Size(436, 23);
			this.edit_ITReset.TabIndex = 8;
			this.edit_ITReset.Unit = "Sec";
			// 
			// edit_ITDial
			// 
			this.edit_ITDial.Caption = "Time Dial:";
			this.edit_ITDial.Location = new System.Drawing.Point(28, 36);
			this.edit_ITDial.Name = "edit_ITDial";
			this.edit_ITDial.Size = new System.Drawing.Size(417, 24);
			this.edit_ITDial.TabIndex = 7;
			this.edit_ITDial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_ITDial_KeyPress);
			// 
			// edit_ITPU
			// 
			this.edit_ITPU.Caption = "Pickup:";
			this.edit_ITPU.Location = new System.Drawing.Point(17, 15);
			this.edit_ITPU.Name = "edit_ITPU";
			this.edit_ITPU.Size = new System.Drawing.Size(428, 24);
			this.edit_ITPU.TabIndex = 6;
			this.edit_ITPU.Unit = "%";
			// 
			// enable_IT
			// 
			this.enable_IT.ForeColor = System.Drawing.Color.Navy;
			this.enable_IT.Group = this.groupBox3;
			this.enable_IT.Location = new System.Drawing.Point(480, 13);
			this.enable_IT.Name = "enable_IT";
			this.enable_IT.Size = new System.Drawing.Size(70, 26);
			this.enable_IT.TabIndex = 5;
			this.enable_IT.UseVisualStyleBackColor = true;
			// 
			// FormF24
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(569, 419);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormF24";
			this.Text = "24: Volts/Hz Overexcitation";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.save, 0);
			this.Controls.SetChildIndex(this.groupBox3, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.radios_ITCurve.ResumeLayout(false);
			this.radios_ITCurve.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion		
	}
}
