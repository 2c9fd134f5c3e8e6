/*
 * Edits one bit of a CBitBinding with a Disable/Enable radio-button pair, where BitField selects
 * the bit. Setting Value checks the matching button, and the Enable button's CheckedChanged writes
 * the bit back and raises ControlChanged. An optional associated control is enabled only while
 * this control is enabled and the bit is set, or clear when Reversed. Its EnabledChanged handler
 * undoes any attempt to enable it otherwise. Resize places the buttons side by side or stacked.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Device = DeviceDataSet.CDeviceContext;
using Utility;
using Setpoint;
#endregion

namespace BasicControls
{
   public class OptionControl : System.Windows.Forms.UserControl
   {
      public event Utility.Event_ControlChanged ControlChanged;

      protected CBitBinding m_Binding;
      protected int m_BitField;
      protected bool m_Horizon;
      protected bool m_AutoSize = true;

      protected System.Windows.Forms.Control m_Control;
      protected bool m_Reversed;

      protected int m_LeftMargin;
      protected bool m_bCreated;

      protected OptionControl m_Next;

      #region Constructor
      public OptionControl()
      {
         InitializeComponent();

         m_Horizon = true; m_Reversed = false;
         m_Binding = new CBitBinding(1);

         m_bCreated = true;
      }
      #endregion

      #region Properties

      [DefaultValue(true)]
      public bool Horizon { get { return (m_Horizon); } set { m_Horizon = value; } }

      [DefaultValue(false)]
      public bool Reversed { get { return (m_Reversed); } set { m_Reversed = value; } }

      [DefaultValue(null)]
      public System.Windows.Forms.Control AssociatedControl
      {
         get { return (m_Control); }
         set 
         {
            // Subscribes to the new control's EnabledChanged so enabling it from elsewhere can be
            // overruled.
            m_Control = value;
            if (m_Control != null)
               m_Control.EnabledChanged += new EventHandler(Control_EnableChanged);
         }
      }
      [DefaultValue(null)]
      public OptionControl Next { get { return (m_Next); } set { m_Next = value; } }

      [DefaultValue(0)]
      public int LeftMargin
      {
         // At 150% scaling, a LeftMargin of 10 becomes 15 pixels.
         get { return ((int)(m_LeftMargin * Device.AutoScaleFactor)); }
         set { m_LeftMargin = value; }
      }

      [DefaultValue(true)]
      public bool ControlAutoSize { get { return (m_AutoSize); } set { m_AutoSize = value; } }
      public RadioButton RadioButtonDisable { get { return (m_Disable); } }
      public RadioButton RadioButtonEnable { get { return (m_Enable); } }

      public CSetpoint BindingSetpoint(CSetpoint s)
      {
         m_Binding.BindingSetpoint(s);
         // Reads the selected bit from the newly bound setpoint and checks the matching button.
         Value = m_Binding[m_BitField];
         if (m_Control != null)
            m_Control.Enabled = this.Enabled ? ((m_Reversed) ? !m_Enable.Checked : m_Enable.Checked) : false;

         // Raised with null because no button caused this change.
         if (ControlChanged != null) ControlChanged(null);

         return (s);
      }

      public CSetpoint GetAssociatedSetpoint() { return (m_Binding.Setpoints[0]); }

      [DefaultValue("Disable")]
      public string DisableCaption { get { return (m_Disable.Text); } set { m_Disable.Text = value; } }

      [DefaultValue("Enable")]
      public string EnableCaption { get { return (m_Enable.Text); } set { m_Enable.Text = value; } }

      [DefaultValue(0)]
      public int BitField { get { return (m_BitField); } set { m_BitField = value; } }

      [DefaultValue(false)]
      public bool Value
      {
         get { return (m_Binding[m_BitField]); }
         set
         {
            m_Binding[m_BitField] = value;
            // Checking a button toggles its partner, which fires the Enable handler to write the
            // bit and raise ControlChanged. Nothing fires if the button was already checked.
            if (value) m_Enable.Checked = true;
            else m_Disable.Checked = true;
         }
      }
      #endregion
      #region Events
      /// <summary>
      /// Left empty because both buttons sit in one container, so any change here also changes
      /// m_Enable, whose handler does the work.
      /// </summary>
      protected void m_Disable_CheckedChanged(object sender, System.EventArgs e)
      {
      }

      protected void m_Enable_CheckedChanged(object sender, System.EventArgs e)
      {
         m_Binding[m_BitField] = m_Enable.Checked;
         // The sender here is always m_Enable.
         if (ControlChanged != null) ControlChanged(sender as RadioButton);

         if (m_Control != null)
            m_Control.Enabled = this.Enabled ? ((m_Reversed) ? !m_Enable.Checked : m_Enable.Checked) : false;
      }

      protected void OptionControl_Resize(object sender, System.EventArgs e)
      {
         if (!m_bCreated) return;
         if (!m_AutoSize) return;

         this.SuspendLayout();

         if (m_Horizon)
         {
            int width = this.Size.Width;

            System.Drawing.Point point = m_Enable.Location;
            // With width 177 and LeftMargin 0, Enable goes to X 88 on Disable's row, and Disable
            // to X 0.
            width = (width - LeftMargin) / 2;
            point.X = width; point.Y = m_Disable.Location.Y;

            m_Enable.Location = point;

            point = m_Disable.Location;
            point.X = LeftMargin; m_Disable.Location = point;
         }
         else
         {
            System.Drawing.Point point = m_Disable.Location;
            point.X = LeftMargin; m_Disable.Location = point;
            // Vertical layout stacks Enable at Y 18, just below the 17-pixel-high Disable button.
            point.X = m_Disable.Location.X; point.Y = 18;
            m_Enable.Location = point;
         }

         this.ResumeLayout(false);
      }

      protected void Control_EnableChanged(object sender, System.EventArgs e)
      {
         // Acts only when the control becomes enabled. Setting it back to false raises
         // EnabledChanged again, which this check then ignores.
         if (m_Control.Enabled)
         {
            if (!this.Enabled) m_Control.Enabled = false;
            else if ((!m_Reversed && !Value) || (m_Reversed && Value))
               m_Control.Enabled = false;
         }
      }
      #endregion

      #region Windows Form Designer generated code
      protected override void Dispose( bool disposing )
      {
         if( disposing ) { if(components != null) components.Dispose(); }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.m_Enable = new System.Windows.Forms.RadioButton();
         this.m_Disable = new System.Windows.Forms.RadioButton();
         this.SuspendLayout();
         //
         // m_Enable
         //
         this.m_Enable.AutoSize = true;
         this.m_Enable.ForeColor = System.Drawing.Color.Navy;
         this.m_Enable.Location = new System.Drawing.Point(104, 0);
         this.m_Enable.Name = "m_Enable";
         this.m_Enable.Size = new System.Drawing.Size(58, 17);
         this.m_Enable.TabIndex = 0;
         this.m_Enable.Text = "Enable";
         this.m_Enable.UseVisualStyleBackColor = false;
         this.m_Enable.CheckedChanged += new System.EventHandler(this.m_Enable_CheckedChanged);
         //
         // m_Disable
         //
         this.m_Disable.AutoSize = true;
         this.m_Disable.ForeColor = System.Drawing.Color.Navy;
         this.m_Disable.Location = new System.Drawing.Point(0, 0);
         this.m_Disable.Name = "m_Disable";
         this.m_Disable.Size = new System.Drawing.Size(60, 17);
         this.m_Disable.TabIndex = 1;
         this.m_Disable.Text = "Disable";
         this.m_Disable.UseVisualStyleBackColor = false;
         this.m_Disable.CheckedChanged += new System.EventHandler(this.m_Disable_CheckedChanged);
         //
         // OptionControl
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.m_Disable);
         this.Controls.Add(this.m_Enable);
         this.ForeColor = System.Drawing.Color.Navy;
         this.Name = "OptionControl";
         this.Size = new System.Drawing.Size(177, 17);
         this.Resize += new System.EventHandler(this.OptionControl_Resize);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      #region Fields
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.RadioButton m_Enable;
      private System.Windows.Forms.RadioButton m_Disable;
      #endregion
   }
}
