//=============================================================================
//
//	File Name	: 'CMessages.cs'
//	
//	Class for 'Message' object implementation
//
//	Date		: 2006/5/26
//=============================================================================

using System;
using System.Drawing;
using System.Windows.Forms;

using Setpoint;
using Description;
using DeviceDataSet;

namespace Utility
{
	/// <summary>
	/// Static wrappers that give MessageBox a fixed caption, buttons and icon for each kind of
	/// message.
	/// </summary>
	public class CMessages
	{
		public static void ShowErrorMessage(string text)
		{
			MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowInformationMessage(string text, string title)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult ShowQuestionYesNo(string text, string title)
		{
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Returns the Yes/No choice, so callers must check it for DialogResult.Yes.
		/// </summary>
		public static DialogResult ShowWarningMessage(string text)
		{
			return MessageBox.Show(text, "Warning",
								   MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Reads the error text from the shared data set, so it is only meaningful right after a
		/// failed transfer.
		/// </summary>
		public static void ShowLoadSetpointsErrorMessage()
		{
			MessageBox.Show("Failed to load data from the device.    \n" +
							"Error: " + CDataSet.DataSet.DataFlow.LastErrorMessage,
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowSaveSetpointsErrorMessage()
		{
			MessageBox.Show("Failed to send data to the device.    \n" +
							"Error: " + CDataSet.DataSet.DataFlow.LastErrorMessage,
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}


	/// <summary>
	/// Toggles one bit of a bound setpoint on each click of any control and swaps the control's
	/// text between the on and off strings.
	/// </summary>
	public class CControlAssociation
	{
		private CBitBinding m_Binding;
		private Control m_Control;
		private int m_BitField;
		private bool m_Value;
		private string m_strOff;
		private string m_strOn;

		public CControlAssociation(Control control, string off, string on)
		{
			m_strOff = off;
			m_strOn = on;
			m_Binding = new CBitBinding(1);
			m_Control = control;
			m_Control.Click += new EventHandler(control_CheckedChanged);
			// The control's Tag gives the bit index: a null Tag means bit 0, a non-numeric string
			// throws FormatException, and a non-string Tag throws on the cast.
			m_BitField = control.Tag == null ? 0 : Convert.ToInt32((string)control.Tag as string);
			// No setpoint is bound yet, so this reads the zeroed cache as false and shows the off
			// text.
			Value = m_Binding[m_BitField];
		}

		public int BitField
		{	
			set	{ m_BitField = value; }
			get	{ return m_BitField; }
		}

		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			m_Binding.BindingSetpoint(setpoint);
			return setpoint;
		}

		public CSetpoint GetAssociatedSetpoint()
		{
			return m_Binding.Setpoints[0];
		}

		/// <summary>
		/// Writes the bit into the binding, and so into the setpoint once one is bound; a null
		/// string leaves the text unchanged.
		/// </summary>
		public bool Value
		{	set
			{
				m_Value = value;
				m_Binding[m_BitField] = m_Value;
				if (m_Value == true)
				{
					if (m_strOn != null)
						m_Control.Text = m_strOn;
				} 
				else 
				{
					if (m_strOff != null)
						m_Control.Text = m_strOff;
				}
			}
			get	{ return m_Value; }
		}

		private void control_CheckedChanged(object sender, EventArgs e)
		{
			Value = !Value;
		}
	}


	/// <summary>
	/// Mirrors a CheckBox into one bit of a bound setpoint: binding reads the bit into Checked, and
	/// each click writes Checked back.
	/// </summary>
	public class CCheckAssociation
	{
		private CBitBinding m_Binding;
		private int m_BitField;
		private CheckBox m_Control;

		public CCheckAssociation(CheckBox control)
		{
			m_Binding = new CBitBinding(1);
			control.Click += new EventHandler(control_CheckedChanged);
			m_BitField = control.Tag == null ? 0 : Convert.ToInt32((string)control.Tag as string);
			m_Control = control;
		}

		public int BitField
		{	
			set	{ m_BitField = value; }
			get	{ return m_BitField; }
		}

		public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			m_Binding.BindingSetpoint(setpoint);
			m_Control.Checked = this.Value;
			return setpoint;
		}

		public bool Value
		{	get	{ return m_Binding[m_BitField]; }
		}

		/// <summary>
		/// CheckBox toggles Checked before raising Click, so this writes the new state.
		/// </summary>
		private void control_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox control = (CheckBox)sender;
			m_Binding[m_BitField] = control.Checked;
		}
	}


	/// <summary>
	/// Records each direct child's original size and position and rescales them uniformly when
	/// asked; children that hold controls get a nested CAutoSize of their own.
	/// </summary>
	public class CAutoSize
	{
		[System.Runtime.InteropServices.DllImport("user32",
			 CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SendMessage(
			IntPtr hWnd, int msg, int wParam, int lParam);

		private const int WM_SETREDRAW = 0x000B;
		private const int WM_USER = 0x400;

		private Control m_Container;
		private Size[] m_ControlSize;
		private Size m_ContainerSize;
		private Point[] m_Position;
		private float m_FontSize;
		private System.Collections.ArrayList m_ControlGroup;
		private FontFamily m_FontFamily;
		private Font m_Font;
		private float m_Scale;

		/// <summary>
		/// WM_SETREDRAW with wParam 0 suspends painting of the control and 1 resumes it.
		/// </summary>
		public static void EnableRedraw(Control control, bool enable)
		{
			// user32 exists only on Windows; elsewhere the redraw just stays on.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				SendMessage(control.Handle, WM_SETREDRAW,
								 (enable == true) ? 1 : 0, 0);
		}

		public CAutoSize(Control container)
		{
			m_Container = container;
			m_ContainerSize = container.ClientSize;
			m_FontSize = container.Font.Size;
			m_FontFamily = container.Font.FontFamily;
			m_ControlGroup = new System.Collections.ArrayList();
			m_Scale = 1;

			// The saved arrays are indexed by child position, so adding, removing or reordering
			// children afterwards misaligns them with Controls.
			int cnt = container.Controls.Count;
			
			m_ControlSize = new Size[cnt];
			m_Position = new Point[cnt];
			m_Font = null;

			for (int i = 0; i < cnt; i++)
			{						
				Control control = m_Container.Controls[i];
				m_ControlSize[i] = control.Size;
				m_Position[i] = control.Location;

				if (control.Controls.Count > 0)
					m_ControlGroup.Add(new CAutoSize(control));
			}
		}

		public float Scale
		{	
			get	{ return m_Scale;	}
		}

		/// <summary>
		/// The container's own children are resized first, so each nested group reads its new
		/// ClientSize when it computes its scale.
		/// </summary>
		public void ChangeSize()
		{
			Controls_SizeChanged(null, null);
			for (int i = 0; i < m_ControlGroup.Count; i++)
				((CAutoSize)m_ControlGroup[i]).Controls_SizeChanged(null, null);
		}

		private void Controls_SizeChanged(object sender, EventArgs e)
		{
			m_Container.SuspendLayout();

			Size size = m_Container.ClientSize;
			float scaleX = (float)size.Width / (float)m_ContainerSize.Width;
			float scaleY = (float)size.Height / (float)m_ContainerSize.Height;
			// The smaller ratio is used to keep the aspect, e.g. 400x300 grown to 600x300 gives
			// 1.5 and 1, so 1 is used.
			m_Scale = scaleX > scaleY ? scaleY : scaleX;

			int cnt = m_Container.Controls.Count;

			// The font size is clamped to at least 1 point, e.g. 8.25 * 0.1 = 0.825 becomes 1.
			m_Font = new Font(m_FontFamily, (m_FontSize * m_Scale) < 1 ? 1 : (m_FontSize * m_Scale));
			for (int i = 0; i < cnt; i++)
			{				
				Control control = m_Container.Controls[i];
				control.Font = m_Font;

				// Bounds are computed from the geometry saved at construction, not the current
				// one, so rounding does not build up over repeated resizes.
				control.SetBounds((int)(m_Position[i].X * m_Scale),
								  (int)(m_Position[i].Y * m_Scale),
								  (int)(m_ControlSize[i].Width * m_Scale),
								  (int)(m_ControlSize[i].Height * m_Scale));
			}

			m_Container.ResumeLayout();
		}
	}


	/// <summary>
	/// Holds one integer spread over one or two 16-bit setpoints (low word in slot 0, high word in
	/// slot 1) and takes its limits, scale and increment from slot 0.
	/// </summary>
	public class CValueBinding
	{
		private CDescriptor m_Descriptor;
		private int m_Value;
		private int m_Min;
		private int m_Max;
		private int m_Scale;
		private int m_Increment;

		private CSetpoint[] m_Setpoint = new CSetpoint[2];

		public CValueBinding()
		{
			m_Value = 0;
			m_Min = 0;
			m_Max = 65535;
			m_Scale = 1;
			m_Increment = 1;
		}

		public bool IsSigned
		{
			get
			{
				if (m_Setpoint[1] != null)
					return (m_Setpoint[1].Min < 0);
				else if (m_Setpoint[0] != null)
					return (m_Setpoint[0].Min < 0);
				else
					return false;
			}
		}

		/// <summary>
		/// The decimal places follow from Scale / Increment using integer division: Scale 100 with
		/// Increment 1 gives 100, which is not over 100, so "F02"; Scale 10 with Increment 5 gives
		/// 2, so "F01".
		/// </summary>
		public string FormatString
		{
			get
			{
				if (Scale != 1)
				{
					int x = Scale / Increment;
					if (x > 1000)
						return "F04";
					else if (x > 100)
						return "F03";
					else if (x > 10)
						return "F02";
					else if (x > 1)
						return "F01";
					else
						return "g";
				}
				else
					return "d";
			}
		}

		/// <summary>
		/// Example: value 1234 with Scale 100 is shown as 12.34 using the current culture's decimal
		/// separator.
		/// </summary>
		public string GetFormattedValue(int value)
		{
			if (Scale != 1)
				return ((double)value / Scale).ToString(FormatString);
			else
				return value.ToString("d");
		}

		public int Value
		{
			get { return m_Value; }
			set
			{
				// Rounds toward zero to a multiple of the increment (137 becomes 135 and -7
				// becomes -5 with increment 5), then splits into words, e.g. 0x12345 gives high 1
				// and low 0x2345.
				m_Value = value / m_Increment * m_Increment;

				if (m_Setpoint[1] != null)
					m_Setpoint[1].Value = (m_Value >> 16);
				if (m_Setpoint[0] != null)
					m_Setpoint[0].Value = (m_Value & 0xFFFF);
			}
		}

		/// <summary>
		/// Value is never clamped, so callers check this after setting it.
		/// </summary>
		public bool IsValid
		{
			get { return (m_Value <= m_Max && m_Value >= m_Min); }
		}

		public CSetpoint[] BindingSetpoint(CSetpoint setpoint)
		{
			m_Setpoint[0] = setpoint;
			m_Setpoint[1] = null;

			// When Min is negative, the raw 16-bit value is sign-extended, e.g. 0xFFFE becomes -2.
			m_Value = setpoint != null ? (IsSigned == true ? (Int16)setpoint.Value : setpoint.Value) : 0; // IsSigned -> cast
			m_Min = m_Setpoint[0] != null ? m_Setpoint[0].Min : m_Min;
			m_Max = m_Setpoint[0] != null ? m_Setpoint[0].Max : m_Max;
			m_Scale = m_Setpoint[0] != null ? m_Setpoint[0].Scale : m_Scale;
			m_Increment = m_Setpoint[0] != null ? m_Setpoint[0].Increment : m_Increment;

			return m_Setpoint;
		}

		public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
		{
			m_Setpoint[0] = setpoint1;
			m_Setpoint[1] = setpoint2;

			// The two words are joined without sign-extending the low word.
			if ((m_Setpoint[1] != null) && (m_Setpoint[0] != null))
				m_Value = (setpoint2.Value << 16) | setpoint1.Value;
			else if (m_Setpoint[0] != null)
				m_Value = setpoint1.Value;
			else
				m_Value = 0;

			m_Min = m_Setpoint[0] != null ? m_Setpoint[0].Min : m_Min;
			m_Max = m_Setpoint[0] != null ? m_Setpoint[0].Max : m_Max;
			m_Scale = m_Setpoint[0] != null ? m_Setpoint[0].Scale : m_Scale;
			m_Increment = m_Setpoint[0] != null ? m_Setpoint[0].Increment : m_Increment;

			return m_Setpoint;
		}

		public CSetpoint[] Setpoints
		{
			get { return m_Setpoint; }
		}

		/// <summary>
		/// Resets the bound setpoints, then rebuilds the cached value from them in the same way as
		/// binding does.
		/// </summary>
		public void ResetSetpoints()
		{
			if ((m_Setpoint[1] != null) && (m_Setpoint[0] != null))
			{
				m_Setpoint[1].ResetValue();
				m_Setpoint[0].ResetValue();

				m_Value = (m_Setpoint[1] != null) && (m_Setpoint[0] != null)
					? (m_Setpoint[1].Value << 16) | m_Setpoint[0].Value
					: m_Setpoint[0] != null ? m_Setpoint[0].Value : 0;
			} 
			else if (m_Setpoint[0] != null)
			{
				m_Setpoint[0].ResetValue();
				m_Value = (m_Setpoint[0] != null) ? (IsSigned == true ? (Int16)m_Setpoint[0].Value : m_Setpoint[0].Value) : 0; // IsSigned -> cast
			}
		}

		/// <summary>
		/// A descriptor with no setpoint keeps the earlier binding.
		/// </summary>
		public CDescriptor Descriptor
		{
			get { return m_Descriptor; }
			set
			{
				m_Descriptor = value;
				if (m_Descriptor.IsNullSetpoint == true)
					return;

				BindingSetpoint(m_Descriptor.Setpoint[0],
								m_Descriptor.Setpoint.Length > 1 ? m_Descriptor.Setpoint[1] : null);
			}
		}

		public int Min
		{	
			get	{ return m_Min;}
            set { m_Min = value; }
		}

		public int Max
		{	
			get	{ return m_Max;	}
            set { m_Max = value; }
		}

		public int Scale
		{
			get { return m_Scale; }
			set	{ m_Scale = value; }
		}

		public int Increment
		{
			get { return m_Increment; }
			set	{ m_Increment = value; }
		}
	}


	/// <summary>
	/// A flat bit index is split across setpoints, each one carrying 16 bits.
	/// </summary>
	public class CBitBinding
	{
		private const int m_BitSegment = sizeof(UInt16) * 8;

		private CDescriptor m_Descriptor;
		private CSetpoint[] m_Setpoint;
		private UInt32[] m_Value;

		public CBitBinding(int count)
		{
			m_Setpoint = new CSetpoint[count];
			m_Value = new UInt32[count];

			for (int i = 0; i < count; i++)
			{
				m_Value[i] = 0;
				m_Setpoint[i] = null;
			}
		}

		public CSetpoint[] Setpoints
		{
			get { return m_Setpoint; }
		}

		/// <summary>
		/// Only slot 0 is rebound; any other slots keep their earlier setpoints.
		/// </summary>
		public CSetpoint[] BindingSetpoint(CSetpoint setpoint)
		{
			m_Setpoint[0] = setpoint;
			if (m_Setpoint[0] != null)
				m_Value[0] = (UInt32)m_Setpoint[0].Value;

			return m_Setpoint;
		}

		public CSetpoint[] BindingSetpoint(CSetpoint setpoint1, CSetpoint setpoint2)
		{
			m_Setpoint[0] = setpoint1;
			m_Setpoint[1] = setpoint2;

			for (int i = 0; i < m_Setpoint.Length; i ++)
				if (m_Setpoint[i] != null)
					m_Value[i] = (UInt32)m_Setpoint[i].Value;

			return m_Setpoint;
		}

		/// <summary>
		/// Copies as many entries as this binding holds, so the source array must be at least that
		/// long.
		/// </summary>
		public CSetpoint[] BindingSetpoint(CSetpoint[] setpoint)
		{
			for (int i = 0; i < m_Setpoint.Length; i++)
			{
				m_Setpoint[i] = setpoint[i];
				if (m_Setpoint[i] != null)
					m_Value[i] = (UInt32)m_Setpoint[i].Value;
			}

			return m_Setpoint;
		}

		public CDescriptor Descriptor
		{
			get	{ return m_Descriptor; }
			set
			{
				m_Descriptor = value;
				if (m_Descriptor.IsNullSetpoint == true)
					return;

				BindingSetpoint(m_Descriptor.Setpoint);
			}
		}

		public int Count
		{
			get { return m_Setpoint.Length; }
		}

		public uint GetValue(int index)
		{
			return m_Value[index];
		}

		/// <summary>
		/// Bit 19 maps to slot 1 with mask 8. The setter updates both the cache and the setpoint,
		/// but the getter reads only the cache, so later changes to the setpoint are seen only
		/// after rebinding.
		/// </summary>
		public bool this[int bit]
		{
			set
			{
				if (value == true)
				{
					m_Value[bit / m_BitSegment] |= (UInt32)(1 << (bit % m_BitSegment));
					if (m_Setpoint[bit / m_BitSegment] != null)
						m_Setpoint[bit / m_BitSegment].Value
							|= (1 << (bit % m_BitSegment));
				} 
				else 
				{
					m_Value[bit / m_BitSegment] &= ~(UInt32)(1 << (bit % m_BitSegment));
					if (m_Setpoint[bit / m_BitSegment] != null)
						m_Setpoint[bit / m_BitSegment].Value
							&= ~(1 << (bit % m_BitSegment));
				}
			}
            get { return ((m_Value[bit / m_BitSegment] & (0x01 << (bit % m_BitSegment))) != 0); }
		}
	}


	/// <summary>
	/// Maps a ComboBox's selected index to an entry of a values table and keeps a single setpoint
	/// in step with it.
	/// </summary>
	public class CComboAssociation
	{
		public event Event_ControlChanged ControlChanged;

		private ComboBox m_Combo;
		private CValueBinding m_Binding;
		private int[] m_Values;

		public CComboAssociation(ComboBox combo, int[] values)
		{	
			m_Values = values;
			m_Combo = combo;
			m_Binding = new CValueBinding();
			// The index is set before the handler is attached, so building the association raises
			// no ControlChanged.
			m_Combo.SelectedIndex = 0;
			m_Combo.SelectedIndexChanged +=
					new EventHandler(m_Combo_SelectedIndexChanged);
		}

        public CSetpoint BindingSetpoint(CSetpoint setpoint)
		{
			m_Binding.BindingSetpoint(setpoint);
            if (setpoint != null)
                Value = setpoint.Value;

			return setpoint;
		}

		/// <summary>
		/// Uses a linear search over the table; a value that is not in the table leaves both the
		/// selection and the binding unchanged.
		/// </summary>
		public int Value
		{
			get { return m_Binding.Value; }
			set
			{
				try
				{
					for (int i = 0; i < m_Values.Length; i++)
					{
						if (m_Values[i] == value)
						{
							// A change of index raises SelectedIndexChanged, which writes the
							// binding and raises ControlChanged before the next line runs.
							m_Combo.SelectedIndex = i;
							m_Binding.Value = value;
							break;
						}
					}
				}
				catch	// Ignore errors!!!
				{}
			}
		}

		/// <summary>
		/// m_Values is indexed by the combo's item positions, so each item needs a matching entry.
		/// </summary>
		private void m_Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Raises ControlChanged even when the value was set from code.
			m_Binding.Value = m_Values[m_Combo.SelectedIndex];
			if (ControlChanged != null)
				ControlChanged(m_Combo);
		}
	}
}
