using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Setpoint;
using Description;
using Utility;

namespace BasicControls
{
	public partial class EditControlV : UserControl
	{
		/// <summary>
		/// Raised with the text box as sender whenever the display is refreshed, including from the
		/// property setters and from binding.
		/// </summary>
		public event Event_ControlChanged ControlChanged;

		public EditControlV()
		{
			InitializeComponent();
			m_Binding = new CValueBinding();
			m_Unit = "";
			m_MinimumUnitWidth = 48;
			m_bSkipEvent = false;
		}

		/// <summary>
		/// Handles the EditControlV "Value" property
		/// </summary>
		[DefaultValue(0)]
		public int Value
		{
			get { return m_Binding.Value; }
			set
			{
				m_Binding.Value = value;
				SetValue(value);
			}
		}
		/// <summary>
		/// Handles the EditControlV "Next" property
		/// </summary>
		[DefaultValue(null)]
		public EditControlV Next
		{
			get { return m_Next; }
			set { this.m_Next = value; }
		}
		/// <summary>
		/// Set new value to TextBox(m_Edit) and ScrollBar(m_Scroll)
		/// </summary>
		/// <param name="value">New value to display</param>
		private void SetValue(int value)
		{
			m_Edit.Text = m_Binding.GetFormattedValue(value);
			m_Edit.ForeColor = IsValid ? Color.Blue : Color.Red;
			// ScrollBar.Value throws outside Minimum..Maximum, so the thumb is clamped to Min..Max
			// even when the bound value is invalid.
			m_Scroll.Value = value < Min ? Min : value > Max ? Max : value;
			if (ControlChanged != null)
			    ControlChanged(m_Edit);
		}
		private void SetScroll()
		{
			this.m_textMin.Text = m_Binding.GetFormattedValue(m_Binding.Min);
			this.m_textMax.Text = m_Binding.GetFormattedValue(m_Binding.Max);
			// A user can drag a scroll bar only up to Maximum - LargeChange + 1, so Maximum is
			// padded. With Max 100 and Increment 1, Maximum is 109, LargeChange is 10, and the top
			// reachable value is 100.
			this.m_Scroll.Maximum = Max + 10 * Increment - 1;
			this.m_Scroll.Minimum = Min;
			this.m_Scroll.SmallChange = Increment;
			this.m_Scroll.LargeChange = Increment * 10;
		}
		/// <summary>
		/// Justifies the value is valid or not.
		/// (Value should be Min or bigger and Max or smaller)
		/// </summary>
		public bool IsValid
		{
			get { return m_Binding.IsValid; }
		}
		public void SetSettings(int min, int max, int scaled, int increment)
		{
			this.m_Binding.Min = min;
			this.m_Binding.Max = max;
			this.m_Binding.Scale = scaled;
			this.m_Binding.Increment = increment;
			SetScroll();
			SetValue(Value);
		}
		/// <summary>
		/// Handles the EditControlV "Min" property
		/// </summary>
		[DefaultValue(0)]
		public int Min
		{
			get { return m_Binding.Min; }
			set
			{
				m_Binding.Min = value;
				SetScroll();
				SetValue(Value);
			}
		}
		/// <summary>
		/// Handles the EditControlV "Max" property
		/// </summary>
		[DefaultValue(65535)]
		public int Max
		{
			get { return m_Binding.Max; }
			set
			{
				m_Binding.Max = value;
				SetScroll();
				SetValue(Value);
			}
		}
		/// <summary>
		/// Handles the EditControlV "Scaled" property
		/// </summary>
		[DefaultValue(1)]
		public int Scaled
		{
			get { return m_Binding.Scale; }
			set
			{
				m_Binding.Scale = value;
				SetScroll();
				SetValue(Value);
			}
		}
		/// <summary>
		/// Handles the EditControlV "Increment" property
		/// </summary>
		[DefaultValue(1)]
		public int Increment
		{
			get { return m_Binding.Increment; }
			set
			{
				m_Binding.Increment = value;
				SetScroll();
				SetValue(Value);
			}
		}
		/// <summary>
		/// Handles the EditControlV "Caption" property
		/// </summary>
		public string Caption
		{
			get { return m_Caption.Text; }
			set { m_Caption.Text = value; }
		}
		/// <summary>
		/// Handles the EditControlV "Unit" property
		/// </summary>
		[DefaultValue("")]
		public string Unit
		{
			get { return m_Unit; }
			set
			{
				m_Unit = value;
				m_textUnit.Text = m_Unit;
			}
		}
		/// <summary>
		/// Lower limit on the width of the right-hand column that holds the max label and the unit;
		/// used only by the resize layout.
		/// </summary>
		[DefaultValue(48)]
		public int MinimumUnitWidth
		{
			get { return m_MinimumUnitWidth; }
			set { m_MinimumUnitWidth = value; }
		}
		/// <summary>
		/// Binds setpoint to this control
		/// </summary>
		/// <param name="setpoint">Setpoint to bind</param>
		/// <returns>The binded setpoint</returns>
		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			CSetpoint[] setpoints = m_Binding.BindingSetpoint(setpoint);
			SetScroll();
			// One-shot flag. The next TextChanged or ValueChanged handler to fire consumes it and
			// returns without writing back to the binding.
			m_bSkipEvent = true;
			m_Scroll.Value = Value < Min ? Min : Value > Max ? Max : Value;
			m_Edit.Text = m_Binding.GetFormattedValue(Value);
			m_Edit.ForeColor = IsValid ? Color.Blue : Color.Red;
			if (ControlChanged != null)
			    ControlChanged(m_Edit);

