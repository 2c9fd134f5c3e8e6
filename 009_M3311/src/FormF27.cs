/*
 * Edits the function 27 setpoints: pickup, time delay, an inhibit value with its enable option,
 * plus an enable button, inputs and outputs. OnInitialize loads the "27" setpoints and binds the
 * controls, and Save writes them back through SaveSetpoints.
 */
using System;
using System.Windows.Forms;

using Setpoint;
using BasicControls;

namespace M3311
{
    public partial class FormF27 : FormSetpointsBase
    {
        #region 窗体

        public FormF27()
        {
            InitializeComponent();
        }

        protected override void OnInitialize()
        {
            // If loading or binding throws, the dialog closes instead of showing unbound controls,
            // and the exception is discarded.
            try
            {
                LoadSetpoints("27");
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }

        /// <summary>Binding the associate setpoints to the UI controls.</summary>
        protected override void BindingSetpoint(string id)
        {
            //绑定控件
            BindingIO(enable1, inputs1, outputs1, "1.E");
            this.edit_Pickup.BindingSetpoint(m_Setpoints["1.PU"]);
            edit_Inhibit.BindingSetpoint(m_Setpoints["1.INHIBIT"]);
            // In InitializeComponent this option is paired with edit_Inhibit as its
            // AssociatedControl.
            option_Inhibit.BindingSetpoint(m_Setpoints["1.INH_EN"]);
            edit_Delay.BindingSetpoint(m_Setpoints["1.DL"]);
        }

        #endregion

        #region 子事件

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        #endregion

        #region 清理资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }

    #region 不可手动修改的区域

    partial class FormF27
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.GroupBox groupBox1;
        protected OptionControl option_Inhibit;
        protected EditControl edit_Inhibit;
        protected EditControl edit_Delay;
        protected EditControl edit_Pickup;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        /// <summary>
        /// Lays out one group box and wires the inherited save button to _Save_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.option_Inhibit = new OptionControl();
            this.edit_Inhibit = new EditControl();
            this.edit_Delay = new EditControl();
            this.edit_Pickup = new EditControl();
            this.enable1 = new ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //save
            this.save.Location = new System.Drawing.Point(396, 154);
            this.save.Click += new System.EventHandler(this._Save_Click);
            //cancel
            this.cancel.Location = new System.Drawing.Point(486, 154);
            //groupBox1
            this.groupBox1.Controls.Add(this.option_Inhibit);
            this.groupBox1.Controls.Add(this.edit_Inhibit);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 140);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "F27";
            //option_Inhibit
            this.option_Inhibit.AssociatedControl = this.edit_Inhibit;
            this.option_Inhibit.ForeColor = System.Drawing.Color.Navy;
            this.option_Inhibit.Location = new System.Drawing.Point(415, 64);
            this.option_Inhibit.Name = "option_Inhibit";
            this.option_Inhibit.Size = new System.Drawing.Size(132, 21);
            this.option_Inhibit.TabIndex = 11;
            //edit_Inhibit
            this.edit_Inhibit.Caption = "Inhibit:";
            this.edit_Inhibit.Location = new System.Drawing.Point(58, 61);
            this.edit_Inhibit.Name = "edit_Inhibit";
            this.edit_Inhibit.Size = new System.Drawing.Size(367, 22);
            this.edit_Inhibit.TabIndex = 10;
            this.edit_Inhibit.Unit = "V";
            //edit_Delay
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(8, 40);
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new System.Drawing.Size(417, 22);
            this.edit_Delay.TabIndex = 9;
            this.edit_Delay.Unit = "Cycles";
            //edit_Pickup
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(27, 19);
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.Size = new System.Drawing.Size(398, 20);
            this.edit_Pickup.TabIndex = 8;
            this.edit_Pickup.Unit = "V";
            //enable1
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(484, 13);
            this.enable1.Name = "enable1";
            this.enable1.Size = new System.Drawing.Size(70, 26);
            this.enable1.TabIndex = 7;
            this.enable1.UseVisualStyleBackColor = true;
            //inputs1
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(314, 92);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new System.Drawing.Size(240, 42);
            this.inputs1.TabIndex = 6;
            //outputs1
            this.outputs1.Location = new System.Drawing.Point(6, 92);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(302, 42);
            this.outputs1.TabIndex = 5;
            //FormF27
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(577, 185);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormF27";
            this.Text = "27: Phase Undervoltage";
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    #endregion
}
