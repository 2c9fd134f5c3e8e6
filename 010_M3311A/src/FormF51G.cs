/*
 * Edits the "51G" setpoint group one winding at a time, with one set of controls that the winding
 * tabs share. The tabs start at Winding 2, so the initial and later bindings both take their key
 * prefix from a tab's Tag. Each binding attaches the enable button, inputs and outputs to
 * "<id>.E", the pickup to "<id>.PU", and the inverse time curves to the setpoint after the pickup.
 * Save writes the setpoints back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;

namespace M3311A
{
    public class FormF51G : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.GroupBox groupBox2;
        protected InverseTimeCurves inverseTime;
        protected BasicControls.EditControl edit_Dial;
        protected BasicControls.EditControl edit_Pickup;
        protected BasicControls.ButtonEnable enable;
        protected Inputs inputs;
        protected Outputs outputs;
        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.TabPage tabPage4;

		public FormF51G()
		{
			InitializeComponent();
			// the tabs of the windings that are disabled or that the relay lacks are greyed
			((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
		}

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51G");
                // Tab 0 is Winding 2, so a fixed "W1" would not match these tabs.
                BindingSetpoint(pages.TabPages[0].Tag as string);
            }
            catch
            {
                this.Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable, inputs, outputs, id + ".E");
            // The curve selection uses the setpoint after the one returned by the pickup binding.
            // edit_Dial is never bound directly; InitializeComponent attaches it to inverseTime as
            // its TimeDialControl.
            CSetpoint setp = edit_Pickup.BindingSetpoint(m_Setpoints[id + ".PU"]);
            inverseTime.BindingSetpointWithTimeDial(setp.Next);
        }

        private void pages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Errors from rebinding are ignored, so switching tabs never raises.
                BindingSetpoint(pages.TabPages[pages.SelectedIndex].Tag as string);
            }
            catch { }
        }

        private void _Save_Click(object sender, System.EventArgs e)
        {
            this.SaveSetpoints();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inverseTime = new M3311A.InverseTimeCurves();
            this.edit_Dial = new BasicControls.EditControl();
            this.edit_Pickup = new BasicControls.EditControl();
            this.enable = new BasicControls.ButtonEnable();
            this.inputs = new M3311A.Inputs();
            this.outputs = new M3311A.Outputs();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(534, 262);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(624, 262);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime);
            this.groupBox2.Controls.Add(this.edit_Dial);
            this.groupBox2.Controls.Add(this.edit_Pickup);
            this.groupBox2.Controls.Add(this.enable);
            this.groupBox2.Controls.Add(this.inputs);
            this.groupBox2.Controls.Add(this.outputs);
            this.groupBox2.Location = new System.Drawing.Point(16, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(684, 213);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // inverseTime
            // 
            this.inverseTime.Caption = "Inverse Time Curves";
            this.inverseTime.CountPerRow = 4;
            this.inverseTime.Location = new System.Drawing.Point(9, 71);
            this.inverseTime.Name = "inverseTime";
            this.inverseTime.RadioHeight = 16;
            this.inverseTime.RightMargin = 18;
            this.inverseTime.Size = new System.Drawing.Size(665, 72);
            this.inverseTime.TabIndex = 3;
            this.inverseTime.TimeDialControl = this.edit_Dial;
            this.inverseTime.TopMargin = 16;
            // 
            // edit_Dial
            // 
            this.edit_Dial.Caption = "Time Dial:";
            this.edit_Dial.Location = new System.Drawing.Point(78, 40);
            this.edit_Dial.Name = "edit_Dial";
            this.edit_Dial.Size = new System.Drawing.Size(442, 24);
            this.edit_Dial.TabIndex = 1;
            // 
            // edit_Pickup
            // 
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(92, 19);
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup.TabIndex = 0;
            this.edit_Pickup.Unit = "A";
            // 
            // enable
            // 
            this.enable.ForeColor = System.Drawing.Color.Navy;
            this.enable.Group = this.groupBox2;
            this.enable.Location = new System.Drawing.Point(604, 15);
            this.enable.Name = "enable";
            this.enable.Size = new System.Drawing.Size(70, 26);
            this.enable.TabIndex = 2;
            // 
            // inputs
            // 
            this.inputs.Location = new System.Drawing.Point(324, 149);
            this.inputs.Name = "inputs";
            this.inputs.Size = new System.Drawing.Size(350, 55);
            this.inputs.TabIndex = 5;
            // 
            // outputs
            // 
            this.outputs.Location = new System.Drawing.Point(9, 149);
            this.outputs.Name = "outputs";
            this.outputs.Size = new System.Drawing.Size(309, 55);
            this.outputs.TabIndex = 4;
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Controls.Add(this.tabPage4);
            this.pages.Location = new System.Drawing.Point(6, 7);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(702, 249);
            this.pages.TabIndex = 16;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(694, 223);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(694, 223);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(694, 223);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "W4";
            this.tabPage4.Text = "Winding 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // FormF51G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(716, 291);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF51G";
            this.Text = "51G: Inverse Time Ground Overcurrent";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox2.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
