/*
 * Edits four numbered setpoint groups, each with a pickup in Hz, a time delay in cycles, an enable
 * button, and input and output selectors. OnInitialize loads the setpoints under "81" and then
 * binds every control to them. The Save button passes the edited values to SaveSetpoints. Each
 * pickup edit is checked on Validating against the device's nominal frequency.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;
using BasicControls;

namespace M3311A
{
    /// <summary>
    /// Summary description for FormF81.
    /// </summary>
    public class FormF81 : FormSetpointsBase
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected BasicControls.EditControl edit_Delay1;
		protected BasicControls.EditControl edit_Pickup1;
		protected BasicControls.ButtonEnable enable1;
		protected M3311A.Inputs inputs1;
		protected M3311A.Outputs outputs1;
		private void _Save_Click(object sender, System.EventArgs e)
		{
			SaveSetpoints();
		}
		protected System.Windows.Forms.GroupBox groupBox2;
		protected BasicControls.EditControl edit_Delay2;
		protected BasicControls.EditControl edit_Pickup2;
		protected BasicControls.ButtonEnable enable2;
		protected M3311A.Inputs inputs2;
		protected M3311A.Outputs outputs2;
		protected System.Windows.Forms.GroupBox groupBox3;
		protected BasicControls.EditControl edit_Delay3;
		protected BasicControls.EditControl edit_Pickup3;
		protected BasicControls.ButtonEnable enable3;
		protected M3311A.Inputs inputs3;
		protected M3311A.Outputs outputs3;
		protected System.Windows.Forms.GroupBox groupBox4;
		protected BasicControls.EditControl edit_Delay4;
		protected BasicControls.EditControl edit_Pickup4;
		protected BasicControls.ButtonEnable enable4;
		protected M3311A.Inputs inputs4;
		protected M3311A.Outputs outputs4;

        public FormF81() 
		{
			InitializeComponent();
		}

        protected override void OnInitialize()
        {
            // If loading or binding throws, the exception is swallowed and the form closes instead
            // of showing partly bound controls.
            try
            {
                LoadSetpoints("81");
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

		protected override void BindingSetpoint(string id)
		{
			// The id argument is not used here; each group's enable key is a fixed string.
			BindingIO(enable1, inputs1, outputs1, "1.E");
			BindingIO(enable2, inputs2, outputs2, "2.E");
			BindingIO(enable3, inputs3, outputs3, "3.E");
			BindingIO(enable4, inputs4, outputs4, "4.E");

			Setpoint.CSetpoint setpoint;
			// Only "1.PU" is looked up by key. Each later edit takes the Next of the setpoint the
			// previous call returned, so the order must stay pickup 1, delay 1, pickup 2, and so
			// on to delay 4. Inserting or reordering a line shifts every later binding.
			setpoint = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
			setpoint = edit_Delay1.BindingSetpoint(setpoint.Next);
			setpoint = edit_Pickup2.BindingSetpoint(setpoint.Next);
			setpoint = edit_Delay2.BindingSetpoint(setpoint.Next);
			setpoint = edit_Pickup3.BindingSetpoint(setpoint.Next);
			setpoint = edit_Delay3.BindingSetpoint(setpoint.Next);
			setpoint = edit_Pickup4.BindingSetpoint(setpoint.Next);
			setpoint = edit_Delay4.BindingSetpoint(setpoint.Next);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();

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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.edit_Delay3 = new BasicControls.EditControl();
            this.edit_Pickup3 = new BasicControls.EditControl();
            this.enable3 = new BasicControls.ButtonEnable();
            this.inputs3 = new M3311A.Inputs();
            this.outputs3 = new M3311A.Outputs();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.edit_Delay4 = new BasicControls.EditControl();
            this.edit_Pickup4 = new BasicControls.EditControl();
            this.enable4 = new BasicControls.ButtonEnable();
            this.inputs4 = new M3311A.Inputs();
            this.outputs4 = new M3311A.Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(508, 515);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(598, 515);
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
            this.groupBox1.Size = new System.Drawing.Size(674, 122);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(76, 36);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay1.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay1.TabIndex = 1;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(65, 15);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup1.TabIndex = 0;
            this.edit_Pickup1.Unit = "Hz";
            this.edit_Pickup1.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(594, 17);
            this.enable1.Name = "enable1";
            this.enable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.Location = new System.Drawing.Point(321, 60);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(345, 56);
            this.inputs1.TabIndex = 4;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(9, 60);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(307, 56);
            this.outputs1.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(8, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(674, 122);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(76, 36);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay2.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay2.TabIndex = 1;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(65, 15);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 20);
            this.edit_Pickup2.TabIndex = 0;
            this.edit_Pickup2.Unit = "Hz";
            this.edit_Pickup2.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(594, 17);
            this.enable2.Name = "enable2";
            this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            // 
            // inputs2
            // 
            this.inputs2.Location = new System.Drawing.Point(320, 60);
            this.inputs2.Name = "inputs2";
            this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs2.Size = new System.Drawing.Size(344, 56);
            this.inputs2.TabIndex = 4;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(9, 60);
            this.outputs2.Name = "outputs2";
            this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs2.Size = new System.Drawing.Size(307, 56);
            this.outputs2.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edit_Delay3);
            this.groupBox3.Controls.Add(this.edit_Pickup3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new System.Drawing.Point(8, 262);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox3.Size = new System.Drawing.Size(674, 122);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "#3";
            // 
            // edit_Delay3
            // 
            this.edit_Delay3.Caption = "Time Delay:";
            this.edit_Delay3.Location = new System.Drawing.Point(76, 36);
            this.edit_Delay3.Name = "edit_Delay3";
            this.edit_Delay3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay3.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay3.TabIndex = 1;
            this.edit_Delay3.Unit = "Cycles";
            // 
            // edit_Pickup3
            // 
            this.edit_Pickup3.Caption = "Pickup:";
            this.edit_Pickup3.Location = new System.Drawing.Point(65, 15);
            this.edit_Pickup3.Name = "edit_Pickup3";
            this.edit_Pickup3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup3.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup3.TabIndex = 0;
            this.edit_Pickup3.Unit = "Hz";
            this.edit_Pickup3.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable3
            // 
            this.enable3.ForeColor = System.Drawing.Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new System.Drawing.Point(594, 17);
            this.enable3.Name = "enable3";
            this.enable3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable3.Size = new System.Drawing.Size(70, 26);
            this.enable3.TabIndex = 2;
            // 
            // inputs3
            // 
            this.inputs3.Location = new System.Drawing.Point(320, 61);
            this.inputs3.Name = "inputs3";
            this.inputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs3.Size = new System.Drawing.Size(343, 55);
            this.inputs3.TabIndex = 4;
            // 
            // outputs3
            // 
            this.outputs3.Location = new System.Drawing.Point(10, 61);
            this.outputs3.Name = "outputs3";
            this.outputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs3.Size = new System.Drawing.Size(306, 55);
            this.outputs3.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.edit_Delay4);
            this.groupBox4.Controls.Add(this.edit_Pickup4);
            this.groupBox4.Controls.Add(this.enable4);
            this.groupBox4.Controls.Add(this.inputs4);
            this.groupBox4.Controls.Add(this.outputs4);
            this.groupBox4.Location = new System.Drawing.Point(8, 390);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox4.Size = new System.Drawing.Size(674, 119);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "#4";
            // 
            // edit_Delay4
            // 
            this.edit_Delay4.Caption = "Time Delay:";
            this.edit_Delay4.Location = new System.Drawing.Point(76, 36);
            this.edit_Delay4.Name = "edit_Delay4";
            this.edit_Delay4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Delay4.Size = new System.Drawing.Size(417, 23);
            this.edit_Delay4.TabIndex = 1;
            this.edit_Delay4.Unit = "Cycles";
            // 
            // edit_Pickup4
            // 
            this.edit_Pickup4.Caption = "Pickup:";
            this.edit_Pickup4.Location = new System.Drawing.Point(65, 15);
            this.edit_Pickup4.Name = "edit_Pickup4";
            this.edit_Pickup4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.edit_Pickup4.Size = new System.Drawing.Size(428, 21);
            this.edit_Pickup4.TabIndex = 0;
            this.edit_Pickup4.Unit = "Hz";
            this.edit_Pickup4.Validating += new System.ComponentModel.CancelEventHandler(this.edit_Pickup_Validating);
            // 
            // enable4
            // 
            this.enable4.ForeColor = System.Drawing.Color.Navy;
            this.enable4.Group = this.groupBox4;
            this.enable4.Location = new System.Drawing.Point(594, 17);
            this.enable4.Name = "enable4";
            this.enable4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.enable4.Size = new System.Drawing.Size(70, 26);
            this.enable4.TabIndex = 2;
            // 
            // inputs4
            // 
            this.inputs4.Location = new System.Drawing.Point(320, 58);
            this.inputs4.Name = "inputs4";
            this.inputs4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.inputs4.Size = new System.Drawing.Size(343, 55);
            this.inputs4.TabIndex = 4;
            // 
            // outputs4
            // 
            this.outputs4.Location = new System.Drawing.Point(11, 58);
            this.outputs4.Name = "outputs4";
            this.outputs4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.outputs4.Size = new System.Drawing.Size(305, 55);
            this.outputs4.TabIndex = 3;
            // 
            // FormF81
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(692, 545);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF81";
            this.Text = "81: Over/Under Frequency";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void edit_Pickup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The nominal frequency is scaled by 100 before comparing, so with a nominal of 60 a
            // pickup whose Value is 6000 is rejected.
            int default_fn = DeviceDataSet.CDataSet.DataSet.Device.NominalFrequency * 100;
            if (((EditControl)sender).Value == default_fn)
            {
                Utility.CMessages.ShowErrorMessage("The pickup setting cannot be nominal frequency. ");
                // Cancelling the event keeps focus on this edit until the value is changed.
                e.Cancel = true;
            }
        }
    }
}
