/*
 * A Label that shows integer, unsigned long or float readings as text, multiplying by
 * RatioForPrimary, dividing by ValueScale and formatting with FormatString. Kilo mode divides by a
 * further 1000 and takes its decimal places from the ratio held when SetKiloMode runs, so
 * RatioForPrimary should be set before that call. The background paint fills the face and then
 * draws the chosen 3D border around it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Utility
{
    public class MeteringBox : Label
    {
        private MeteringBox m_Next;
        private int m_Scale;
        private Border3DStyle m_Border3DStyle = Border3DStyle.Sunken;
        private string m_FormatString = "F3";
        private float m_RatioForPrimary;
        private bool m_KiloMode;
        private string m_KiloFormatString = "F3";

        public MeteringBox()
        {
            m_Next = null;
            m_Scale = 1000;
            m_RatioForPrimary = 1;
            m_KiloMode = false;
        }

        /// <summary>
        /// Kilo decimals depend on the ratio at call time: for example a ratio of 250 gives "F2",
        /// and 5000 gives "F1". A later change to RatioForPrimary leaves them as they were until
        /// this is called again.
        /// </summary>
        public void SetKiloMode(bool enabled)
        {
            m_KiloMode = enabled;

            if (enabled)
            {
                if (m_RatioForPrimary > 1000)
                {
                    m_KiloFormatString = "F1";
                }
                else if (m_RatioForPrimary > 100)
                {
                    m_KiloFormatString = "F2";
                }
                else
                {
                    m_KiloFormatString = "F3";
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                // Filling only the area inset by one pixel leaves the outer edge to the 3D border
                // drawn next.
                g.FillRectangle(brush, 1, 1, this.Width - 2, this.Height - 2);
                ControlPaint.DrawBorder3D(g, 0, 0, this.Width, this.Height, m_Border3DStyle);
            }
        }

        public float RatioForPrimary
        {
            get { return m_RatioForPrimary; }
            set { m_RatioForPrimary = value; }
        }

        public int ValueScale
        {
            get { return m_Scale; }
            set { m_Scale = value; }
        }

        [DefaultValue(typeof(Border3DStyle), "Sunken")]
        public Border3DStyle Border3DStyle
        {
            get { return m_Border3DStyle; }
            set
            {
                m_Border3DStyle = value;
                Invalidate();
            }
        }

        [DefaultValue("F3")]
        public string FormatString
        {
            get { return m_FormatString; }
            set
            {
                // Null or "d" forces scale 1 so ShowValue prints the raw integer; setting
                // ValueScale later would reapply the ratio and show the result rounded to a
                // whole number.
                if (null == value || "d" == value)
                {
                    m_Scale = 1;
                    m_FormatString = "d";
                }
                else
                {
                    m_FormatString = value;
                }
            }
        }

        public void ShowValue(int value)
        {
            if (m_KiloMode)
            {
                // Kilo mode is checked before the scale-1 case, so even a scale of 1 goes through
                // the ratio. Example: ratio 1, scale 1000, value 2500000 gives 2500 / 1000 = 2.5,
                // shown as "2.500" with "F3".
                Text = ((float)m_RatioForPrimary * value / m_Scale / 1000).ToString(m_KiloFormatString);
            }
            else if (1 == m_Scale)
            {
                Text = value.ToString();
            }
            else
            {
                // Example: ratio 2, scale 1000, value 1234 gives 2.468, shown as "2.468" with
                // "F3".
                Text = ((float)m_RatioForPrimary * value / m_Scale).ToString(FloatFormatString());
            }
        }

        public void ShowValue(ulong value)
        {
            if (m_KiloMode)
            {
                // The ulong path works in double rather than float, so large counts keep more
                // significant digits.
                Text = ((double)m_RatioForPrimary * (double)value / m_Scale / 1000).ToString(m_KiloFormatString);
            }
            else if (1 == m_Scale)
            {
                Text = value.ToString();
            }
            else
            {
                Text = ((double)m_RatioForPrimary * (double)value / m_Scale).ToString(FloatFormatString());
            }
        }

        public void ShowValue(float value)
        {
            // Float values skip both the ratio and the scale and are only formatted.
            Text = ((float)value).ToString(FloatFormatString());
        }

        private string FloatFormatString()
        {
            // Floating types do not accept "d", so show them as whole numbers instead.
            return "d" == m_FormatString ? "F0" : m_FormatString;
        }

        /// <summary>
        /// Next only stores and returns another box.
        /// </summary>
        [DefaultValue((string)null)]
        public MeteringBox Next
        {
            get { return m_Next; }
            set { m_Next = value; }
        }
    }
}
