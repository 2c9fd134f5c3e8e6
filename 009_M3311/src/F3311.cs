/*
 * Three setpoint dialogs for inverse-time overcurrent elements share one layout. FormF51 builds a
 * tab per winding above a single group of pickup, time dial, curve, enable and I/O controls.
 * FormF51G and FormF51N inherit that layout and change only the setpoint group they load and the
 * title. On initialize a form loads its group by code and binds the controls to the winding named
 * by a tab tag. Switching tabs rebinds the same controls to another winding's setpoints.
 */
using System;
using BasicControls;
using Setpoint;

namespace M3311
{
    /// <summary>
    /// 51: Inverse Time Phase Overcurrent
    /// </summary>
	public class FormF51 : M3311.FormSetpointsBase
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected InverseTimeCurves inverseTime;
		protected EditControl edit_Dial;
		protected EditControl edit_Pickup;
		protected ButtonEnable enable;
		protected Inputs inputs;
		protected Outputs outputs;
        protected System.Windows.Forms.TabControl pages;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.TabPage tabPage3;

		public FormF51()
		{
			InitializeComponent();
			// the tabs of the windings that are disabled or that the relay lacks are greyed
			CWindingInformation.Winding.CheckTabpages(pages);
		}

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51");
                // Binds to the first tab's tag, "W1" here, and any error from loading or binding
                // is swallowed.
                BindingSetpoint((string)pages.TabPages[0].Tag);
            }
            catch
            { }
        }

		protected override void BindingSetpoint(string id)
        {
            // Keys are built from the tab tag; for tag "W2" the enable and I/O bind to "W2.E" and
            // the pickup to "W2.PU".
            this.BindingIO(enable, inputs, outputs, id + ".E");
            // The pickup must be bound first, because its returned setpoint's Next is the curve
            // setpoint, and inverseTime, whose TimeDialControl is edit_Dial, binds the dial along
            // with it.
            CSetpoint ss = edit_Pickup.BindingSetpoint(m_Setpoints[id + ".PU"]);
            ss = inverseTime.BindingSetpointWithTimeDial(ss.Next);
        }

        private void pages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex counts only the pages still in TabPages, so it maps to a present
                // tab's tag even after a tab is removed.
                BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag);
            }
            catch
            { }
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inverseTime = new M3311.InverseTimeCurves();
            this.edit_Dial = new BasicControls.EditControl();
            this.edit_Pickup = new BasicControls.EditControl();
            this.enable = new BasicControls.ButtonEnable();
            this.inputs = new M3311.Inputs();
            this.outputs = new M3311.Outputs();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(417, 233);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(507, 233);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime);
            this.groupBox2.Controls.Add(this.edit_Dial);
            this.groupBox2.Controls.Add(this.edit_Pickup);
            this.groupBox2.Controls.Add(this.enable);
            this.groupBox2.Controls.Add(this.inputs);
            this.groupBox2.Controls.Add(this.outputs);
            this.groupBox2.Location = new System.Drawing.Point(17, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(564, 185);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inverse Time";
            // 
            // inverseTime
            // 
            this.inverseTime.Caption = "Inverse Time Curves";
            this.inverseTime.ControlAutoSize = false;
            this.inverseTime.CountPerRow = 4;
            this.inverseTime.Location = new System.Drawing.Point(8, 70);
            this.inverseTime.Name = "inverseTime";
            this.inverseTime.RadioHeight = 16;
            this.inverseTime.RightMargin = 18;
            this.inverseTime.Size = new System.Drawing.Size(547, 57);
            this.inverseTime.TabIndex = 6;
            this.inverseTime.TimeDialControl = this.edit_Dial;
            this.inverseTime.TopMargin = 16;
            // 
            // edit_Dial
            // 
            this.edit_Dial.Caption = "Time Dial:";
            this.edit_Dial.Location = new System.Drawing.Point(8, 40);
            this.edit_Dial.Name = "edit_Dial";
            this.edit_Dial.Size = new System.Drawing.Size(442, 24);
            this.edit_Dial.TabIndex = 5;
            // 
            // edit_Pickup
            // 
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(22, 19);
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup.TabIndex = 3;
            this.edit_Pickup.Unit = "A";
            // 
            // enable
            // 
            this.enable.ForeColor = System.Drawing.Color.Navy;
            this.enable.Group = this.groupBox2;
            this.enable.Location = new System.Drawing.Point(485, 15);
            this.enable.Name = "enable";
            this.enable.Size = new System.Drawing.Size(70, 26);
            this.enable.TabIndex = 2;
            // 
            // inputs
            // 
            this.inputs.CountPerRow = 6;
            this.inputs.Location = new System.Drawing.Point(314, 133);
            this.inputs.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs.Name = "inputs";
            this.inputs.Size = new System.Drawing.Size(241, 44);
            this.inputs.TabIndex = 1;
            // 
            // outputs
            // 
            this.outputs.Location = new System.Drawing.Point(8, 133);
            this.outputs.Name = "outputs";
            this.outputs.Size = new System.Drawing.Size(300, 44);
            this.outputs.TabIndex = 0;
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Location = new System.Drawing.Point(6, 5);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(585, 222);
            this.pages.TabIndex = 14;
            this.pages.SelectedIndexChanged += new System.EventHandler(this.pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(577, 196);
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
            this.tabPage2.Size = new System.Drawing.Size(577, 196);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(577, 196);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // FormF51
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(598, 265);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF51";
            this.Text = "51: Inverse Time Phase Overcurrent";
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox2.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}

    /// <summary>
    /// 51G: Inverse Time Ground Overcurrent
    /// </summary>
    public class FormF51G : FormF51
    {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The base constructor runs first, building the full layout and greying tabs, so this
		/// InitializeComponent only renames and retitles the form.
		/// </summary>
		public FormF51G()
		{
			InitializeComponent();
            // Only Winding 2 and Winding 3 remain, which is why OnInitialize binds "W2" directly.
            pages.TabPages.Remove(tabPage1);
		}

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51G");
                BindingSetpoint("W2");
            }
            catch
            { }
        }

        private void FormF51G_Load(object sender, EventArgs e)
        {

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
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormF51G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(598, 265);
            this.Name = "FormF51G";
            this.Text = "51G: Inverse Time Ground Overcurrent";
            this.Load += new System.EventHandler(this.FormF51G_Load);
            this.groupBox2.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}

    /// <summary>
    /// 51N: Inverse Time Residual Overcurrent
    /// </summary>
    public class FormF51N : FormF51
    {
		private System.ComponentModel.IContainer components = null;

		public FormF51N()
		{
			InitializeComponent();
		}

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("51N");
                // All three tabs stay, so this binds the first tab's tag, as FormF51 does.
                BindingSetpoint((string)pages.TabPages[0].Tag);
            }
            catch
            { }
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
            this.groupBox2.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormF51N
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(598, 265);
            this.Name = "FormF51N";
            this.Text = "51N: Inverse Time Residual Overcurrent";
            this.groupBox2.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
