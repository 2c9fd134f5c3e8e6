/*
 * Edits one integer held in a CValueBinding through a text box and a horizontal scroll bar, with
 * the bound Min and Max shown as labels on either side. Text is parsed as a decimal and multiplied
 * by Scaled before it is stored, while the scroll bar works in the stored units directly. Each
 * side updates the other and raises ControlChanged. The one-shot m_bSkipEvent flag is set before
 * each programmatic write to the text box or scroll bar so that the echoed event is swallowed.
 * Validating keeps focus while the typed value is invalid, and Resize packs the child controls
 * from the right edge leftwards.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Device = DeviceDataSet.CDeviceContext;
using Utility;
using Setpoint;
using Description;
#endregion

namespace BasicControls
{
   public class EditControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Whether invalid value warning is displayed
      /// </summary>
      public static bool InvalidValueWarning = true; 

      /// <summary>
      /// Raised with the text box as argument after the value changes from typing, scrolling,
      /// binding or code.
      /// </summary>
      public event Utility.Event_ControlChanged ControlChanged;

      /// <summary>
      /// Holds the value, range, scale, increment and bound setpoints; every numeric property below
      /// reads and writes through it.
      /// </summary>
      protected Utility.CValueBinding m_Binding;
      protected string m_Unit;
      /// <summary>
      /// Kept in unscaled pixels; the MinimumUnitWidth getter applies the DPI factor.
      /// </summary>
      protected int m_MinimumUnitWidth;
      /// <summary>
      /// One-shot: the next TextChanged or scroll ValueChanged handler that sees it true resets it
      /// and returns without acting.
      /// </summary>
      protected bool m_bSkipEvent;
      /// <summary>
      /// Turned false by empty or unparsable text, and checked together with the binding in
      /// Validating.
      /// </summary>
      protected bool m_bValidValue;

      protected EditControl m_Next;
      protected bool m_bCreated;

      #region Constructor
      public EditControl()
      {
         InitializeComponent();

         m_Binding = new CValueBinding();
         m_Unit = "";
         m_MinimumUnitWidth = 84;
         m_bSkipEvent = false;
         m_bValidValue = true;
         // Lets the Resize handler run only once the constructor has got this far.
         m_bCreated = true;
      }
      #endregion

      #region Properties
      [DefaultValue(9)]
      public int MaxTextLength
      {
         get { return (m_Edit.MaxLength); }
         set { m_Edit.MaxLength = value; }
      }

      [DefaultValue(0)]
      public int Value
      {
         get { return (m_Binding.Value); }
         set
         {
            m_Binding.Value = value;
            SetValue(value);
         }
      }

      public int GetValidatedValue()
      {
         // Clamps without storing anything: with Min 0, Max 100 and a stored 150 it returns 100,
         // and the binding keeps 150.
         return m_Binding.Value > m_Binding.Max ? m_Binding.Max : m_Binding.Value < m_Binding.Min ? m_Binding.Min : m_Binding.Value;
      }

      private void SetValue(int value)
      {
         m_Binding.Value = value;

         // The scroll bar gets a clamped copy because the binding may hold a value outside its
         // range.
         m_bSkipEvent = true; m_Scroll.Value = Value < Min ? Min : (Value > Max ? Max : Value);

         m_bSkipEvent = true; m_Edit.Text = m_Binding.GetFormattedValue(Value);

         m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;

         if (ControlChanged != null) ControlChanged(m_Edit);

         m_bSkipEvent = false;
         // A value set from code counts as valid input, so a later Validating is not blocked by
         // earlier bad typing.
         m_bValidValue = true;
      }
      private void SetScroll()
      {
         m_textMin.Text = m_Binding.GetFormattedValue(m_Binding.Min);
         m_textMax.Text = m_Binding.GetFormattedValue(m_Binding.Max)
            + (m_Unit.Length == 0 ? "" : " (" + m_Unit + ")");
         // A scroll bar can only be dragged to Maximum - LargeChange + 1, so Maximum is padded
         // above Max. With Increment 1 and Max 100, Maximum is 109 and LargeChange 10, so the
         // reachable top is 100.
         // Mono moves the bar and raises ValueChanged when the range changes under it: that is
         // no user input, so the handler is off meanwhile.
         m_Scroll.ValueChanged -= m_Scroll_ValueChanged;
         m_Scroll.Maximum = Max + 10 * Increment - 1;
         m_Scroll.Minimum = Min;
         m_Scroll.ValueChanged += m_Scroll_ValueChanged;
         m_Scroll.SmallChange = Increment;
         m_Scroll.LargeChange = Increment * 10;
      }

      public bool IsValid { get { return (m_Binding.IsValid); } }

      /// <summary>
      /// Sets all four range parameters before rebuilding the scroll bar, then re-applies the
      /// unchanged value so the text is reformatted for the new scale.
      /// </summary>
      public void SetSettings(int min, int max, int scaled, int increment)
      {
         m_Binding.Min = min;
         m_Binding.Max = max;
         m_Binding.Scale = scaled;
         m_Binding.Increment = increment;

         SetScroll();
         SetValue(Value);
      }

      [DefaultValue(0)]
      public int Min
      {
         get { return (m_Binding.Min); }
         set
         {
            m_Binding.Min = value;

            m_textMin.Text = m_Binding.GetFormattedValue(m_Binding.Min);
            m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;

            // Raising Max first widens the scroll range before its Minimum moves. Max's own setter
            // does not recurse here, since Min then equals the new Max.
            if (Max < value) Max = value;
            m_Scroll.ValueChanged -= m_Scroll_ValueChanged;
            m_Scroll.Minimum = Min;
            m_Scroll.ValueChanged += m_Scroll_ValueChanged;
         }
      }

      [DefaultValue(65535)]
      public int Max
      {
         get { return (m_Binding.Max); }
         set
         {
            m_Binding.Max = value;

            m_textMax.Text = m_Binding.GetFormattedValue(m_Binding.Max)
               + (m_Unit.Length == 0 ? "" : " (" + m_Unit + ")");
            m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;

            // Lowers Min to keep Min <= Max. The nested Min setter sees Max equal to its value and
            // does not call back.
            if (Min > value) Min = value;
            m_Scroll.ValueChanged -= m_Scroll_ValueChanged;
            m_Scroll.Maximum = Max + 10 * Increment - 1;
            m_Scroll.ValueChanged += m_Scroll_ValueChanged;
         }
      }

      [DefaultValue(1)]
      public int Scaled { get { return m_Binding.Scale; }
         set {
            // Scale links text to the stored integer: with Scaled 10, the text "2.5" is stored as
            // 25.
            m_Binding.Scale = value;
            SetScroll();
            SetValue(Value);
         } }

      [DefaultValue(1)]
      public int Increment { get { return m_Binding.Increment; }
         set {
            m_Binding.Increment = value;
            SetScroll();
            // Integer division snaps the value down to a multiple of the new step, so 47 with
            // Increment 5 becomes 45. An Increment of 0 throws DivideByZeroException here.
            SetValue(m_Binding.Value / value * value); ;
         } }

      public string Caption { get { return (m_Caption.Text); }
         set { m_Caption.Text = value; } }

      [DefaultValue("")]
      public string Unit { get { return (m_Unit); }
         set { m_Unit = value;
         m_textMax.Text = m_Binding.GetFormattedValue(m_Binding.Max)
            + (m_Unit.Length == 0 ? "" : " (" + m_Unit + ")");
         } }

      [DefaultValue(84)]
      public int MinimumUnitWidth
      {
         // At 150% scaling, the stored 84 becomes 126 pixels.
         get { return ((int)(m_MinimumUnitWidth * Device.AutoScaleFactor)); }
         set {m_MinimumUnitWidth = value; }
      }
      #endregion

      #region Binding
      /// <summary>
      /// Binds through m_Binding, which returns an array, and passes back its first element. The
      /// refresh below mirrors SetValue without reassigning the value.
      /// </summary>
      public CSetpoint BindingSetpoint(CSetpoint setpoint)
      {
         var res = m_Binding.BindingSetpoint(setpoint);
         SetScroll();

         m_bSkipEvent = true; m_Scroll.Value = Value < Min? Min: Value > Max? Max : Value;

         m_bSkipEvent = true; m_Edit.Text = m_Binding.GetFormattedValue(Value);

         m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;

         if (ControlChanged != null) ControlChanged(m_Edit);

         m_bSkipEvent = false;
         m_bValidValue = true;

         return (res[0]);
      }
      /// <summary>
      /// Returns the first setpoint bound by either BindingSetpoint overload.
      /// </summary>
      public CSetpoint GetAssociatedSetpoint() { return (m_Binding.Setpoints[0]); }

      /// <summary>
      /// Unlike the one-setpoint overload, this raises no ControlChanged and leaves m_bValidValue
      /// as it is.
      /// </summary>
      public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
      {
         var res = m_Binding.BindingSetpoint(setpoint1, setpoint2);
         SetScroll();

         m_bSkipEvent = true; m_Scroll.Value = Value < Min? Min: Value > Max? Max : Value;

         m_bSkipEvent = true; m_Edit.Text = m_Binding.GetFormattedValue(Value);

         m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;
         m_bSkipEvent = false;

         return (res);

      }
      public CDescriptor BindingDescriptor(CDescriptor descriptor)
      {
         m_Binding.Descriptor = descriptor;
         SetScroll();
         SetValue(Value);

         return (descriptor);
      }
      #endregion

      #region Events
      /// <summary>
      /// Applies the range to the scroll bar and labels once the control loads, picking up
      /// properties that were set before then.
      /// </summary>
      protected void EditControl_Load(object sender, System.EventArgs e)
      {
         SetScroll();
      }

      public void ReArrange()
      {
         // The Resize handler ignores its arguments, so nulls are passed.
         EditControl_Resize(null, null);
      }

      private void EditControl_Resize(object sender, System.EventArgs e)
      {
         if (!m_bCreated) return;

         this.SuspendLayout();

         // Positions are computed right to left. With width 376, m_textMax 25 wide and
         // MinimumUnitWidth 84, m_textMax goes to 376 - 84 + 4 = 296, the scroll bar to 296 - 124
         // = 172, m_textMin to 131, m_Edit to 55 and the caption to 23.
         int width = this.Size.Width;

         // Min/Max/Value
         System.Drawing.Point point = m_textMax.Location;
         width -= (m_textMax.Width > MinimumUnitWidth ? m_textMax.Width
            : MinimumUnitWidth) - 4;
         point.X = width; m_textMax.Location = point;

         width -= m_Scroll.Size.Width + 4;
         point = m_Scroll.Location;
         point.X = width; m_Scroll.Location = point;

         width -= m_textMin.Size.Width + 4;
         point = m_textMin.Location;
         point.X = width; m_textMin.Location = point;

         width -= m_Edit.Size.Width + 4;
         point = m_Edit.Location;
         point.X = width; m_Edit.Location = point;

         width -= m_Caption.Size.Width + 4;
         point = m_Caption.Location;
         point.X = width; m_Caption.Location = point;

         this.ResumeLayout(false);
      }

      protected void m_Edit_TextChanged(object sender, System.EventArgs e)
      {
         if (m_bSkipEvent)
         {
            m_bSkipEvent = false;
            return;
         }

         try
         {
            // for invalid string
            if (m_Edit.Text.Length == 0)
            {
               m_bValidValue = false;
               m_bSkipEvent = false;

               return;
            }

            // Convert.ToDecimal uses the current culture, and the cast truncates: "2.57" with
            // Scaled 10 gives 25.7, which is stored as 25. Text such as "-" or "." throws and
            // lands in the catch.
            decimal v = Convert.ToDecimal(m_Edit.Text) * Scaled;
            m_Binding.Value = (int)v;

            // Stops the scroll write below from feeding its value back into the binding and the
            // text.
            m_bSkipEvent = true;
            // Colours by the unrounded product, before truncation.
            m_Edit.ForeColor = (v < Min) || (v > Max) ? Color.Red : Color.Blue;
            m_Scroll.Value = m_Binding.IsValid? m_Binding.Value : (m_Binding.Value < Min? Min : Max);

            if (ControlChanged != null) ControlChanged(m_Edit);

            m_bSkipEvent = false;
            m_bValidValue = true;
         }
         catch { m_bValidValue = false; m_Edit.ForeColor = Color.Red; }
      }

      protected void m_Edit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         try
         {
            // Lets KeyPress subscribers of the whole control veto the key first.
            OnKeyPress(e);
            if (e.Handled) return;

            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
               || (e.KeyChar == '.') || (e.KeyChar == '-')))
            {
               e.Handled = true; return;
            }
            else if ((e.KeyChar == '.') && (Scaled == 1))
            {
               e.Handled = true; return;
            }
            else if (e.KeyChar == '-')
            {
               // A minus is only accepted when negatives are in range and it becomes the first
               // character, meaning the box is empty or fully selected.
               if (Min >= 0) { e.Handled = true; return; }
               else if (m_Edit.Text.Length != 0 && m_Edit.SelectionLength != m_Edit.Text.Length)
               {
                  e.Handled = true; return;
               }
            }
            else if (!char.IsControl(e.KeyChar))
            {
               // The first character typed into an empty box is not range-checked.
               if (m_Edit.Text.Length == 0) return;

               // Builds the text as it would look after the key, replacing any selection.
               string newStr;
               if (m_Edit.SelectionLength > 0)
               {
                  newStr = m_Edit.Text.Remove(m_Edit.SelectionStart, m_Edit.SelectionLength);
                  newStr = newStr.Insert(m_Edit.SelectionStart, e.KeyChar.ToString());
               }
               else
               {
                  newStr = m_Edit.Text.Insert(m_Edit.SelectionStart, e.KeyChar.ToString());
               }

               if (Scaled > 1)
               {
                  int idx = newStr.IndexOf(".");
                  if (idx >= 0)
                  {
                     // Fraction digits allowed = log10(Scaled) - log10(Increment). With Scaled 100
                     // and Increment 10 this is 1, so "1.23" is refused.
                     int decimals = ((int)Math.Log10(Scaled) - (int)Math.Log10(Increment));
                     if ((newStr.Length - idx - 1) > decimals) 
                     { e.Handled = true; return; }
                  }
               }

               decimal v = Convert.ToDecimal(newStr) * Scaled;
               // Values below a positive Min are let through, since more digits may still follow.
               // A second point makes the parse throw, and the catch blocks the key.
               if (((Max > 0) && (v > Max)) || ((v < Min) && (Min < 0)))
               { e.Handled = true; return; }
            }
         }
         catch { e.Handled = true; }
      }

      public void ValidateValue()
      {
         // Goes through the Value setter, so the text, scroll bar and ControlChanged are all
         // refreshed.
         if (Value < Min) Value = Min;
         else if (Value > Max) Value = Max;
      }

      protected void EditControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Processes pending messages before the flags are read.
         Application.DoEvents();

         if (!(m_bValidValue && m_Binding.IsValid))
         {
            if (EditControl.InvalidValueWarning)
            {
               CMessages.ShowErrorMessage("  Error: Invalid input              ");
               // Cancelling keeps focus in the control until the input is corrected.
               e.Cancel = true;
               return;
            }
         }

         // Rewrites the text in the binding's format and marks the value valid, even when the
         // warning is off.
         SetValue(m_Binding.Value);
      }

      protected void m_Scroll_ValueChanged(object sender, System.EventArgs e)
      {
         if (m_bSkipEvent)
         {
            m_bSkipEvent = false;
            return;
         }

         // The scroll bar works in stored units, so its value goes into the binding without
         // scaling.
         m_Binding.Value = m_Scroll.Value;
         m_bValidValue = true;

         // Stops TextChanged from parsing the formatted text back into the binding.
         m_bSkipEvent = true; m_Edit.Text = m_Binding.GetFormattedValue(Value);

         m_Edit.ForeColor = IsValid? Color.Blue: Color.Red;

         if (ControlChanged != null) ControlChanged(m_Edit);

         m_bSkipEvent = false;
      }
      #endregion

      #region Next
      [DefaultValue(null)]
      public EditControl Next { get { return (m_Next); } set { m_Next = value; } }
      #endregion

      #region Windows Form Designer generated code

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.m_Caption = new System.Windows.Forms.Label();
         this.m_Edit = new System.Windows.Forms.TextBox();
         this.m_Scroll = new System.Windows.Forms.HScrollBar();
         this.m_textMin = new System.Windows.Forms.Label();
         this.m_textMax = new System.Windows.Forms.Label();
         this.SuspendLayout();
         //
         // m_Caption
         //
         this.m_Caption.AutoSize = true;
         this.m_Caption.Location = new System.Drawing.Point(42, 2);
         this.m_Caption.Name = "m_Caption";
         this.m_Caption.Size = new System.Drawing.Size(28, 13);
         this.m_Caption.TabIndex = 0;
         this.m_Caption.Text = "Text";
         this.m_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         //
         // m_Edit
         //
         this.m_Edit.ForeColor = System.Drawing.Color.Blue;
         this.m_Edit.Location = new System.Drawing.Point(77, 0);
         this.m_Edit.MaxLength = 9;
         this.m_Edit.Name = "m_Edit";
         this.m_Edit.Size = new System.Drawing.Size(72, 20);
         this.m_Edit.TabIndex = 1;
         this.m_Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.m_Edit.TextChanged += new System.EventHandler(this.m_Edit_TextChanged);
         this.m_Edit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_Edit_KeyPress);
         //
         // m_Scroll
         //
         this.m_Scroll.Location = new System.Drawing.Point(189, 1);
         this.m_Scroll.Name = "m_Scroll";
         this.m_Scroll.Size = new System.Drawing.Size(120, 16);
         this.m_Scroll.TabIndex = 2;
         this.m_Scroll.TabStop = true;
         this.m_Scroll.ValueChanged += new System.EventHandler(this.m_Scroll_ValueChanged);
         //
         // m_textMin
         //
         this.m_textMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
         this.m_textMin.Location = new System.Drawing.Point(152, 1);
         this.m_textMin.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
         this.m_textMin.Name = "m_textMin";
         this.m_textMin.Size = new System.Drawing.Size(37, 15);
         this.m_textMin.TabIndex = 3;
         this.m_textMin.Text = "0";
         this.m_textMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         //
         // m_textMax
         //
         this.m_textMax.AutoSize = true;
         this.m_textMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
         this.m_textMax.Location = new System.Drawing.Point(311, 2);
         this.m_textMax.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
         this.m_textMax.Name = "m_textMax";
         this.m_textMax.Size = new System.Drawing.Size(25, 13);
         this.m_textMax.TabIndex = 4;
         this.m_textMax.Text = "100";
         this.m_textMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         //
         // EditControl
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.m_Scroll);
         this.Controls.Add(this.m_textMax);
         this.Controls.Add(this.m_textMin);
         this.Controls.Add(this.m_Edit);
         this.Controls.Add(this.m_Caption);
         this.Name = "EditControl";
         this.Size = new System.Drawing.Size(376, 20);
         this.Load += new System.EventHandler(this.EditControl_Load);
         this.Validating += new System.ComponentModel.CancelEventHandler(this.EditControl_Validating);
         this.Resize += new System.EventHandler(this.EditControl_Resize);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      #region Fields
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Label m_Caption;
      private System.Windows.Forms.TextBox m_Edit;
      private System.Windows.Forms.HScrollBar m_Scroll;
      private System.Windows.Forms.Label m_textMin;
      private System.Windows.Forms.Label m_textMax;
      #endregion
   }
}
