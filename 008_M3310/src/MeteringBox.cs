/*
 * A Label that shows measurement readings. ShowValue(int) multiplies a raw integer by
 * RatioForPrimary and divides it by ValueScale, and by another 1000 in kilo mode, before
 * formatting. ShowValue(float) formats its value as given. The control paints its own 3D border,
 * sunken by default.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace M3310
{
	/// <summary>
	/// 测量值显示框
	/// </summary>
	public class MeteringBox : System.Windows.Forms.Label
	{
		public MeteringBox()
		{
			m_Next = null;
			// With the default scale and format "F3", a raw value of 1234 at ratio 1 shows
			// "1.234".
			m_Scale = 1000;
			m_RatioForPrimary = 1;
			m_KiloMode = false;
		}

		/// <summary>
		/// 设置千单位显示模式
		/// </summary>
		public void SetKiloMode(bool enabled)
		{
			m_KiloMode = enabled;
		}

		/// <summary>
		/// 绘制标签背景
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			Graphics g = pevent.Graphics;
			using(SolidBrush b = new SolidBrush(this.BackColor))
			{
				// Fills only the area inside a 1-pixel margin, because the 3D border drawn next
				// covers the edge.
				g.FillRectangle(b,1,1,this.Width-2,this.Height-2);
				ControlPaint.DrawBorder3D(g,0,0,this.Width,this.Height,m_Border3DStyle);
				b.Dispose();
			}
			
		}

		private Border3DStyle m_Border3DStyle = Border3DStyle.Sunken;

		/// <summary>
		/// 一次侧换算系数
		/// </summary>
		public float RatioForPrimary
		{
			get{return m_RatioForPrimary;}
			set{m_RatioForPrimary = value;}
		}

		/// <summary>
		/// 值的比例，即除数
		/// </summary>
		public int ValueScale
		{
			get{return m_Scale;}
			set{m_Scale = value;}
		}

		/// <summary>
		/// 框架类型
		/// </summary>
		[DefaultValue(typeof(Border3DStyle), "Sunken")]
		public Border3DStyle Border3DStyle
		{
			get{return m_Border3DStyle;}
			set
			{
				m_Border3DStyle = value;
				Invalidate();
			}
		}
		private string m_FormatString = "F3";

		/// <summary>
		/// 显示格式
		/// </summary>
		[DefaultValue("F3")]
		public string FormatString
		{
			get{return m_FormatString;}
			set
			{
				// Setting null or "d" also forces the scale to 1, so ShowValue(int) prints the raw
				// integer unchanged.
				if(value == null || value == "d")
				{
					m_Scale = 1;
					m_FormatString = "d";
				}
				else m_FormatString = value;
			}
		}

		/// <summary>
		/// 显示值
		/// </summary>
		public void ShowValue(int value)
		{
			// For example, ratio 100, value 25000 and scale 1000 in kilo mode give 2.5, which is
			// shown as "2.50".
			if(m_KiloMode) Text = (m_RatioForPrimary * value / m_Scale/1000).ToString("F2");
			else if(m_Scale == 1) Text = value.ToString();
			else Text = (m_RatioForPrimary * value / m_Scale).ToString(m_FormatString == "d" ? "F0" : m_FormatString);
		}

		/// <summary>
		/// 显示值
		/// </summary>
		public void ShowValue(float value)
		{
			// Ignores ratio, scale and kilo mode. "d" maps to "F0" because "d" is not a valid
			// format for a float.
			Text = value.ToString(m_FormatString == "d" ? "F0" : m_FormatString);
		}

		/// <summary>
		/// 显示文本
		/// </summary>
		public void ShowText(string text)
		{
			this.Text = text;
		}

		private MeteringBox m_Next;

		/// <summary>
		/// 下一个项目
		/// </summary>
		[DefaultValue((string)null)]
		public MeteringBox Next
		{
			get{return m_Next;}
			set{m_Next = value;}
		}

		private int m_Scale;
		private float m_RatioForPrimary;
		private bool m_KiloMode;
	}
}
