/*
 * Edits the "50BF" setpoint group per winding. Four tabs tagged W1 to W4 share one set of
 * controls, and changing tab rebinds them to that winding's setpoints. The constructor builds the
 * controls and then hands the tab control to the device object, so that call must follow
 * InitializeComponent. OnInitialize loads the group and binds W1, and it closes the form if either
 * step throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Setpoint;

namespace M3311A
{
    public class FormF50BF : FormSetpointsBase
    {
        private System.ComponentModel.IContainer components = null;
        protected GroupBox groupBox1;
        protected Inputs inputs_Init;
        protected Outputs outputs_Init;
        protected BasicControls.EditControl edit_Pickup2;
        protected BasicControls.EditControl edit_Delay;
        protected BasicControls.EditControl edit_Pickup1;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;
        protected TabControl pages;
        protected TabPage tabPage1;
        protected TabPage tabPage2;
        protected TabPage tabPage3;
        protected TabPage tabPage4;
        public FormF50BF()
        {
            InitializeComponent();
            // the tabs of the windings that are disabled or that the relay lacks are greyed
            ((CDevice)DeviceDataSet.CDataSet.DataSet.Device).CheckTabpages(pages);
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("50BF");
                BindingSetpoint("W1");
            }
            catch { Close(); }
        }
        /// <summary>
        /// For id "W3" the keys read are W3.E, W3.PU, W3.PUR, W3.IINIT and W3.OINIT.
        /// </summary>
        protected override void BindingSetpoint(string id)
        {
            BindingIO(enable1, inputs1, outputs1,
                id + ".E");

            Setpoint.CSetpoint sp = m_Setpoints[id + ".PU"];
            sp = edit_Pickup1.BindingSetpoint(sp);
            sp = edit_Pickup2.BindingSetpoint(m_Setpoints[id + ".PUR"]);
            // The delay takes the Next of the setpoint that the residual pickup editor returns,
            // not the phase pickup one, because sp was reassigned on the line before.
            sp = edit_Delay.BindingSetpoint(sp.Next);

            sp = m_Setpoints[id + ".IINIT"];
            // The input initiate control takes two setpoints: IINIT and the one after it.
            inputs_Init.BindingSetpoint(sp, sp.Next);

            sp = m_Setpoints[id + ".OINIT"];
            outputs_Init.BindingSetpoint(sp);
        }

        private void pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A failed rebind is ignored, and the previous winding's values stay shown.
            try { BindingSetpoint((string)pages.TabPages[pages.SelectedIndex].Tag); }
            catch { }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            SaveSetpoints();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.inputs_Init = new Inputs();
            this.outputs_Init = new Outputs();
            this.edit_Pickup2 = new BasicControls.EditControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Pickup1 = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.pages = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.groupBox1.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            //
            // save
            //
            this.save.Location = new Point(522, 267);
            this.save.Click += new EventHandler(this._Save_Click);
            //
            // cancel
            //
            this.cancel.Location = new Point(612, 267);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.inputs_Init);
            this.groupBox1.Controls.Add(this.outputs_Init);
            this.groupBox1.Controls.Add(this.edit_Pickup2);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup1);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new Point(18, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(667, 218);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            //
            // inputs_Init
            //
            this.inputs_Init.Caption = "Input Initiate";
            this.inputs_Init.Location = new Point(319, 90);
            this.inputs_Init.Name = "inputs_Init";
            this.inputs_Init.Size = new Size(342, 56);
            this.inputs_Init.TabIndex = 5;
            //
            // outputs_Init
            //
            this.outputs_Init.Caption = "Output Initiate";
            this.outputs_Init.EnableEmptyWarning = false;
            this.outputs_Init.Location = new Point(6, 90);
            this.outputs_Init.Name = "outputs_Init";
            this.outputs_Init.Size = new Size(306, 56);
            this.outputs_Init.TabIndex = 4;
            //
            // edit_Pickup2
            //
            this.edit_Pickup2.Caption = "Residual Pickup:";
            this.edit_Pickup2.Location = new Point(72, 38);
            this.edit_Pickup2.Name = "edit_Pickup2";
            this.edit_Pickup2.Size = new Size(436, 21);
            this.edit_Pickup2.TabIndex = 1;
            this.edit_Pickup2.Unit = "A";
            //
            // edit_Delay
            //
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new Point(91, 59);
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.Size = new Size(417, 24);
            this.edit_Delay.TabIndex = 2;
            this.edit_Delay.Unit = "Cycles";
            //
            // edit_Pickup1
            //
            this.edit_Pickup1.Caption = "Phase Pickup:";
            this.edit_Pickup1.Location = new Point(91, 17);
            this.edit_Pickup1.Name = "edit_Pickup1";
            this.edit_Pickup1.Size = new Size(417, 21);
            this.edit_Pickup1.TabIndex = 0;
            this.edit_Pickup1.Unit = "A";
            //
            // enable1
            //
            this.enable1.ForeColor = Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new Point(590, 17);
            this.enable1.Name = "enable1";
            this.enable1.Size = new Size(70, 26);
            this.enable1.TabIndex = 3;
            this.enable1.Text = "Enabled";
            this.enable1.UseVisualStyleBackColor = true;
            //
            // inputs1
            //
            this.inputs1.Location = new Point(319, 152);
            this.inputs1.Name = "inputs1";
            this.inputs1.Size = new Size(342, 57);
            this.inputs1.TabIndex = 7;
            //
            // outputs1
            //
            this.outputs1.Location = new Point(6, 152);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new Size(306, 57);
            this.outputs1.TabIndex = 6;
            //
            // pages
            //
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Controls.Add(this.tabPage2);
            this.pages.Controls.Add(this.tabPage3);
            this.pages.Controls.Add(this.tabPage4);
            this.pages.Location = new Point(6, 5);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new Size(690, 256);
            this.pages.TabIndex = 15;
            this.pages.SelectedIndexChanged += new EventHandler(this.pages_SelectedIndexChanged);
            //
            // tabPage1
            //
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(682, 230);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "W1";
            this.tabPage1.Text = "Winding 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // tabPage2
            //
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(682, 230);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "W2";
            this.tabPage2.Text = "Winding 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // tabPage3
            //
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(682, 230);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "W3";
            this.tabPage3.Text = "Winding 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // tabPage4
            //
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(682, 230);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Tag = "W4";
            this.tabPage4.Text = "Winding 4";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // FormF50BF
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(704, 296);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pages);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormF50BF";
            this.Text = "50BF: Breaker Failure";
            this.Controls.SetChildIndex(this.pages, 0);
            this.Controls.SetChildIndex(this.save, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
