/*
 * Dialog for the "50BF" setpoints. On initialize it loads that group and binds each control in
 * turn along a chain of setpoint items, then writes the values back when Save is clicked.
 */
using System;
using System.Windows.Forms;
using BasicControls;
using System.Drawing;
using Communication;

namespace M3310
{
    public class FormF50BF : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components;
        protected GroupBox groupBox1;
        protected Inputs inputs_Init;
        protected Outputs outputs_Init;
        protected EditControl edit_Pickup2;
        protected EditControl edit_Delay;
        protected EditControl edit_Pickup1;
        protected ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        public FormF50BF()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates inputs_Init.
            inputs_Init.SetBitGroupBaseZero();
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50BF");
                BindingSetpoint("");
            }
            catch
            {
                // Any failure while loading or binding closes the dialog, so it never stays open
                // with partly bound controls.
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            // Each BindingSetpoint returns the item it took, and Next moves to the following one,
            // so this call order must match the item order in the loaded group. Reordering these
            // lines would put values on the wrong controls.
            var item = BindingIO(enable1, inputs1, outputs1, "1.E").Next;
            item = edit_Pickup1.BindingSetpoint(item).Next;
            item = edit_Pickup2.BindingSetpoint(item).Next;
            item = inputs_Init.BindingSetpoint(item).Next;
            item = outputs_Init.BindingSetpoint(item).Next;
            item = edit_Delay.BindingSetpoint(item);
        }

        private void _Save_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            inputs_Init = new Inputs();
            outputs_Init = new Outputs();
            edit_Pickup2 = new EditControl();
            edit_Delay = new EditControl();
            edit_Pickup1 = new EditControl();
            enable1 = new ButtonEnable();
            inputs1 = new Inputs();
            outputs1 = new Outputs();
            groupBox1.SuspendLayout();
            SuspendLayout();
            save.Location = new Point(402, 194);
            save.Click += _Save_Click;
            cancel.Location = new Point(492, 194);
            //
            // groupBox1
            //
            groupBox1.Controls.Add(inputs_Init);
            groupBox1.Controls.Add(outputs_Init);
            groupBox1.Controls.Add(edit_Pickup2);
            groupBox1.Controls.Add(edit_Delay);
            groupBox1.Controls.Add(edit_Pickup1);
            groupBox1.Controls.Add(enable1);
            groupBox1.Controls.Add(inputs1);
            groupBox1.Controls.Add(outputs1);
            groupBox1.Location = new Point(10, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(566, 182);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            //
            // inputs_Init
            //
            inputs_Init.Caption = "Input Initiate";
            inputs_Init.CountPerRow = 6;
            inputs_Init.Location = new Point(309, 91);
            inputs_Init.Name = "inputs_Init";
            inputs_Init.Size = new Size(249, 40);
            inputs_Init.TabIndex = 12;
            //
            // outputs_Init
            //
            outputs_Init.Caption = "Output Initiate";
            outputs_Init.EnableEmptyWarning = false;
            outputs_Init.Location = new Point(6, 91);
            outputs_Init.Name = "outputs_Init";
            outputs_Init.Size = new Size(297, 40);
            outputs_Init.TabIndex = 11;
            //
            // edit_Pickup2
            //
            edit_Pickup2.Caption = "Residual Pickup:";
            edit_Pickup2.Location = new Point(35, 40);
            edit_Pickup2.Name = "edit_Pickup2";
            edit_Pickup2.Size = new Size(417, 21);
            edit_Pickup2.TabIndex = 10;
            edit_Pickup2.Unit = "A";
            //
            // edit_Delay
            //
            edit_Delay.Caption = "Time Delay:";
            edit_Delay.Location = new Point(35, 61);
            edit_Delay.Name = "edit_Delay";
            edit_Delay.Size = new Size(417, 24);
            edit_Delay.TabIndex = 9;
            edit_Delay.Unit = "Cycles";
            //
            // edit_Pickup1
            //
            edit_Pickup1.Caption = "Phase Pickup:";
            edit_Pickup1.Location = new Point(35, 19);
            edit_Pickup1.Name = "edit_Pickup1";
            edit_Pickup1.Size = new Size(417, 21);
            edit_Pickup1.TabIndex = 8;
            edit_Pickup1.Unit = "A";
            //
            // enable1
            //
            enable1.ForeColor = Color.Navy;
            enable1.Group = groupBox1;
            enable1.Location = new Point(488, 14);
            enable1.Name = "enable1";
            enable1.Size = new Size(70, 26);
            enable1.TabIndex = 7;
            enable1.Text = "Enabled";
            enable1.UseVisualStyleBackColor = true;
            //
            // inputs1
            //
            inputs1.CountPerRow = 6;
            inputs1.Location = new Point(309, 137);
            inputs1.Name = "inputs1";
            inputs1.Size = new Size(249, 39);
            inputs1.TabIndex = 6;
            //
            // outputs1
            //
            outputs1.Location = new Point(6, 137);
            outputs1.Name = "outputs1";
            outputs1.Size = new Size(297, 39);
            outputs1.TabIndex = 5;
            //
            // FormF50BF
            //
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(585, 227);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FormF50BF";
            Text = "50BF: Breaker Failure";
            Controls.SetChildIndex(save, 0);
            Controls.SetChildIndex(cancel, 0);
            Controls.SetChildIndex(groupBox1, 0);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
