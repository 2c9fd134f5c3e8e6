/*
 * Edits the 51G inverse-time ground overcurrent setpoints in a fixed dialog. OnInitialize loads
 * the "51G" setpoint group and binds it to the controls, and closes the dialog if either step
 * throws. The Save button writes the edited values back through SaveSetpoints. Binding walks the
 * setpoints in list order: the enable/input/output block first, then the pickup, then the curve
 * selector.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;
using DeviceDataSet;

namespace M3310
{
	/// <summary>
	/// 建立反时限接地过电流定值的编辑窗口
	/// </summary>
	public class FormF51G : M3310.FormSetpointsBase
	{
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected InverseTimeCurves inverseTime1;
        protected BasicControls.EditControl edit_Dial1;
        protected BasicControls.EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        /// <summary>
        /// 本函数的构造函数
        /// </summary>
        public FormF51G()
		{
			InitializeComponent();
		}

		protected override void OnInitialize()
		{
            try
            {
                LoadSetpoints("51G");
                BindingSetpoint("");
            }
            catch
            {
                Close();
            }
		}

        protected override void BindingSetpoint(string id)
        {
            // The Next after the enable block is the pickup setpoint, so these three calls must
            // keep this order to line up with the loaded list.
            CSetpoint e = BindingIO(enable1, inputs1, outputs1, "1.E").Next;
            e = edit_Pickup1.BindingSetpoint(e).Next;
            // The time dial field is not passed here; it is reached only through
            // inverseTime1.TimeDialControl, set in InitializeComponent.
            e = inverseTime1.BindingSetpointWithTimeDial(e);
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inverseTime1 = new M3310.InverseTimeCurves();
            this.edit_Dial1 = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new M3310.ButtonEnable();
            this.inputs1 = new M3310.Inputs();
            this.outputs1 = new M3310.Outputs();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(407, 194);
            this.save.Click += new System.EventHandler(this._Save_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(497, 194);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inverseTime1);
            this.groupBox2.Controls.Add(this.edit_Dial1);
            this.groupBox2.Controls.Add(this.edit_Pickup1);
            this.groupBox2.Controls.Add(this.enable1);
            this.groupBox2.Controls.Add(this.inputs1);
            this.groupBox2.Controls.Add(this.outputs1);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(573, 180);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inverse Time";
            // 
            // inverseTime1
            // 
            this.inverseTime1.Caption = "Inverse Time Curves";
            this.inverseTime1.ControlAutoSize = false;
            this.inverseTime1.CountPerRow = 4;
            this.inverseTime1.Location = new System.Drawing.Point(9, 71);
            this.inverseTime1.Name = "inverseTime1";
            this.inverseTime1.RadioHeight = 16;
            this.inverseTime1.RightMargin = 18;
            this.inverseTime1.Size = new System.Drawing.Size(555, 56);
            this.inverseTime1.TabIndex = 6;
            this.inverseTime1.TimeDialControl = this.edit_Dial1;
            this.inverseTime1.TopMargin = 16;
            // 
            // edit_Dial1
            // 
            this.edit_Dial1.Caption = "Time Dial:";
            this.edit_Dial1.Location = new System.Drawing.Point(23, 40);
            this.edit_Dial1.Name = "edit_Dial1";
            this.edit_Dial1.Scaled = ((sbyte)(10));
            this.edit_Dial1.Size = new System.Drawing.Size(442, 24);
            this.edit_Dial1.TabIndex = 5;
            // 
            // edit_Pickup1
            // 
            this.edit_Pickup1.Caption = "Pickup:";
            this.edit_Pickup1.Location = new System.Drawing.Point(37, 19);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new System.Drawing.Size(428, 24);
            this.edit_Pickup1.TabIndex = 3;
            this.edit_Pickup1.Unit = "A";
            // 
            // enable1
            // 
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox2;
            this.enable1.Location = new System.Drawing.Point(494, 15);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 2;
            // 
            // inputs1
            // 
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(314, 133);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(250, 41);
            this.inputs1.TabIndex = 1;
            // 
            // outputs1
            // 
            this.outputs1.Location = new System.Drawing.Point(9, 133);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(299, 41);
            this.outputs1.TabIndex = 0;
            // 
            // FormF51G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(589, 222);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF51G";
            this.Text = "51G: Inverse Time Ground Overcurrent";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
