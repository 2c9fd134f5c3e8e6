using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Setpoint;

namespace BasicControls
{
	public partial class IPAddress : UserControl
	{
		public IPAddress()
		{
			InitializeComponent();
			m_bCreated = true;
		}

		/// <summary>
		/// The boxes are borderless, so the control's own back color gives the white or greyed
		/// field.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			this.BackColor = this.Enabled ? Color.White : SystemColors.Control;
		}
		/// <summary>
		/// Handles the IPAddress "Address" property
		/// </summary>
		[DefaultValue(typeof(UInt32), "0")]
		public UInt32 Address
		{
			get
			{
				try
				{
					// Packs the boxes big-endian, with the first box in the top byte: 10, 0, 0, 1
					// gives 0x0A000001. An empty or non-numeric box makes the whole result 0.
					return (Convert.ToUInt32(edit_IPAddress1.Text) & 0xFF) << 24
						|	(Convert.ToUInt32(edit_IPAddress2.Text) & 0xFF) << 16
						|	(Convert.ToUInt32(edit_IPAddress3.Text) & 0xFF) << 8
						|	(Convert.ToUInt32(edit_IPAddress4.Text) & 0xFF);
				}
				catch { return 0; }
			}
			// Each write raises TextChanged, which also updates any bound setpoints.
			set
			{
				edit_IPAddress1.Text = ((value >> 24) & 0xFF).ToString();
				edit_IPAddress2.Text = ((value >> 16) & 0xFF).ToString();
				edit_IPAddress3.Text = ((value >> 8) & 0xFF).ToString();
				edit_IPAddress4.Text = ((value >> 0) & 0xFF).ToString();
			}
		}
		/// <summary>
		/// Sets each edit box with given integer.
		/// </summary>
		/// <param name="ip1">[*].X.X.X</param>
		/// <param name="ip2">X.[*].X.X</param>
		/// <param name="ip3">X.X.[*].X</param>
		/// <param name="ip4">X.X.X.[*]</param>
		public void SetAddress(Int32 ip1, Int32 ip2, Int32 ip3, Int32 ip4)
		{
			// Each part is masked to its low byte, so 256 shows as 0.
			edit_IPAddress1.Text = (ip1 & 0xFF).ToString();
			edit_IPAddress2.Text = (ip2 & 0xFF).ToString();
			edit_IPAddress3.Text = (ip3 & 0xFF).ToString();
			edit_IPAddress4.Text = (ip4 & 0xFF).ToString();
		}
		/// <summary>
		/// Bind setpoints to this IPAdress
		/// </summary>
		/// <param name="ip12">The first two octets of IP Address</param>
		/// <param name="ip34">The last two octets of IP Address</param>
		/// <returns>The first setpoint of this IP Address</returns>
		public CSetpoint BindingSetpoint(CSetpoint ip12, CSetpoint ip34)
		{
			// ip12 holds octets one and two, and ip34 holds octets three and four: 0x0A00 and
			// 0x0001 give 10.0.0.1. Address is set while the fields are cleared, so the TextChanged
			// events it raises write into neither the old setpoints nor the new ip12 and ip34.
			m_IP12 = null;
			m_IP34 = null;
			Address = (UInt32)((ip12.Value << 16) + ip34.Value);
			m_IP12 = ip12;
			m_IP34 = ip34;
			return ip12;
		}

		/// <summary>
		/// Bind setpoints to this control
		/// </summary>
		/// <param name="ip12">The first two octets of IP Address</param>
		/// <param name="ip34">The last two octets of IP Address</param>
		/// <returns>The next setpoint to bind</returns>
		public CSetpoint BindingSetpointReturnNext(CSetpoint ip12, CSetpoint ip34)
		{
			m_IP12 = null;
			m_IP34 = null;
			Address = (UInt32)((ip12.Value << 16) + ip34.Value);
			m_IP12 = ip12;
			m_IP34 = ip34;
			return ip34.Next;
		}
		/// <summary>
		/// Only handles number(0~9), Return('\r'; '\n') key and Control key(Ctrl+C, Backspace, TAB etc...) as input.
		/// Other keys are ignored.
		/// </summary>
		private void EditIPAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus on to the next box.
			if (e.KeyChar == '\r')
				SendKeys.Send("{TAB}");

