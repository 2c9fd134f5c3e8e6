/*
 * A numeric TextBox whose value lives in a CValueBinding as a scaled integer: typed text is parsed
 * as a decimal, multiplied by Scaled and truncated. KeyPress rejects keystrokes that would form
 * bad text. TextChanged pushes each edit into the binding and colours the text red when it is out
 * of range. Validating refuses to let focus leave while the value is invalid. m_bSkipEvent marks
 * text written by code, so the next TextChanged ignores it once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Setpoint;
using Utility;

namespace BasicControls
{
	/// <summary>
	/// Summary description for EditBox.
	/// </summary>
	public class EditBox : System.Windows.Forms.TextBox
	{
		protected CValueBinding				m_Binding;
		protected bool						m_bValidValue;
		protected bool						m_bSkipEvent;
		/// <summary>
		/// Static, so the setting applies to every EditBox; when false, Validating accepts invalid
		/// input and just reformats it.
		/// </summary>
		public static bool					InvalidValueWarning=true;
		protected EditBox					m_Next;

		private System.ComponentModel.IContainer components;

		public event Event_ControlChanged ControlChanged;

		public EditBox()
		{
			InitializeComponent();
			m_Binding = new CValueBinding();
			m_bSkipEvent = false;
			m_bValidValue = true;
		}

		[DefaultValue(null)]
		public EditBox Next
		{
			get { return m_Next; }
			set { m_Next = value; }
		}

		public override string Text
		{
			get	{ return base.Text; }
			set
			{
				try
				{
					// With Scale 100, "2.5" stores 250. A parse failure falls into the catch and
					// leaves both the binding and the shown text unchanged.
					m_Binding.Value = (int)(Decimal.Parse(value)*m_Binding.Scale);
					base.Text = value;
				}
				catch{}
			}
		}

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

		private void SetValue(int value)
		{
			m_Binding.Value = value;
			// Raised before Text is written so that _TextChanged skips the programmatic change.
			// The flag is cleared again at 234 in case the text did not actually change and no
			// TextChanged fired.
			m_bSkipEvent = true;
			Text = m_Binding.GetFormattedValue(this.Value);
			this.ForeColor = IsValid ? Color.Blue : Color.Red;
			if (ControlChanged!=null)
			{
				ControlChanged(this);
			}
			m_bSkipEvent = false;
			m_bValidValue = true;
		}

		public bool IsValid
		{
			get { return m_Binding.IsValid; }
		}
	
		public void SetSettings(int min, int max, int scaled, int increment)
		{
			m_Binding.Min = min;
			m_Binding.Max = max;
			m_Binding.Scale = scaled;
			m_Binding.Increment = increment;
			SetValue(this.Value);
		}

		[DefaultValue(0)]
		public int Min
		{
			get { return m_Binding.Min; }
			set
			{ 
				m_Binding.Min = value;
				this.ForeColor = IsValid ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
				// Keeps Min <= Max: setting Min to 50 while Max is 20 raises Max to 50.
				if (Max < value) Max = value;
			}
		}
		
		[DefaultValue(65535)]
		public int Max
		{
			get { return m_Binding.Max; }
			set 
			{ 
				m_Binding.Max = value;
				this.ForeColor = IsValid ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
				if (Min > value) Min = value;
			}
		}
		
		[DefaultValue(1)]
		public int Scaled 
		{ 
			get { return m_Binding.Scale; }
			set 
			{ 
				m_Binding.Scale = value;
				SetValue(this.Value);
			}
		}

		[DefaultValue(1)]
		public int Increment
		{
			get { return m_Binding.Increment; }
			set 
			{ 
				m_Binding.Increment = value;
				// Integer division truncates toward zero, so the value snaps to a multiple of the
				// increment: 47 with increment 5 becomes 45, and -47 becomes -45.
				this.SetValue((m_Binding.Value/value)*value);
			}
		}
		
		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			CSetpoint[] boundSetpoints = m_Binding.BindingSetpoint(setpoint);
			m_bSkipEvent = true;
			Text = m_Binding.GetFormattedValue(this.Value);
			this.ForeColor = IsValid ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
			if (ControlChanged!=null)
			{
				ControlChanged(this);
			}
			m_bSkipEvent = false;
			m_bValidValue = true;
			// Returns only the first setpoint the binding reports.
			return boundSetpoints[0];
		}

		public CSetpoint GetAssociatedSetpoint()
		{
			return m_Binding.Setpoints[0];
		}

		public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
		{
			CSetpoint[] outputSetpoints = m_Binding.BindingSetpoint(setpoint1, setpoint2);
			m_bSkipEvent = true;
			// Unlike the single-setpoint overload, this one refreshes the text and colour without
			// raising ControlChanged.
			Text = m_Binding.GetFormattedValue(this.Value);
			this.ForeColor = IsValid ? System.Drawing.Color.Blue : System.Drawing.Color.Red;
			m_bSkipEvent = false;
			m_bValidValue = true;
			return outputSetpoints;
		}

		protected void _TextChanged(object sender, EventArgs e)
		{
			if (m_bSkipEvent) 
			{ 
				m_bSkipEvent = false; 
				return;
			}
			try
			{
				if (Text.Length==0)
				{
					// Empty text marks the box invalid without touching the binding, so Validating
					// rejects it.
					m_bValidValue=false;
					m_bSkipEvent = false; 
					return;
				}
				// "1.25" with Scaled 100 gives 125. The range test below uses this untruncated
				// decimal against Min and Max.
				decimal value = 
					Convert.ToDecimal(Text)*this.Scaled;
				m_Binding.Value = (int)value;
				m_bSkipEvent = true;
				this.ForeColor = 
					(value <Min || value>Max) ? 
						System.Drawing.Color.Red : 
						System.Drawing.Color.Blue;
				if (ControlChanged!=null)
				{
					ControlChanged(this);
				}

				m_bSkipEvent = false;
				m_bValidValue = true;
			}
			catch 
			{
				// Text that does not parse, such as a lone "-", lands here and is marked invalid.
				m_bValidValue = false;
				this.ForeColor = System.Drawing.Color.Red;
			}
		}

		protected void this_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.Handled) 
				{ 
					return;
				}
				if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-') 
				{
					e.Handled = true;
					return;
				}
				// With Scaled 1 the value has no fractional part, so '.' is refused.
				if (e.KeyChar=='.' && Scaled==1)
				{
					e.Handled = true;
					return;
				}
				// A minus sign is accepted only when Min is negative and the box is empty or its
				// whole text is selected.
				if (e.KeyChar == '-' )
				{
					if (Min>=0) 
					{
						e.Handled = true;
					}
					else if (Text.Length !=0 && SelectionLength != Text.Length )
					{
						e.Handled = true;					
					}
					return;
				}
				if (!Char.IsControl(e.KeyChar))
				{
					// The first character in an empty box skips the decimal-place and range
					// checks.
					if (Text.Length==0) return;
					string LongText;
					if (this.SelectionLength > 0)
					{
						LongText = Text.Remove(this.SelectionStart, this.SelectionLength);
						LongText = LongText.Insert(this.SelectionStart, e.KeyChar.ToString());
					}
					else LongText = Text.Insert(this.SelectionStart, e.KeyChar.ToString());

					if (Scaled>1)
					{
						int dotPosition=LongText.IndexOf(".");
						if (dotPosition>=0)
						{
							// Allowed decimals are log10(Scaled): Scaled 100 permits two, so
							// typing a third digit after the point in "1.23" is refused.
							int decimalPlaces=(int)Math.Log10(Scaled);
							if (LongText.Length-dotPosition-1>decimalPlaces)
							{
								e.Handled=true;
								return;
							}
						}
					}
					decimal longValue=Convert.ToDecimal(LongText)*this.Scaled;
					// Upper bound is enforced only when Max > 0, lower only when Min < 0. With Max
					// 1000 and Scaled 10, typing "9" after "99" gives 9990 and is refused.
					if ((Max > 0 && longValue > Max) || (longValue < Min && Min<0)) 
					{
						e.Handled = true;
					}
				}
			}
			catch 
			{
				// Partial text that cannot be parsed, such as "-.", causes the key to be refused
				// here.
				e.Handled = true;
			}
		}

		public void ValidateValue()
		{
			if (Value < Min) 
			{
				// Clamping goes through the Value setter, so the text and colour refresh too.
				Value = Min;
			}
			else if (Value > Max)
			{
				Value = Max;
			}
		}

		protected void _Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{		
			
			System.Windows.Forms.Application.DoEvents();
			
			// Either a failed parse or the binding's own validity check counts as invalid.
			// Cancelling keeps the focus in the box.
			if (!m_bValidValue || !m_Binding.IsValid) 
			{
				if (EditBox.InvalidValueWarning)
				{
					CMessages.ShowErrorMessage("  Error: Invalid input              ");
					e.Cancel=true;
					return;
				}
			}
			// On success the text is rewritten in the binding's format.
			SetValue(m_Binding.Value);
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.this_KeyPress);
			this.Validating += new System.ComponentModel.CancelEventHandler(this._Validating);
			this.TextChanged += new System.EventHandler(this._TextChanged);
			this.ResumeLayout(false);
		}
	}
}
