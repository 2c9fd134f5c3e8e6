/*
 * Setpoint dialog for the 87GD function, showing one tab per winding whose Tag ("W2", "W3", "W4")
 * is the key prefix for that winding's setpoints. The two element groups and the settings group
 * sit on the form itself, not on the tab pages, so every tab shares one set of controls.
 * OnInitialize loads the "87GD" setpoints and binds the first winding, and each tab change rebinds
 * the same controls to the chosen winding's keys. Save writes them back through SaveSetpoints.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;

namespace M3311A
{
    public class FormF87GD : FormSetpointsBase
    {
        #region Component Designer

        private IContainer components = null;        

        protected GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected GroupBox groupBox2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected TabControl pages;
        protected TabPage tabPage1;
        protected TabPage tabPage2;
        protected TabPage tabPage3;
        protected Label label1;
        protected BasicControls.OptionControl option_Directional;
        protected BasicControls.EditControl edit_CT1;
        protected GroupBox group_Setting;
        protected BasicControls.EditControl edit_Pickup2;
        protected Label label14;
        private BasicControls.Radiosbase summing;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public FormF87GD()
        {
            // InitializeComponent has to run first, because it creates the pages control that
            // CheckTabpages inspects.
            InitializeComponent();
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            ((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
        }

        /// <summary>
        /// Setpoint parse complete event handler
        /// </summary>
        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("87GD");

                // "W2" matches the Tag of tabPage1, which is the tab selected at start.
                BindingSetpoint("W2");
            }
            catch
            {
                // If loading or binding throws, the dialog closes instead of showing unbound
                // controls.
                Close();
            }
        }

        /// <summary>
        /// Binding pickup/delay/enable/flag with setpoint
        /// </summary>
        /// <param name="id">Function code</param>
        protected override void BindingSetpoint(string id)
        {
           

            // The mask is read again on every bind, so the summing choices reflect the current
            // winding information.
            summing.DisableMask = CWindingInformation.Winding.GetDisabledSummingMask();

            // Keys are built by appending to the winding prefix; for id "W3" these are "W31.E" and
            // "W32.E".
            BindingIO(enable1, inputs1, outputs1, id + "1.E");
            BindingIO(enable2, inputs2, outputs2, id + "2.E");

            Setpoint.CSetpoint setpoint = m_Setpoints[id + "1.PU"];
            setpoint = edit_Pickup1.BindingSetpoint(setpoint);
            // Element 1's delay is taken as the setpoint after its pickup via Next, while element
            // 2 looks up "2.DL" by key; for "W2" that means "W21.PU" and then whatever follows it.
            setpoint = edit_Delay1.BindingSetpoint(setpoint.Next);

            setpoint = edit_Pickup2.BindingSetpoint(m_Setpoints[id + "2.PU"]);
            setpoint = edit_Delay2.BindingSetpoint(m_Setpoints[id + "2.DL"]);
            setpoint = edit_CT1.BindingSetpoint(m_Setpoints[id + ".CTR"]);
            setpoint = option_Directional.BindingSetpoint(m_Setpoints[id + ".DIR"]);
            summing.BindingSetpoint(m_Setpoints[id + ".W"]);
          
        }

        private void pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The third summing choice is relabelled with the selected tab's name, e.g.
                // "Winding 3".
                radioButton3.Text = pages.TabPages[pages.SelectedIndex].Text;
                // Any exception here is swallowed, leaving the controls bound to the previous
                // winding.
                BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Save operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed, otherwise false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.enable2 = new BasicControls.ButtonEnable();
            this.inputs2 = new Inputs();
            this.outputs2 = new Outputs();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.option_Directional = new BasicControls.OptionControl();
            this.edit_CT1 = new BasicControls.EditControl();
            this.group_Setting = new System.Windows.Forms.GroupBox();
            this.summing = new BasicControls.Radiosbase();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.group_Setting.SuspendLayout();
            this.summing.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(516, 407);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(606, 407);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edit_Delay1);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(15, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(667, 126);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(72, 35);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay1.TabIndex = 1;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(61, 14);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup1.TabIndex = 0;
            this.edit_Pickup1.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(591, 16);
            this.enable1.Name = "enable1";
            this.enable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            this.enable1.UseVisualStyleBackColor = true;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(318, 63);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(343, 57);
            this.inputs1.TabIndex = 4;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 63);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(306, 57);
            this.outputs1.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(15, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(667, 124);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(61, 14);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup2.TabIndex = 0;
            this.edit_Pickup2.Unit = "A";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(72, 35);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay2.TabIndex = 1;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(591, 16);
            this.enable2.Name = "enable2";
            this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            this.enable2.UseVisualStyleBackColor = true;
            // 
            // inputs2
            // 
            this.inputs2.Location = new System.Drawing.Point(318, 61);
            this.inputs2.Name = "inputs2";
            this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs2.Size = new System.Drawing.Size(343, 57);
            this.inputs2.TabIndex = 4;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(6, 61);
            this.outputs2.Name = "outputs2";
            this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs2.Size = new System.Drawing.Size(306, 57);
            this.outputs2.TabIndex = 3;
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(7, 7);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(683, 394);
            this.pages.TabIndex = 18;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(675, 368);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "W2";
            this.tabPage1.Text = "Winding 2";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(675, 368);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W3";
            this.tabPage2.Text = "Winding 3";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(675, 368);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W4";
            this.tabPage3.Text = "Winding 4";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 39);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Directional Element:";
            // 
            // option_Directional
            // 
            this.option_Directional.ForeColor = System.Drawing.Color.Navy;
            this.option_Directional.Location = new System.Drawing.Point(168, 38);
            this.option_Directional.Name = "option_Directional";
            this.option_Directional.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.option_Directional.Size = new System.Drawing.Size(205, 19);
            this.option_Directional.TabIndex = 1;
            // 
            // edit_CT1
            // 
            this.edit_CT1.Caption = "CT Ratio Correction:";
            this.edit_CT1.Location = new System.Drawing.Point(26, 61);
            this.edit_CT1.Name = "edit_CT1";
            this.edit_CT1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_CT1.Size = new System.Drawing.Size(464, 21);
            this.edit_CT1.TabIndex = 2;
            // 
            // group_Setting
            // 
            this.group_Setting.Controls.Add(this.summing);
            this.group_Setting.Controls.Add(this.label14);
            this.group_Setting.Controls.Add(this.label1);
            this.group_Setting.Controls.Add(this.option_Directional);
            this.group_Setting.Controls.Add(this.edit_CT1);
            this.group_Setting.Location = new System.Drawing.Point(15, 298);
            this.group_Setting.Name = "group_Setting";
            this.group_Setting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.group_Setting.Size = new System.Drawing.Size(667, 93);
            this.group_Setting.TabIndex = 22;
            this.group_Setting.TabStop = false;
            this.group_Setting.Text = "Settings";
            // 
            // summing
            // 
            this.summing.ControlAutoSize = false;
            this.summing.Controls.Add(this.radioButton3);
            this.summing.Controls.Add(this.radioButton2);
            this.summing.Controls.Add(this.radioButton1);
            this.summing.CountPerRow = 3;
            this.summing.Location = new System.Drawing.Point(167, 18);
            this.summing.Name = "summing";
            this.summing.Radios = new System.Windows.Forms.RadioButton[] {
        this.radioButton1,
        this.radioButton2,
        this.radioButton3};
            this.summing.Size = new System.Drawing.Size(310, 17);
            this.summing.TabIndex = 0;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ForeColor = System.Drawing.Color.Navy;
            this.radioButton3.Location = new System.Drawing.Point(206, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(73, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Winding 2";
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.Navy;
            this.radioButton2.Location = new System.Drawing.Point(103, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(77, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Summing 2";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Navy;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(77, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Summing 1";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(50, 18);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label14.Size = new System.Drawing.Size(109, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "3I0 Current Selection:";
            // 
            // FormF87GD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(699, 436);
            this.Controls.Add(this.group_Setting);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF87GD";
            this.Text = "87GD: Ground Differential";
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.group_Setting, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.group_Setting.ResumeLayout(false);
            this.group_Setting.PerformLayout();
            this.summing.ResumeLayout(false);
            this.summing.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
