/*
 * A dialog for editing three parallel elements of setpoint set "27", titled "27: Phase
 * Undervoltage". When the base class initializes the form, it loads the set and binds each group
 * box's controls to keys prefixed "1.", "2." or "3.". If loading or binding throws, the form
 * closes. The inherited save button writes the values back through SaveSetpoints.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace M3311B
{
  public class FormF27 : FormSetpointsBase
  {
    private IContainer components;
    /// <summary>
    /// Each of the three group boxes holds one element's controls, and fields ending in 1, 2 or 3
    /// belong to that element's keys.
    /// </summary>
    protected GroupBox groupBox1;
    protected BasicControls.OptionControl option_Inhibit1;
    protected BasicControls.EditControl edit_Inhibit1;
    protected BasicControls.EditControl edit_Delay1;
    protected BasicControls.EditControl edit_Pickup1;
    protected BasicControls.ButtonEnable enable1;
    protected Inputs inputs1;
    protected Outputs outputs1;
    protected GroupBox groupBox2;
    protected BasicControls.OptionControl option_Inhibit2;
    protected BasicControls.EditControl edit_Inhibit2;
    protected BasicControls.EditControl edit_Delay2;
    protected BasicControls.EditControl edit_Pickup2;
    protected BasicControls.ButtonEnable enable2;
    protected Inputs inputs2;
    protected Outputs outputs2;
    protected GroupBox groupBox3;
    protected BasicControls.OptionControl option_Inhibit3;
    protected BasicControls.EditControl edit_Inhibit3;
    protected BasicControls.EditControl edit_Delay3;
    protected BasicControls.EditControl edit_Pickup3;
    protected BasicControls.ButtonEnable enable3;
    protected Inputs inputs3;
    protected Outputs outputs3;

    public FormF27()
    {
      InitializeComponent();
    }

    protected override void OnInitialize()
    {
      // Any exception from loading or binding is swallowed and closes the form, so it is not left
      // open with unbound controls.
      try
      {
        // This must run before BindingSetpoint, which reads the loaded entries from m_Setpoints by
        // key.
        LoadSetpoints("27");

        BindingSetpoint(null);
      }
      catch
      {
        Close();
      }
    }

    protected override void BindingSetpoint(string id)
    {
      // The enable button and the input and output panels are bound together through the single
      // "1.E" key, while pickup, inhibit level, inhibit switch and delay each have their own key.
      BindingIO(enable1, inputs1, outputs1, "1.E");
      edit_Pickup1.BindingSetpoint(m_Setpoints["1.PU"]);
      edit_Inhibit1.BindingSetpoint(m_Setpoints["1.INHIBIT"]);
      option_Inhibit1.BindingSetpoint(m_Setpoints["1.INH_EN"]);
      edit_Delay1.BindingSetpoint(m_Setpoints["1.DL"]);

      BindingIO(enable2, inputs2, outputs2, "2.E");
      edit_Pickup2.BindingSetpoint(m_Setpoints["2.PU"]);
      edit_Inhibit2.BindingSetpoint(m_Setpoints["2.INHIBIT"]);
      option_Inhibit2.BindingSetpoint(m_Setpoints["2.INH_EN"]);
      edit_Delay2.BindingSetpoint(m_Setpoints["2.DL"]);

      BindingIO(enable3, inputs3, outputs3, "3.E");
      edit_Pickup3.BindingSetpoint(m_Setpoints["3.PU"]);
      edit_Inhibit3.BindingSetpoint(m_Setpoints["3.INHIBIT"]);
      option_Inhibit3.BindingSetpoint(m_Setpoints["3.INH_EN"]);
      edit_Delay3.BindingSetpoint(m_Setpoints["3.DL"]);
    }

    /// <summary>
    /// InitializeComponent wires this handler to the inherited save button.
    /// </summary>
    private void _Save_Click(object sender, EventArgs e)
    {
      SaveSetpoints();
    }

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.option_Inhibit1 = new BasicControls.OptionControl();
      this.edit_Inhibit1 = new BasicControls.EditControl();
      this.edit_Delay1 = new BasicControls.EditControl();
      this.edit_Pickup1 = new BasicControls.EditControl();
      this.enable1 = new BasicControls.ButtonEnable();
      this.inputs1 = new M3311B.Inputs();
      this.outputs1 = new M3311B.Outputs();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.option_Inhibit2 = new BasicControls.OptionControl();
      this.edit_Inhibit2 = new BasicControls.EditControl();
      this.edit_Delay2 = new BasicControls.EditControl();
      this.edit_Pickup2 = new BasicControls.EditControl();
      this.enable2 = new BasicControls.ButtonEnable();
      this.inputs2 = new M3311B.Inputs();
      this.outputs2 = new M3311B.Outputs();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.option_Inhibit3 = new BasicControls.OptionControl();
      this.edit_Inhibit3 = new BasicControls.EditControl();
      this.edit_Delay3 = new BasicControls.EditControl();
      this.edit_Pickup3 = new BasicControls.EditControl();
      this.enable3 = new BasicControls.ButtonEnable();
      this.inputs3 = new M3311B.Inputs();
      this.outputs3 = new M3311B.Outputs();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // save
      // 
      this.save.Location = new System.Drawing.Point(498, 471);
      this.save.Click += new System.EventHandler(this._Save_Click);
      // 
      // cancel
      // 
      this.cancel.Location = new System.Drawing.Point(588, 471);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.option_Inhibit1);
      this.groupBox1.Controls.Add(this.edit_Inhibit1);
      this.groupBox1.Controls.Add(this.edit_Delay1);
      this.groupBox1.Controls.Add(this.edit_Pickup1);
      this.groupBox1.Controls.Add(this.enable1);
      this.groupBox1.Controls.Add(this.inputs1);
      this.groupBox1.Controls.Add(this.outputs1);
      this.groupBox1.Location = new System.Drawing.Point(8, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.groupBox1.Size = new System.Drawing.Size(664, 149);
      this.groupBox1.TabIndex = 11;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "#1";
      // 
      // option_Inhibit1
      // 
      this.option_Inhibit1.AssociatedControl = this.edit_Inhibit1;
      this.option_Inhibit1.ForeColor = System.Drawing.Color.Navy;
      this.option_Inhibit1.Location = new System.Drawing.Point(476, 64);
      this.option_Inhibit1.Name = "option_Inhibit1";
      this.option_Inhibit1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.option_Inhibit1.Size = new System.Drawing.Size(132, 21);
      this.option_Inhibit1.TabIndex = 3;
      // 
      // edit_Inhibit1
      // 
      this.edit_Inhibit1.Caption = "Inhibit:";
      this.edit_Inhibit1.Location = new System.Drawing.Point(109, 61);
      this.edit_Inhibit1.Name = "edit_Inhibit1";
      this.edit_Inhibit1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Inhibit1.Size = new System.Drawing.Size(367, 22);
      this.edit_Inhibit1.TabIndex = 2;
      this.edit_Inhibit1.Unit = "V";
      // 
      // edit_Delay1
      // 
      this.edit_Delay1.Caption = "Time Delay:";
      this.edit_Delay1.Location = new System.Drawing.Point(59, 40);
      this.edit_Delay1.Name = "edit_Delay1";
      this.edit_Delay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Delay1.Size = new System.Drawing.Size(417, 22);
      this.edit_Delay1.TabIndex = 1;
      this.edit_Delay1.Unit = "Cycles";
      // 
      // edit_Pickup1
      // 
      this.edit_Pickup1.Caption = "Pickup:";
      this.edit_Pickup1.Location = new System.Drawing.Point(42, 19);
      this.edit_Pickup1.Name = "edit_Pickup1";
      this.edit_Pickup1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Pickup1.Size = new System.Drawing.Size(434, 20);
      this.edit_Pickup1.TabIndex = 0;
      this.edit_Pickup1.Unit = "V";
      // 
      // enable1
      // 
      this.enable1.ForeColor = System.Drawing.Color.Navy;
      this.enable1.Group = this.groupBox1;
      this.enable1.Location = new System.Drawing.Point(589, 15);
      this.enable1.Name = "enable1";
      this.enable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.enable1.Size = new System.Drawing.Size(70, 26);
      this.enable1.TabIndex = 4;
      this.enable1.UseVisualStyleBackColor = true;
      // 
      // inputs1
      // 
      this.inputs1.Location = new System.Drawing.Point(316, 88);
      this.inputs1.Name = "inputs1";
      this.inputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.inputs1.Size = new System.Drawing.Size(341, 55);
      this.inputs1.TabIndex = 6;
      // 
      // outputs1
      // 
      this.outputs1.Location = new System.Drawing.Point(6, 88);
      this.outputs1.Name = "outputs1";
      this.outputs1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.outputs1.Size = new System.Drawing.Size(304, 55);
      this.outputs1.TabIndex = 5;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.option_Inhibit2);
      this.groupBox2.Controls.Add(this.edit_Inhibit2);
      this.groupBox2.Controls.Add(this.edit_Delay2);
      this.groupBox2.Controls.Add(this.edit_Pickup2);
      this.groupBox2.Controls.Add(this.enable2);
      this.groupBox2.Controls.Add(this.inputs2);
      this.groupBox2.Controls.Add(this.outputs2);
      this.groupBox2.Location = new System.Drawing.Point(8, 161);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.groupBox2.Size = new System.Drawing.Size(664, 149);
      this.groupBox2.TabIndex = 12;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "#2";
      // 
      // option_Inhibit2
      // 
      this.option_Inhibit2.AssociatedControl = this.edit_Inhibit2;
      this.option_Inhibit2.ForeColor = System.Drawing.Color.Navy;
      this.option_Inhibit2.Location = new System.Drawing.Point(476, 64);
      this.option_Inhibit2.Name = "option_Inhibit2";
      this.option_Inhibit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.option_Inhibit2.Size = new System.Drawing.Size(132, 21);
      this.option_Inhibit2.TabIndex = 3;
      // 
      // edit_Inhibit2
      // 
      this.edit_Inhibit2.Caption = "Inhibit:";
      this.edit_Inhibit2.Location = new System.Drawing.Point(109, 61);
      this.edit_Inhibit2.Name = "edit_Inhibit2";
      this.edit_Inhibit2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Inhibit2.Size = new System.Drawing.Size(367, 22);
      this.edit_Inhibit2.TabIndex = 2;
      this.edit_Inhibit2.Unit = "V";
      // 
      // edit_Delay2
      // 
      this.edit_Delay2.Caption = "Time Delay:";
      this.edit_Delay2.Location = new System.Drawing.Point(59, 40);
      this.edit_Delay2.Name = "edit_Delay2";
      this.edit_Delay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Delay2.Size = new System.Drawing.Size(417, 22);
      this.edit_Delay2.TabIndex = 1;
      this.edit_Delay2.Unit = "Cycles";
      // 
      // edit_Pickup2
      // 
      this.edit_Pickup2.Caption = "Pickup:";
      this.edit_Pickup2.Location = new System.Drawing.Point(42, 19);
      this.edit_Pickup2.Name = "edit_Pickup2";
      this.edit_Pickup2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Pickup2.Size = new System.Drawing.Size(434, 20);
      this.edit_Pickup2.TabIndex = 0;
      this.edit_Pickup2.Unit = "V";
      // 
      // enable2
      // 
      this.enable2.ForeColor = System.Drawing.Color.Navy;
      this.enable2.Group = this.groupBox2;
      this.enable2.Location = new System.Drawing.Point(589, 15);
      this.enable2.Name = "enable2";
      this.enable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.enable2.Size = new System.Drawing.Size(70, 26);
      this.enable2.TabIndex = 4;
      this.enable2.UseVisualStyleBackColor = true;
      // 
      // inputs2
      // 
      this.inputs2.Location = new System.Drawing.Point(316, 88);
      this.inputs2.Name = "inputs2";
      this.inputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.inputs2.Size = new System.Drawing.Size(341, 55);
      this.inputs2.TabIndex = 6;
      // 
      // outputs2
      // 
      this.outputs2.Location = new System.Drawing.Point(6, 88);
      this.outputs2.Name = "outputs2";
      this.outputs2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.outputs2.Size = new System.Drawing.Size(305, 55);
      this.outputs2.TabIndex = 5;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.option_Inhibit3);
      this.groupBox3.Controls.Add(this.edit_Inhibit3);
      this.groupBox3.Controls.Add(this.edit_Delay3);
      this.groupBox3.Controls.Add(this.edit_Pickup3);
      this.groupBox3.Controls.Add(this.enable3);
      this.groupBox3.Controls.Add(this.inputs3);
      this.groupBox3.Controls.Add(this.outputs3);
      this.groupBox3.Location = new System.Drawing.Point(8, 316);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.groupBox3.Size = new System.Drawing.Size(664, 149);
      this.groupBox3.TabIndex = 13;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "#3";
      // 
      // option_Inhibit3
      // 
      this.option_Inhibit3.AssociatedControl = this.edit_Inhibit3;
      this.option_Inhibit3.ForeColor = System.Drawing.Color.Navy;
      this.option_Inhibit3.Location = new System.Drawing.Point(476, 64);
      this.option_Inhibit3.Name = "option_Inhibit3";
      this.option_Inhibit3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.option_Inhibit3.Size = new System.Drawing.Size(132, 21);
      this.option_Inhibit3.TabIndex = 3;
      // 
      // edit_Inhibit3
      // 
      this.edit_Inhibit3.Caption = "Inhibit:";
      this.edit_Inhibit3.Location = new System.Drawing.Point(109, 61);
      this.edit_Inhibit3.Name = "edit_Inhibit3";
      this.edit_Inhibit3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Inhibit3.Size = new System.Drawing.Size(367, 22);
      this.edit_Inhibit3.TabIndex = 2;
      this.edit_Inhibit3.Unit = "V";
      // 
      // edit_Delay3
      // 
      this.edit_Delay3.Caption = "Time Delay:";
      this.edit_Delay3.Location = new System.Drawing.Point(59, 40);
      this.edit_Delay3.Name = "edit_Delay3";
      this.edit_Delay3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Delay3.Size = new System.Drawing.Size(417, 22);
      this.edit_Delay3.TabIndex = 1;
      this.edit_Delay3.Unit = "Cycles";
      // 
      // edit_Pickup3
      // 
      this.edit_Pickup3.Caption = "Pickup:";
      this.edit_Pickup3.Location = new System.Drawing.Point(42, 19);
      this.edit_Pickup3.Name = "edit_Pickup3";
      this.edit_Pickup3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.edit_Pickup3.Size = new System.Drawing.Size(434, 20);
      this.edit_Pickup3.TabIndex = 0;
      this.edit_Pickup3.Unit = "V";
      // 
      // enable3
      // 
      this.enable3.ForeColor = System.Drawing.Color.Navy;
      this.enable3.Group = this.groupBox3;
      this.enable3.Location = new System.Drawing.Point(589, 15);
      this.enable3.Name = "enable3";
      this.enable3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.enable3.Size = new System.Drawing.Size(70, 26);
      this.enable3.TabIndex = 4;
      this.enable3.UseVisualStyleBackColor = true;
      // 
      // inputs3
      // 
      this.inputs3.Location = new System.Drawing.Point(316, 88);
      this.inputs3.Name = "inputs3";
      this.inputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.inputs3.Size = new System.Drawing.Size(341, 55);
      this.inputs3.TabIndex = 6;
      // 
      // outputs3
      // 
      this.outputs3.Location = new System.Drawing.Point(6, 88);
      this.outputs3.Name = "outputs3";
      this.outputs3.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.outputs3.Size = new System.Drawing.Size(305, 55);
      this.outputs3.TabIndex = 5;
      // 
      // FormF27
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(681, 500);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FormF27";
      this.Text = "27: Phase Undervoltage";
      this.Controls.SetChildIndex(this.save, 0);
      this.Controls.SetChildIndex(this.cancel, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.groupBox2, 0);
      this.Controls.SetChildIndex(this.groupBox3, 0);
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