			// Only this single-setpoint overload raises ControlChanged.
			return setpoints[0];
		}
		public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
		{
			CSetpoint[] setpoints = m_Binding.BindingSetpoint(setpoint1, setpoint2);
			SetScroll();
			m_bSkipEvent = true;
			m_Scroll.Value = Value < Min ? Min : Value > Max ? Max : Value;
			m_Edit.Text = m_Binding.GetFormattedValue(Value);
			m_Edit.ForeColor = IsValid ? Color.Blue : Color.Red;
			return setpoints;
		}
		public CSetpoint GetAssociatedSetpoint()
		{
			return m_Binding.Setpoints[0];
		}

		public CDescriptor BindingDescriptor(CDescriptor descriptor)
		{
			m_Binding.Descriptor = descriptor;
			SetScroll();
			SetValue(Value);
			return descriptor;
		}
		private void EditControl_Load(object sender, EventArgs e)
		{
			SetScroll();
		}
		/// <summary>
		/// Lays the children out from right to left. A width of 200 with the 48 minimum puts max
		/// and unit at x 156, the scroll bar and edit box at 68, and the min label and caption just
		/// left of that.
		/// </summary>
		private void EditControl_Resize(object sender, EventArgs e)
		{
			int anchor = this.Size.Width;
			Point point = this.m_textMax.Location;
			anchor -= (m_textMax.Width > m_MinimumUnitWidth ? m_textMax.Width : m_textUnit.Width > m_MinimumUnitWidth ? m_textUnit.Width : m_MinimumUnitWidth) - 4;
			point.X = anchor;
			this.m_textMax.Location = point;
			point = this.m_textUnit.Location;
			point.X = anchor;
			this.m_textUnit.Location = point;

			anchor -= this.m_Scroll.Size.Width + 4;
			point = this.m_Scroll.Location;
			point.X = anchor;
			this.m_Scroll.Location = point;
			point = this.m_Edit.Location;
			point.X = anchor;
			this.m_Edit.Location = point;
			point = this.m_textMin.Location;
			point.X = anchor - m_textMin.Size.Width - 4;
			this.m_textMin.Location = point;
			point = this.m_Caption.Location;
			point.X = anchor - m_Caption.Size.Width - 4;
			this.m_Caption.Location = point;
		}
		private void m_Edit_TextChanged(object sender, EventArgs e)
		{
			if (m_bSkipEvent)
			{
				m_bSkipEvent = false;
				return;
			}
			// Raised before the scroll bar is touched, so its ValueChanged handler returns early
			// instead of reformatting the text being typed.
			m_bSkipEvent = true;
			try
			{
				if (m_Edit.Text.Length == 0)
					return;

				// The text is in display units and the binding is scaled. "12.5" with Scaled 10
				// gives 125, and the cast truncates, so "1.27" gives 12. Partial input such as "-"
				// or "." throws, and the catch swallows it.
				Int32 value = (Int32)(Convert.ToDecimal(m_Edit.Text) * Scaled);
				m_Binding.Value = value;
				m_Edit.ForeColor = m_Binding.IsValid ? Color.Blue : Color.Red;
				m_Scroll.Value = m_Binding.IsValid ? value : (value < Min ? Min : Max);
			}
			catch { }
			finally
			{
				m_bSkipEvent = false;
			}
		}
		private void m_Edit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits, control keys, '.', '-' and '+' get through. Pasted text is not filtered
			// here and relies on the parse in TextChanged.
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != '+')
				e.Handled = true;
		}
		/// <summary>
		/// Validates the current input value to be converted to the most propriate value.
		/// (i.e. If current input value is smaller than Min property, The value would be changed as bigger or equal to Min.)
		/// </summary>
		public void ValidateValue()
		{
			// Clamps to Min..Max, then redisplays even when nothing changed, so the text takes its
			// formatted form.
			if (Value < Min)
				Value = Min;

			if (Value > Max)
				Value = Max;

			SetValue(m_Binding.Value);
		}
		private void EditControl_Leave(object sender, EventArgs e)
		{
			ValidateValue();
		}
		private void m_Scroll_ValueChanged(object sender, EventArgs e)
		{
			if (m_bSkipEvent)
			{
				m_bSkipEvent = false;
				return;
			}
			// Set before SetValue so the TextChanged raised by writing the edit text is ignored.
			m_bSkipEvent = true;
			m_Binding.Value = m_Scroll.Value;
			SetValue(m_Binding.Value);
		}

		protected CValueBinding m_Binding;
		
		protected String m_Unit;
		protected Int32 m_MinimumUnitWidth;
		protected bool m_bSkipEvent;

		protected EditControlV m_Next;
	}
}
