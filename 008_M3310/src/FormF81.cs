/*
 * Edits the three-stage 81U under-frequency setpoints, with one group box per stage. OnInitialize
 * loads the "81U" group and binds it, closing the dialog on any exception, and Save writes edits
 * back through SaveSetpoints. Binding reads the three enable/input/output blocks as one chain and
 * the pickup and delay values as a second chain. It then disables the enable button of each stage
 * the device reports as not activated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;

namespace M3310
{
	/// <summary>
	/// 建立低频定值的编辑窗口
	/// </summary>
	public class FormF81 : M3310.FormSetpointsBase
	{
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected BasicControls.EditControl edit_Delay1;
        protected BasicControls.EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected BasicControls.EditControl edit_Delay2;
        protected BasicControls.EditControl edit_Pickup2;
        protected ButtonEnable enable2;
        protected Inputs inputs2;
        protected Outputs outputs2;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected BasicControls.EditControl edit_Delay3;
        protected BasicControls.EditControl edit_Pickup3;
        protected ButtonEnable enable3;
        protected Inputs inputs3;
        protected Outputs outputs3;

        /// <summary>
        /// 本函数的构造函数
        /// </summary>
        public FormF81()
		{
			InitializeComponent();
		}

		protected override void OnInitialize()
		{
            try
            {
                LoadSetpoints("81U");
                // This form's BindingSetpoint never reads its id argument, so null is passed.
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
		}

        protected override void BindingSetpoint(string id)
        {
            // Looked up under the same "81U" key that OnInitialize loads. Its Functions list must
            // hold at least three entries, or the index checks below throw and OnInitialize closes
            // the dialog.
            CFunction fc = DeviceDataSet.CDataSet.DataSet.Device.Functions["81U"];
            CSetpoint e = BindingIO(enable1, inputs1, outputs1, "1.E");
            // Each BindingIO call returns a setpoint whose Next begins the following stage's
            // block.
            e = BindingIO(enable2, inputs2, outputs2, e.Next);
            e = BindingIO(enable3, inputs3, outputs3, e.Next);
            // This chain restarts at the "1.PU" key instead of following e, then alternates pickup
            // and delay for stages 1, 2 and 3. Reordering these calls would put values in the
            // wrong fields.
            e = edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
            e = edit_Delay1.BindingSetpoint(e.Next);
            e = edit_Pickup2.BindingSetpoint(e.Next);
            e = edit_Delay2.BindingSetpoint(e.Next);
            e = edit_Pickup3.BindingSetpoint(e.Next);
            e = edit_Delay3.BindingSetpoint(e.Next);
            //如果有单个段不投入则将其对应保护输入/动作逻辑控制器中的数值禁止下来
            if (!fc.Functions[0].Activated)
            {
                enable1.DisableAll(true);
                // Disabling the button keeps the user from toggling a stage the device reports as
                // inactive.
                enable1.Enabled = false;
                
            }
            if (!fc.Functions[1].Activated)
            {
                enable2.DisableAll(true);
                enable2.Enabled = false;
                
            }
            if (!fc.Functions[2].Activated)
            {
                enable3.DisableAll(true);
                enable3.Enabled = false;
                
            }
        }	

		/// <summary>
		/// 保存控制段假设的定值信息
		/// </summary>
		/// <param name="sender">事件传递者</param>
		/// <param name="e">传递的事件</param>
		private void _Save_Click(object sender, System.EventArgs e)
		{
			SaveSetpoints();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edit_Delay1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new M3310.ButtonEnable();
            this.inputs1 = new M3310.Inputs();
            this.outputs1 = new M3310.Outputs();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.edit_Delay2 = new BasicControls.EditControl();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.enable2 = new M3310.ButtonEnable();
            this.inputs2 = new M3310.Inputs();
            this.outputs2 = new M3310.Outputs();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.edit_Delay3 = new BasicControls.EditControl();
            this.edit_Pickup3 = new BasicControls.EditControl();
            this.enable3 = new M3310.ButtonEnable();
            this.inputs3 = new M3310.Inputs();
            this.outputs3 = new M3310.Outputs();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(402, 368);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(492, 368);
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
            this.groupBox1.Size = new System.Drawing.Size(568, 115);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "#1";
            // 
            // edit_Delay1
            // 
            this.edit_Delay1.Caption = "Time Delay:";
            this.edit_Delay1.Location = new System.Drawing.Point(36, 36);
            this.edit_Delay1.Name = "edit_Delay1";
            this.edit_Delay1.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay1.TabIndex = 4;
            this.edit_Delay1.Unit = "Cycles";
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(25, 15);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup1.TabIndex = 3;
            this.edit_Pickup1.Unit = "Hz";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(490, 13);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(308, 66);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(252, 42);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(6, 66);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(296, 42);
            this.outputs1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.edit_Delay2);
            this.groupBox2.Controls.Add(this.edit_Pickup2);
            this.groupBox2.Controls.Add(this.enable2);
            this.groupBox2.Controls.Add(this.inputs2);
            this.groupBox2.Controls.Add(this.outputs2);
            this.groupBox2.Location = new System.Drawing.Point(8, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 112);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "#2";
            // 
            // edit_Delay2
            // 
            this.edit_Delay2.Caption = "Time Delay:";
            this.edit_Delay2.Location = new System.Drawing.Point(36, 36);
            this.edit_Delay2.Name = "edit_Delay2";
            this.edit_Delay2.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay2.TabIndex = 4;
            this.edit_Delay2.Unit = "Cycles";
            // 
            // edit_Pickup2
            // 
            this.edit_Pickup2.Caption = "Pickup:";
            this.edit_Pickup2.Location = new System.Drawing.Point(25, 15);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup2.TabIndex = 3;
            this.edit_Pickup2.Unit = "Hz";
            // 
            // enable2
            // 
            this.enable2.ForeColor = System.Drawing.Color.Navy;
            this.enable2.Group = this.groupBox2;
            this.enable2.Location = new System.Drawing.Point(490, 14);
            this.enable2.Name = "enable2";
            this.enable2.Size = new System.Drawing.Size(70, 26);
            this.enable2.TabIndex = 2;
            // 
            // inputs2
            // 
            this.inputs2.CountPerRow = 6;
            this.inputs2.Location = new System.Drawing.Point(308, 67);
            this.inputs2.Name = "inputs2";
            this.inputs2.Size = new System.Drawing.Size(252, 39);
            this.inputs2.TabIndex = 1;
            // 
            // outputs2
            // 
            this.outputs2.Location = new System.Drawing.Point(7, 67);
            this.outputs2.Name = "outputs2";
            this.outputs2.Size = new System.Drawing.Size(295, 39);
            this.outputs2.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.edit_Delay3);
            this.groupBox3.Controls.Add(this.edit_Pickup3);
            this.groupBox3.Controls.Add(this.enable3);
            this.groupBox3.Controls.Add(this.inputs3);
            this.groupBox3.Controls.Add(this.outputs3);
            this.groupBox3.Location = new System.Drawing.Point(8, 245);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(568, 117);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "#3";
            // 
            // edit_Delay3
            // 
            this.edit_Delay3.Caption = "Time Delay:";
            this.edit_Delay3.Location = new System.Drawing.Point(36, 37);
            this.edit_Delay3.Name = "edit_Delay3";
            this.edit_Delay3.Size = new System.Drawing.Size(417, 24);
            this.edit_Delay3.TabIndex = 4;
            this.edit_Delay3.Unit = "Cycles";
            // 
            // edit_Pickup3
            // 
            this.edit_Pickup3.Caption = "Pickup:";
            this.edit_Pickup3.Location = new System.Drawing.Point(25, 16);
            this.edit_Pickup3.Name = "edit_Pickup3";
            this.edit_Pickup3.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup3.TabIndex = 3;
            this.edit_Pickup3.Unit = "Hz";
            // 
            // enable3
            // 
            this.enable3.ForeColor = System.Drawing.Color.Navy;
            this.enable3.Group = this.groupBox3;
            this.enable3.Location = new System.Drawing.Point(490, 14);
            this.enable3.Name = "enable3";
            this.enable3.Size = new System.Drawing.Size(70, 26);
            this.enable3.TabIndex = 2;
            // 
            // inputs3
            // 
            this.inputs3.CountPerRow = 6;
            this.inputs3.Location = new System.Drawing.Point(308, 68);
            this.inputs3.Name = "inputs3";
            this.inputs3.Size = new System.Drawing.Size(252, 40);
            this.inputs3.TabIndex = 1;
            // 
            // outputs3
            // 
            this.outputs3.Location = new System.Drawing.Point(8, 68);
            this.outputs3.Name = "outputs3";
            this.outputs3.Size = new System.Drawing.Size(294, 40);
            this.outputs3.TabIndex = 0;
            // 
            // FormF81
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(587, 401);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF81";
            this.Text = "81U: Under Frequency";
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
