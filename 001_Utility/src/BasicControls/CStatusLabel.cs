using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace BasicControls
{
    /// <summary>
    /// A label for one (sub-)function on a status form, with a pickup and a timeout LED drawn in
    /// its left padding (the forms give it 28 pixels: two 12-pixel LEDs with 2-pixel gaps). The
    /// LED images are those of two LEDControl templates on the form, usually hidden.
    /// </summary>
    public class CStatusLabel : Label
    {
        protected LEDControl m_PickupLed;
        protected LEDControl m_TimeoutLed;
        protected int m_BitMask;
        protected bool m_Pickup;
        protected bool m_Timeout;

        /// <summary>
        /// The LEDs whose on/off images are drawn for pickup and timeout.
        /// </summary>
        public void SetLedControl(LEDControl pickup, LEDControl timeout)
        {
            m_PickupLed = pickup;
            m_TimeoutLed = timeout;
            Invalidate();
        }

        /// <summary>
        /// Index of this function's bit in the status words: word BitMask / 16, bit BitMask % 16.
        /// </summary>
        [DefaultValue(0)]
        public int BitMask
        {
            get { return m_BitMask; }
            set { m_BitMask = value; }
        }

        /// <summary>
        /// Lights or clears the two LEDs; repaints only on a change.
        /// </summary>
        public void SetStatus(bool pickup, bool timeout)
        {
            if (m_Pickup == pickup && m_Timeout == timeout)
                return;
            m_Pickup = pickup;
            m_Timeout = timeout;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            x = PaintLed(e.Graphics, m_PickupLed, m_Pickup, x);
            PaintLed(e.Graphics, m_TimeoutLed, m_Timeout, x);
        }

        /// <summary>
        /// Draws the LED's image at x, centred vertically, and returns the x of the next one.
        /// </summary>
        protected int PaintLed(Graphics g, LEDControl led, bool on, int x)
        {
            if (led == null)
                return x;
            CMemoryGraph image = on ? led.LEDOnGraphics : led.LEDOffGraphics;
            if (image.Bitmap != null)
                image.PaintToScreen(g, x, (ClientSize.Height - led.Height) / 2);
            return x + led.Width + 2;
        }
    }
}
