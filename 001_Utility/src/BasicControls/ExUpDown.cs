/*
 * Shows a scaled integer from a CValueBinding as a decimal in a NumericUpDown. Binding divides the
 * bound Min, Max, Increment and Value by Scale. Typing recolours the text and updates Value while
 * the text parses and is in range, keypresses are filtered, and Validating rejects bad text with a
 * message before writing Value times Scale back to the binding.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Utility;
using Setpoint;
#endregion

namespace BasicControls
{
   public class ExUpDown : System.Windows.Forms.NumericUpDown
   {
      #region Constructor/Destructor
      public ExUpDown()
      {
         InitializeComponent();

         ForeColor = Color.Blue;
         m_Binding = new CValueBinding();
      }
      #endregion

      #region Overrides
      protected override void OnTextBoxTextChanged(object source, EventArgs e)
      {
         // m_Binding is assigned only after InitializeComponent in the constructor, so text
         // changes raised before then are ignored.
         if (m_Binding != null)
         {
            if (DecimalPlaces == 0 && Text.Contains("."))
            {
               int idx = Text.IndexOf(".");
               // With no decimal places, drops everything from the first point: "12.5"
               // becomes "12". Assigning Text runs this override again, which then finds no point.
               Text = Text.Remove(idx, Text.Length - idx);
            }

            decimal v;
            // Unparsable or out-of-range text is only coloured red; Value keeps its previous
            // number.
            if (!(decimal.TryParse(Text, out v) && (v >= Minimum)
               && (v <= Maximum)))
            {
               ForeColor = Color.Red;
               return;
            }

            Value = v;
            ForeColor = Color.Blue;
         }
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
          this.SuspendLayout();
          // 
          // ExUpDown
          // 
          this.ForeColor = System.Drawing.Color.Blue;
          ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
          this.ResumeLayout(false);

      }
      #endregion

      #region Binding
      public CSetpoint BindingSetpoint(CSetpoint setpoint)
      {
         m_Binding.BindingSetpoint(setpoint);

         // Example: Min 0, Max 1000, Increment 5 and Scale 10 give a range of 0 to 100 in steps of
         // 0.5. Minimum and Maximum are set before Value because NumericUpDown throws for a Value
         // outside its range.
         m_bNoEvent = true; Minimum = (decimal)m_Binding.Min / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Maximum = (decimal)m_Binding.Max / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Increment = (decimal)m_Binding.Increment / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Value = (decimal)m_Binding.Value / (decimal)m_Binding.Scale;
         m_bNoEvent = false;

         return (setpoint);
      }
      public CSetpoint GetAssociatedSetpoint() { return (m_Binding.Setpoints[0]); }

      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         try
         {
            // Later checks only ever set Handled, so past 10 characters every key except backspace
            // is blocked.
            if (Text.Length > 10 && e.KeyChar != (char)8) { e.Handled = true; }

            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
               || (e.KeyChar == '.') || (e.KeyChar == '-')))
            {
               e.Handled = true;
            }
            else if ((e.KeyChar == '.') && (DecimalPlaces == 0))
            {
               e.Handled = true;
            }
            else if ((e.KeyChar == '-') && (Minimum >= 0))
            {
               e.Handled = true;
            }
         }
         catch
         {
            e.Handled = true;
         }

         // The base call raises KeyPress for subscribers with Handled already decided.
         base.OnKeyPress(e);
      }

      protected override void OnValidating(CancelEventArgs e)
      {
         try
         {
            decimal v;
            if (!(decimal.TryParse(Text, out v) && (v >= Minimum)
               && (v <= Maximum)))
            {
               CMessages.ShowErrorMessage("  Error: Invalid input            ");
               e.Cancel = true;
               return;
            }

            Value = v;
            // The cast truncates, so 2.57 with Scale 10 is stored as 25. The binding is written
            // only when the number differs.
            if ((int)(Value * m_Binding.Scale) != m_Binding.Value)
               m_Binding.Value = (int)(Value * m_Binding.Scale);
         }
         catch { e.Cancel = true; }

         base.OnValidating(e);
      }

      public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
      {
         CSetpoint[] res = m_Binding.BindingSetpoint(setpoint1, setpoint2);

         m_bNoEvent = true; Minimum = (decimal)m_Binding.Min / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Maximum = (decimal)m_Binding.Max / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Increment = (decimal)m_Binding.Increment / (decimal)m_Binding.Scale;
         m_bNoEvent = true; Value = (decimal)m_Binding.Value / (decimal)m_Binding.Scale;
         m_bNoEvent = false;

         return (res);
      }
      #endregion

      #region Events
      protected void ExUpDown_ValueChanged(object sender, EventArgs e)
      {
         if (Value < Minimum || Value > Maximum)
         {
            // An out-of-range Value is replaced by the binding's current value rather than
            // clamped.
            Value = (decimal)m_Binding.Value / (decimal)m_Binding.Scale;
            return;
         }
         
         m_Binding.Value = (int)(Value * m_Binding.Scale);
      }
      #endregion

      #region Next
      [DefaultValue(null)]
      public ExUpDown Next { get { return (m_Next); } set { m_Next = value; } }
      #endregion

      #region Fields
      protected string m_LastText;
      protected CValueBinding m_Binding;
      protected ExUpDown m_Next;
      protected bool m_bNoEvent = true;
      #endregion
   }
}
