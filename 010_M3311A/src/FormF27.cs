/*
 * Setpoint editing dialog titled "27: Phase Undervoltage", with a single group of pickup, delay
 * and inhibit controls. OnInitialize loads the "27" setpoint set and binds each control to its
 * keyed entry, and the save button writes the values back through SaveSetpoints.
 */
namespace M3311A
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormF27 : FormSetpointsBase
    {
        private IContainer components;
        protected GroupBox groupBox1;
        protected BasicControls.OptionControl option_Inhibit;
        protected BasicControls.EditControl edit_Inhibit;
        protected BasicControls.EditControl edit_Delay;
        protected BasicControls.EditControl edit_Pickup;
        protected BasicControls.ButtonEnable enable1;
        protected Inputs inputs1;
        protected Outputs outputs1;

        public FormF27()
        {
            this.InitializeComponent();
        }

        protected override void BindingSetpoint(string id)
        {
            // All keys share the "1." prefix, matching the one group on this form.
            base.BindingIO(this.enable1, this.inputs1, this.outputs1, "1.E");
            this.edit_Pickup.BindingSetpoint(base.m_Setpoints["1.PU"]);
            this.edit_Inhibit.BindingSetpoint(base.m_Setpoints["1.INHIBIT"]);
            // The option control has edit_Inhibit as its AssociatedControl, set in
            // InitializeComponent.
            this.option_Inhibit.BindingSetpoint(base.m_Setpoints["1.INH_EN"]);
            this.edit_Delay.BindingSetpoint(base.m_Setpoints["1.DL"]);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.option_Inhibit = new BasicControls.OptionControl();
            this.edit_Inhibit = new BasicControls.EditControl();
            this.edit_Delay = new BasicControls.EditControl();
            this.edit_Pickup = new BasicControls.EditControl();
            this.enable1 = new BasicControls.ButtonEnable();
            this.inputs1 = new Inputs();
            this.outputs1 = new Outputs();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            base.save.Location = new System.Drawing.Point(0x1f2, 0xa7);
            base.save.Click += new EventHandler(this._Save_Click);
            base.cancel.Location = new System.Drawing.Point(0x24c, 0xa7);
            this.groupBox1.Controls.Add(this.option_Inhibit);
            this.groupBox1.Controls.Add(this.edit_Inhibit);
            this.groupBox1.Controls.Add(this.edit_Delay);
            this.groupBox1.Controls.Add(this.edit_Pickup);
            this.groupBox1.Controls.Add(this.enable1);
            this.groupBox1.Controls.Add(this.inputs1);
            this.groupBox1.Controls.Add(this.outputs1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(0x298, 0x99);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.option_Inhibit.AssociatedControl = this.edit_Inhibit;
            this.option_Inhibit.ForeColor = System.Drawing.Color.Navy;
            this.option_Inhibit.Location = new System.Drawing.Point(0x1dc, 0x40);
            this.option_Inhibit.Name = "option_Inhibit";
            this.option_Inhibit.RightToLeft = RightToLeft.No;
            this.option_Inhibit.Size = new System.Drawing.Size(0x84, 0x15);
            this.option_Inhibit.TabIndex = 3;
            this.edit_Inhibit.Caption = "Inhibit:";
            this.edit_Inhibit.Location = new System.Drawing.Point(0x6d, 0x3d);
            this.edit_Inhibit.Name = "edit_Inhibit";
            this.edit_Inhibit.RightToLeft = RightToLeft.No;
            this.edit_Inhibit.Size = new System.Drawing.Size(0x16f, 0x16);
            this.edit_Inhibit.TabIndex = 2;
            this.edit_Inhibit.Unit = "V";
            this.edit_Delay.Caption = "Time Delay:";
            this.edit_Delay.Location = new System.Drawing.Point(0x3b, 40);
            this.edit_Delay.Name = "edit_Delay";
            this.edit_Delay.RightToLeft = RightToLeft.No;
            this.edit_Delay.Size = new System.Drawing.Size(0x1a1, 0x16);
            this.edit_Delay.TabIndex = 1;
            this.edit_Delay.Unit = "Cycles";
            this.edit_Pickup.Caption = "Pickup:";
            this.edit_Pickup.Location = new System.Drawing.Point(0x2a, 0x13);
            this.edit_Pickup.Name = "edit_Pickup";
            this.edit_Pickup.RightToLeft = RightToLeft.No;
            this.edit_Pickup.Size = new System.Drawing.Size(0x1b2, 20);
            this.edit_Pickup.TabIndex = 0;
            this.edit_Pickup.Unit = "V";
            this.enable1.ForeColor = System.Drawing.Color.Navy;
            this.enable1.Group = this.groupBox1;
            this.enable1.Location = new System.Drawing.Point(0x24d, 15);
            this.enable1.Name = "enable1";
            this.enable1.RightToLeft = RightToLeft.No;
            this.enable1.Size = new System.Drawing.Size(70, 0x1a);
            this.enable1.TabIndex = 4;
            this.enable1.UseVisualStyleBackColor = true;
            this.inputs1.Location = new System.Drawing.Point(0x13c, 0x5c);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightToLeft = RightToLeft.No;
            this.inputs1.Size = new System.Drawing.Size(0x155, 0x37);
            this.inputs1.TabIndex = 6;
            this.outputs1.Location = new System.Drawing.Point(6, 0x5c);
            this.outputs1.Name = "outputs1";
            this.outputs1.RightToLeft = RightToLeft.No;
            this.outputs1.Size = new System.Drawing.Size(0x131, 0x37);
            this.outputs1.TabIndex = 5;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(0x2a9, 0xc3);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FormF27";
            this.Text = "27: Phase Undervoltage";
            base.Controls.SetChildIndex(base.save, 0);
            base.Controls.SetChildIndex(base.cancel, 0);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void OnInitialize()
        {
            // Any exception from loading or binding closes the form instead of leaving it open.
            try
            {
                base.LoadSetpoints("27");
                this.BindingSetpoint(null);
            }
            catch
            {
                base.Close();
            }
        }

        private void _Save_Click(object sender, EventArgs e)
        {
            base.SaveSetpoints();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
