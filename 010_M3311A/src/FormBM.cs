/*
 * Edits the "BM" setpoint group of the relay, one winding at a time, with one set of controls that
 * every winding tab shares. OnInitialize loads the group and binds Winding 1. Each tab change
 * rebinds the same controls to the keys of the selected winding, built from the tab's Tag. The
 * timing option sets the unit text of the pickup and accumulator fields. In local mode the
 * accumulator presets stay disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;

namespace M3311A
{
    public class FormBM : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.TabPage tabPage4;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay;
        protected BasicControls.EditControl edit_Pickup;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        private BasicControls.OptionControl option_Timing;
        private System.Windows.Forms.Label label1;
        protected BasicControls.EditControl edit_AccumulatorC;
        protected BasicControls.EditControl edit_AccumulatorB;
        protected BasicControls.EditControl edit_AccumulatorA;
        protected Inputs inputs_Init;
        protected Outputs outputs_Init;

		public FormBM()
		{
			InitializeComponent();
			// the tabs of the windings that are disabled or that the relay lacks are greyed
			((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
		}

        private void option_Timing_ControlChanged(Control control)
        {
            // True (I²T) gives "kA² Cycles" and false (IT) gives "kA Cycles", so the pickup and
            // the three accumulator units follow the selected method.
            string strUnit = option_Timing.Value ? "kA² Cycles" : "kA Cycles";
            edit_AccumulatorA.Unit = strUnit;
            edit_AccumulatorB.Unit = strUnit;
            edit_AccumulatorC.Unit = strUnit;
            edit_Pickup.Unit = strUnit;
        }

        protected override void OnInitialize()
        {
            // Binds "W1" to match tab index 0; any failure while loading or binding closes the
            // dialog.
            try
            {
                LoadSetpoints("BM");
                BindingSetpoint("W1");
            }
            catch
            {
                this.Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            // The enable button, inputs and outputs all use the "<id>.E" setpoint, e.g. "W3.E" on
            // the Winding 3 tab.
            BindingIO(enable1, inputs1, outputs1, id + ".E");
            // "SEL" has no winding prefix, so every tab binds the same setpoint.
            option_Timing.BindingSetpoint(m_Setpoints["SEL"]);
            CSetpoint setp = m_Setpoints[id + ".PU"];
            setp = edit_Pickup.BindingSetpoint(setp);
            setp = edit_Delay.BindingSetpoint(m_Setpoints[id + ".DL"]);
            setp = m_Setpoints[id + ".IINIT"];
            // Input Initiate is bound to two consecutive setpoints: "<id>.IINIT" and its Next.
            inputs_Init.BindingSetpoint(setp, setp.Next);
            setp = m_Setpoints[id + ".OINIT"];
            outputs_Init.BindingSetpoint(setp);
            setp = m_Setpoints[id + ".ARCA"];
            setp = edit_AccumulatorA.BindingSetpoint(setp);
            // Phases B and C have no keys of their own; each is the Next of the setpoint returned
            // by the previous phase's binding, so the A, B, C order must match the setpoint
            // sequence.
            setp = edit_AccumulatorB.BindingSetpoint(setp.Next);
            setp = edit_AccumulatorC.BindingSetpoint(setp.Next);

            if (DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode)
            {
                this.edit_AccumulatorA.Enabled = false;
                this.edit_AccumulatorB.Enabled = false;
                this.edit_AccumulatorC.Enabled = false;
            }
        }

        private void pages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The tab index becomes the option's BitField before rebinding, e.g. 2 on Winding
                // 3, so the shared SEL setpoint is read for that winding.
                option_Timing.BitField = pages.SelectedIndex;
                // A failed rebind is ignored, so switching tabs never raises.
                BindingSetpoint(pages.TabPages[pages.SelectedIndex].Tag as string);
            }
            catch { }
        }

        private void _Save_Click(object sender, System.EventArgs e)
        {
            this.SaveSetpoints();
        }

        private void edit_Accumulator_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling again on every Enabled change keeps the accumulators read-only in local
            // mode, even if something re-enables them after BindingSetpoint.
            if (DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode)
            {
                ((BasicControls.EditControl)sender).Enabled = false;
            }
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
		{
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.inputs_Init = new M3311A.Inputs();
            this.outputs_Init = new M3311A.Outputs();
            this.edit_AccumulatorC = new BasicControls.EditControl();
            this.edit_AccumulatorB = new BasicControls.EditControl();
            this.edit_AccumulatorA = new BasicControls.EditControl();
            this.label1 = new System.Windows.Forms.Label();
            this.option_Timing = new BasicControls.OptionControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Pickup = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new M3311A.Inputs();
            this.outputs1 = new M3311A.Outputs();
            this.pages.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(522, 338);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(612, 338);
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Controls.Add(this.tabPage4);
            this.pages.Location = new System.Drawing.Point(8, 8);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(688, 324);
            this.pages.TabIndex = 14;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(680, 298);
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
            this.tabPage2.Size = new System.Drawing.Size(680, 298);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(680, 298);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(680, 298);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "W4";
            this.tabPage4.Text = "Winding 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.inputs_Init);
            this.groupBox1.Controls.Add(this.outputs_Init);
            this.groupBox1.Controls.Add(this.edit_AccumulatorC);
            this.groupBox1.Controls.Add(this.edit_AccumulatorB);
            this.groupBox1.Controls.Add(this.edit_AccumulatorA);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.option_Timing);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(18, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 286);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // inputs_Init
            // 
            this.inputs_Init.Caption = "Input Initiate";
            this.inputs_Init.Location = new System.Drawing.Point(318, 160);
            this.inputs_Init.Name = "inputs_Init";
            this.inputs_Init.Size = new System.Drawing.Size(343, 57);
            this.inputs_Init.TabIndex = 16;
            // 
            // outputs_Init
            // 
            this.outputs_Init.Caption = "Output Initiate";
            this.outputs_Init.EnableEmptyWarning = false;
            this.outputs_Init.Location = new System.Drawing.Point(6, 160);
            this.outputs_Init.Name = "outputs_Init";
            this.outputs_Init.Size = new System.Drawing.Size(306, 57);
            this.outputs_Init.TabIndex = 15;
            // 
            // edit_AccumulatorC
            // 
            this.edit_AccumulatorC.Caption = "Preset Accumulator Phase C:";
            this.edit_AccumulatorC.Location = new System.Drawing.Point(36, 130);
            this.edit_AccumulatorC.MinimumUnitWidth = 120;
            this.edit_AccumulatorC.Name = "edit_AccumulatorC";
            this.edit_AccumulatorC.Size = new System.Drawing.Size(515, 21);
            this.edit_AccumulatorC.TabIndex = 14;
            this.edit_AccumulatorC.Unit = "A";
            this.edit_AccumulatorC.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // edit_AccumulatorB
            // 
            this.edit_AccumulatorB.Caption = "Preset Accumulator Phase B:";
            this.edit_AccumulatorB.Location = new System.Drawing.Point(36, 110);
            this.edit_AccumulatorB.MinimumUnitWidth = 120;
            this.edit_AccumulatorB.Name = "edit_AccumulatorB";
            this.edit_AccumulatorB.Size = new System.Drawing.Size(515, 21);
            this.edit_AccumulatorB.TabIndex = 13;
            this.edit_AccumulatorB.Unit = "A";
            this.edit_AccumulatorB.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // edit_AccumulatorA
            // 
            this.edit_AccumulatorA.Caption = "Preset Accumulator Phase A:";
            this.edit_AccumulatorA.Location = new System.Drawing.Point(36, 89);
            this.edit_AccumulatorA.MinimumUnitWidth = 120;
            this.edit_AccumulatorA.Name = "edit_AccumulatorA";
            this.edit_AccumulatorA.Size = new System.Drawing.Size(515, 21);
            this.edit_AccumulatorA.TabIndex = 12;
            this.edit_AccumulatorA.Unit = "kA^2 Cycles";
            this.edit_AccumulatorA.EnabledChanged += new System.EventHandler(this.edit_Accumulator_EnabledChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 65);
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
            this.option_Timing.Location = new System.Drawing.Point(196, 65);
            this.option_Timing.Name = "option_Timing";
            this.option_Timing.Size = new System.Drawing.Size(121, 20);
            this.option_Timing.TabIndex = 10;
            this.option_Timing.ControlChanged += new Utility.Event_ControlChanged(this.option_Timing_ControlChanged);
            // 
            // edit_Delay
            // 
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(121, 36);
            this.edit_Delay.MinimumUnitWidth = 120;
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(430, 21);
            this.edit_Delay.TabIndex = 9;
            this.edit_Delay.Unit = "Cycles";
            // 
            // edit_Pickup
            // 
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(83, 15);
            this.edit_Pickup.MinimumUnitWidth = 120;
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(468, 21);
            this.edit_Pickup.TabIndex = 8;
            this.edit_Pickup.Unit = "kA";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(591, 9);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(318, 223);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(343, 57);
            this.inputs1.TabIndex = 6;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 223);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(306, 57);
            this.outputs1.TabIndex = 5;
            // 
            // FormBM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(704, 368);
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
            this.ResumeLayout(false);

        }
		#endregion
	}
}