			// Input value is only available as number from 0~9
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
				return;
			}
			// Holds the text from before this key lands; TextChanged restores it if the result is
			// out of range.
			m_PreviousText = ((TextBox)sender).Text;
		}
		/// <summary>
		/// Returns the String typed "1st.2nd.3rd.4th"
		/// </summary>
		/// <returns></returns>
		public String ToStringIPAddress()
		{
			return edit_IPAddress1.Text + "." + edit_IPAddress2.Text + "." + edit_IPAddress3.Text + "." + edit_IPAddress4.Text;
		}
		/// <summary>
		/// Returns the String typed "1st[splitter]2nd[splitter]3rd[splitter]4th"
		/// </summary>
		/// <param name="splitter">The character to separate each value.</param>
		/// <returns></returns>
		public String ToStringIPAddress(String splitter)
		{
			return edit_IPAddress1.Text + splitter + edit_IPAddress2.Text + splitter + edit_IPAddress3.Text + splitter + edit_IPAddress4.Text;
		}
		/// <summary>
		/// Is called when the each IPAddress edit's text change(When key is pressed)
		/// Checks the contents. 
		/// If content is not proper(i.e. Not 0~255) then set back to previous text.
		/// </summary>
		private void edit_IPAddress_TextChanged(object sender, EventArgs e)
		{
			try
			{
				TextBox editbox = (TextBox)sender;
				if (editbox.Text.Length == 0)
					return;
				// MaxLength 3 keeps the input within Int16. An empty box is left alone here and
				// becomes "0" on Leave.
				Int32 value = Convert.ToInt16(editbox.Text);
				if (value > 255 || value < 0)
					editbox.Text = m_PreviousText;
				else if (m_IP12 != null && m_IP34 != null)
				{
					// Box one writes the high byte of m_IP12: 10 into 0x0005 gives 0x0A05.
					if (editbox == edit_IPAddress1) m_IP12.Value = ((m_IP12.Value & 0x00FF) | (value << 8));
					else if (editbox == edit_IPAddress2) m_IP12.Value = ((m_IP12.Value & 0xFF00) | (value));
					else if (editbox == edit_IPAddress3) m_IP34.Value = ((m_IP34.Value & 0x00FF) | (value << 8));
					else if (editbox == edit_IPAddress4) m_IP34.Value = ((m_IP34.Value & 0xFF00) | (value));
				}
			}
			catch { }
		}
		/// <summary>
		/// Is called when each IPAddress edit's focus is off.
		/// If the text is empty, then set as '0'.
		/// </summary>
		private void edit_IPAddress_Leave(object sender, EventArgs e)
		{
			TextBox editbox = (TextBox)sender;
			if (editbox.Text.Length == 0)
				editbox.Text = "0";
		}
		private void IPAddress_SizeChanged(object sender, EventArgs e)
		{
			// Ignores size changes raised inside InitializeComponent, before the constructor
			// finishes.
			if (!m_bCreated)
				return;

			this.SuspendLayout();
			Point point = edit_IPAddress1.Location;
			// Splits the width into four equal steps. A width of 141 gives a step of 34 and boxes
			// 31 wide, with dots at 30, 64 and 98 and boxes two to four at 36, 70 and 104.
			Int32 step = (this.Size.Width - 2) / 4;
			edit_IPAddress1.SetBounds(point.X, point.Y, step - 3, 13);
			point.X = step - 4;
			label1.Location = point;
			point.X += 6;
			edit_IPAddress2.SetBounds(point.X, point.Y, step - 3, 13);
			point.X = step * 2 - 4;
			label2.Location = point;
			point.X += 6;
			edit_IPAddress3.SetBounds(point.X, point.Y, step - 3, 13);
			point.X = step * 3 - 4;
			label3.Location = point;
			point.X += 6;
			edit_IPAddress4.SetBounds(point.X, point.Y, step - 3, 13);
			this.ResumeLayout(false);
		}

		protected string m_PreviousText;
		protected CSetpoint m_IP12;
		protected CSetpoint m_IP34;
		protected bool m_bCreated;
	}
}
