/*
 * Shows and edits the BM element's setpoints for three windings: one shared group of controls sits
 * beside the tab strip, and choosing a tab rebinds that group to the setpoints whose ids start
 * with the tab's Tag. OnInitialize loads the "BM" set and then binds winding W1. The timing option
 * switches the unit text of pickup and accumulators. In local mode the accumulator edits are kept
 * disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DeviceDataSet;

using Setpoint;

using Utility;

namespace M3311
{
	public class FormBM : M3311.FormSetpointsBase
	{
		#region Initialize & Dispose

		private IContainer components;

		protected TabControl pages;
		protected TabPage tabPage1;
		protected TabPage tabPage2;
		protected TabPage tabPage3;
		protected GroupBox groupBox1;
		protected BasicControls.EditControl edit_Delay;
		protected BasicControls.EditControl edit_Pickup;
		protected BasicControls.ButtonEnable enable1;
		protected Inputs inputs1;
		protected Outputs outputs1;
		private BasicControls.OptionControl option_Timing;
		private Label label1;
		protected BasicControls.EditControl edit_AccumulatorC;
		protected BasicControls.EditControl edit_AccumulatorB;
		protected BasicControls.EditControl edit_AccumulatorA;
		protected Inputs inputs_Init;
		protected Outputs outputs_Init;
		private GroupBox groupBox2;


		public FormBM()
		{
			InitializeComponent();
			// the tabs of the windings that are disabled or that the relay lacks are greyed
			CWindingInformation.Winding.CheckTabpages(pages);
			inputs_Init.SetBitGroupBaseZero();
			Font = CDeviceContext.SystemFont;
		}

		private void option_Timing_ControlChanged(Control control)
		{
			// A true option value (the "I²T" caption) selects squared-current units.
			string u = option_Timing.Value ? "kA² Cycles" : "kA Cycles";
			edit_AccumulatorA.Unit = u;
			edit_AccumulatorB.Unit = u;
			edit_AccumulatorC.Unit = u;
			edit_Pickup.Unit = u;
		}

		protected override void OnInitialize()
		{
			try
			{
				LoadSetpoints("BM");
				// Binding must follow LoadSetpoints, because it indexes m_Setpoints.
				BindingSetpoint("W1");
			}
			catch
			{
				// If loading or binding throws, the dialog closes instead of showing unbound
				// controls.
				Close();
			}
		}

		protected override void BindingSetpoint(string id)
		{
			BindingIO(enable1, inputs1, outputs1, id + ".E");

			// "SEL" has no winding prefix, so every winding binds the same setpoint; the tab
			// handler sets BitField to the tab index before rebinding.
			option_Timing.BindingSetpoint(m_Setpoints["SEL"]);

			CSetpoint s;
			s = m_Setpoints[id + ".PU"];
			s = edit_Pickup.BindingSetpoint(s);

			s = m_Setpoints[id + ".DL"];
			s = edit_Delay.BindingSetpoint(s);
			
			s = m_Setpoints[id + ".IINIT"];
			inputs_Init.BindingSetpoint(s);
			
			s = m_Setpoints[id + ".OINIT"];
			outputs_Init.BindingSetpoint(s);

			// Only the A setpoint is looked up by name; B and C take the following setpoints
			// through Next, so for "W2" they bind the two entries after W2.ARCA.
			s = m_Setpoints[id + ".ARCA"];
			s = edit_AccumulatorA.BindingSetpoint(s);
			s = edit_AccumulatorB.BindingSetpoint(s.Next);
			s = edit_AccumulatorC.BindingSetpoint(s.Next);

			if (CDataSet.DataSet.DataFlow.IsLocalMode)
			{
				edit_AccumulatorA.Enabled = false;
				edit_AccumulatorB.Enabled = false;
				edit_AccumulatorC.Enabled = false;
			}
		}

		#endregion

		#region Event Methods

		private void pages_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				option_Timing.BitField = pages.SelectedIndex;
				// The Tags "W1" to "W3" from InitializeComponent supply the id prefix.
				BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag);
			}
			catch { }
		}

		private void _Save_Click(object sender, EventArgs e)
		{
			SaveSetpoints();
		}

		/// <summary>
		/// In local mode this undoes any later enabling of an accumulator edit, so the state set in
		/// BindingSetpoint persists.
		/// </summary>
		private void edit_Accumulator_EnabledChanged(object sender, System.EventArgs e)
		{
			if (CDataSet.DataSet.DataFlow.IsLocalMode)
			{
				((BasicControls.EditControl)sender).Enabled = false;
			}
		}
		
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && ( components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_AccumulatorA = new BasicControls.EditControl();
            this.edit_AccumulatorB = new BasicControls.EditControl();
            this.edit_AccumulatorC = new BasicControls.EditControl();
            this.inputs_Init = new M3311.Inputs();
            this.outputs_Init = new M3311.Outputs();
            this.label1 = new System.Windows.Forms.Label();
            this.option_Timing = new BasicControls.OptionControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Pickup = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311.Inputs();
            this.outputs1 = new M3311.Outputs();
            this.pages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(421, 340);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(511, 340);
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(8, 8);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(587, 326);
            this.pages.TabIndex = 14;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(579, 300);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "W1";
            this.tabPage1.Text = "Winding 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(579, 300);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(579, 300);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.inputs_Init);
            this.groupBox1.Controls.Add(this.outputs_Init);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.option_Timing);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(18, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 288);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "BM";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_AccumulatorA);
            this.groupBox2.Controls.Add(this.edit_AccumulatorB);
            this.groupBox2.Controls.Add(this.edit_AccumulatorC);
            this.groupBox2.Location = new System.Drawing.Point(6, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(552, 94);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Arc Currents Accumulated";
            // 
            // edit_AccumulatorA
            // 
            this.edit_AccumulatorA.Caption = "Phase A:";
            this.edit_AccumulatorA.Location = new System.Drawing.Point(30, 20);
            this.edit_AccumulatorA.MinimumUnitWidth = 120;
            this.edit_AccumulatorA.Name = "edit_AccumulatorA";
            this.edit_AccumulatorA.Size = new System.Drawing.Size(436, 21);
            this.edit_AccumulatorA.TabIndex = 12;
            this.edit_AccumulatorA.Unit = "kA";
            this.edit_AccumulatorA.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // edit_AccumulatorB
            // 
            this.edit_AccumulatorB.Caption = "Phase B:";
            this.edit_AccumulatorB.Location = new System.Drawing.Point(30, 41);
            this.edit_AccumulatorB.MinimumUnitWidth = 120;
            this.edit_AccumulatorB.Name = "edit_AccumulatorB";
            this.edit_AccumulatorB.Size = new System.Drawing.Size(436, 21);
            this.edit_AccumulatorB.TabIndex = 13;
            this.edit_AccumulatorB.Unit = "A";
            this.edit_AccumulatorB.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // edit_AccumulatorC
            // 
            this.edit_AccumulatorC.Caption = "Phase C:";
            this.edit_AccumulatorC.Location = new System.Drawing.Point(30, 62);
            this.edit_AccumulatorC.MinimumUnitWidth = 120;
            this.edit_AccumulatorC.Name = "edit_AccumulatorC";
            this.edit_AccumulatorC.Size = new System.Drawing.Size(436, 21);
            this.edit_AccumulatorC.TabIndex = 14;
            this.edit_AccumulatorC.Unit = "A";
            this.edit_AccumulatorC.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // inputs_Init
            // 
            this.inputs_Init.Caption = "Input Initiate";
            this.inputs_Init.CountPerRow = 6;
            this.inputs_Init.Location = new System.Drawing.Point(315, 190);
            this.inputs_Init.Name = "inputs_Init";
            this.inputs_Init.Size = new System.Drawing.Size(243, 43);
            this.inputs_Init.TabIndex = 16;
            // 
            // outputs_Init
            // 
            this.outputs_Init.Caption = "Output Initiate";
            this.outputs_Init.EnableEmptyWarning = false;
            this.outputs_Init.Location = new System.Drawing.Point(6, 190);
            this.outputs_Init.Name = "outputs_Init";
            this.outputs_Init.Size = new System.Drawing.Size(303, 43);
            this.outputs_Init.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Timing Method Selection:";
            // 
            // option_Timing
            // 
            this.option_Timing.DisableCaption = "IT";
            this.option_Timing.EnableCaption = "I²T";
            this.option_Timing.ForeColor = System.Drawing.Color.Navy;
            this.option_Timing.Location = new System.Drawing.Point(180, 64);
            this.option_Timing.Name = "option_Timing";
            this.option_Timing.Size = new System.Drawing.Size(144, 20);
            this.option_Timing.TabIndex = 10;
            this.option_Timing.ControlChanged += new Utility.Event_ControlChanged(this.option_Timing_ControlChanged);
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(41, 36);
            this.edit_Delay.MinimumUnitWidth = 120;
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(430, 21);
            this.edit_Delay.TabIndex = 9;
            this.edit_Delay.Unit = "Cycles";
            // 
            // edit_Pickup
            // 
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(38, 15);
            this.edit_Pickup.MinimumUnitWidth = 120;
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(433, 21);
            this.edit_Pickup.TabIndex = 8;
            this.edit_Pickup.Unit = "kA";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(488, 10);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(315, 239);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(243, 43);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 239);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(303, 43);
            this.outputs1.TabIndex = 5;
            // 
            // FormBM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(603, 371);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormBM";
            this.Text = "BM: Breaker Monitor";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.pages.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
