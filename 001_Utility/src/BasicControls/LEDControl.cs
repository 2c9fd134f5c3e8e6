/*
 * An LED indicator that pre-renders an "on" image and an "off" image into two CMemoryGraph buffers
 * and copies the matching one to the screen when painting. BuildImage redraws both images when the
 * size changes or when BackColor or ForeColor changes. Pens and brushes are created on the first
 * build and recreated on each colour change. Changing Value only invalidates the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Utility;

namespace BasicControls
{
	/// <summary>
	/// Summary description for LEDControl.
	/// </summary>
	public class LEDControl : System.Windows.Forms.Control
	{
		private CMemoryGraph			m_On;
		private CMemoryGraph			m_Off;
		/// <summary>
		/// Chooses which buffer OnPaint copies, so switching it needs no redraw of the images.
		/// </summary>
		protected bool					m_Value;

		// pens and brush memebers
		private SolidBrush				m_OnBrush;
		private Pen						m_OnBlackPen;
		private Pen						m_OnWhitePen;
		private SolidBrush				m_OffBrush;
		private Pen						m_OffBlackPen;
		private Pen						m_OffWhitePen;
		/// <summary>
		/// Lets BuildImage create the pens and brushes on first use, since OnSizeChanged can run
		/// before any colour event.
		/// </summary>
		private bool					m_PenAndBrushCreated;

		private System.ComponentModel.IContainer components;

		public LEDControl()
		{
			m_On = new CMemoryGraph();
			m_Off = new CMemoryGraph();
			InitializeComponent();
		}
		public LEDControl(System.ComponentModel.IContainer container)
		{
			m_On = new CMemoryGraph();
			m_Off = new CMemoryGraph();
			container.Add(this);
			InitializeComponent();
		}
		public CMemoryGraph LEDOnGraphics
		{
			get { return m_On; }
		}

		public CMemoryGraph LEDOffGraphics
		{
			get { return m_Off; }
		}

		[DefaultValue(false)]
		public bool Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Repaints only on a real change, so repeatedly assigning the same state costs
				// nothing.
				if (m_Value != value) 
				{
					m_Value = value; 
					Invalidate();
				}
			}
		}

		protected void CreatePenAndBrush()
		{
			// The "on" look follows ForeColor, while the "off" look is always gray.
			m_OnBrush = new SolidBrush(ForeColor);
			// Weights 1:1 give the midpoint between the colour and black, used for the rim.
			m_OnBlackPen = new Pen(FadeColor(ForeColor, Color.Black, 1, 1), 1);
			// Weights 1:2 move the highlight two thirds of the way to white. The width of 2 is
			// replaced by h/8 in BuildImage.
			m_OnWhitePen = new Pen(FadeColor(ForeColor, Color.White, 1, 2), 2);
			m_OffBrush = new SolidBrush(Color.Gray);
			m_OffBlackPen = new Pen(FadeColor(Color.Gray, Color.Black, 1, 1), 1);
			m_OffWhitePen = new Pen(FadeColor(Color.Gray, Color.White, 1, 2), 2);
			m_PenAndBrushCreated = true;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				if (m_Value) 
				{ 
					m_On.PaintToScreen(e.Graphics); 
				}
				else
					m_Off.PaintToScreen(e.Graphics);
			}
			catch{}
		}

		public void PaintToScreen(Graphics g)
		{
			try
			{
				if (m_Value) 
				{ 
					m_On.PaintToScreen(g); 
				}
				else
					m_Off.PaintToScreen(g);
			}
			catch{}
		}
		/// <summary>
		/// Left empty because each buffer image erases itself to BackColor before drawing.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			//donot paint background
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			BuildImage();
			Invalidate();
		}

		protected void BuildImage()
		{
			try
			{
				Graphics onGraphics = m_On.CreateMemoryGraphics(Size);
				Graphics offGraphics = m_Off.CreateMemoryGraphics(Size);
				int w = Size.Width;
				int h = Size.Height;
				if (!m_PenAndBrushCreated) 
				{
					CreatePenAndBrush();
				}
				// The highlight pen is one eighth of the height: h = 24 gives 3.
				int pw=h >> 3;
				m_OnWhitePen.Width = pw;
				m_OffWhitePen.Width = pw;
				// Under 3 pixels each state is a solid block of its colour. From 3 to 7 pixels it
				// is a plain filled ellipse. From 8 pixels up, a highlight arc and a dark outline
				// are added.
				if (w < 3 || h < 3)
				{
					m_On.EraseBackground(ForeColor);
					m_Off.EraseBackground(Color.Gray);
				}
				else
					if (w < 8 || h < 8) 
				{
					m_On.EraseBackground(BackColor);
					onGraphics.FillEllipse(m_OnBrush, 1, 1, w-3, h-3);
					m_Off.EraseBackground(BackColor);
					offGraphics.FillEllipse(m_OffBrush, 1, 1, w-3, h-3);
				}
				else 
				{
					m_On.EraseBackground(BackColor);
					onGraphics.FillEllipse(m_OnBrush, 1, 1, w-3, h-3);
					// The sweep runs from -90 to -180, placing the "on" highlight on the
					// upper-left quarter.
					onGraphics.DrawArc(m_OnWhitePen, 3, 3, w-8, h-8, -90, -90);
					onGraphics.DrawEllipse(m_OnBlackPen, 1, 1, w-3, h-3);
					m_Off.EraseBackground(BackColor);
					offGraphics.FillEllipse(m_OffBrush, 1, 1, w-3, h-3);
					// The sweep runs from 0 to 90, placing the "off" highlight on the lower-right
					// quarter.
					offGraphics.DrawArc(m_OffWhitePen, 3, 3, w-7, h-7, 0, 90);
					offGraphics.DrawEllipse(m_OffBlackPen, 1, 1, w-3, h-3);
				}
			}
			catch{}
		}

		public Color FadeColor(Color c1, Color c2, int i1, int i2)
		{
			// Weighted integer average per channel: a channel of 200 faded 1:2 toward white gives
			// (200 + 510) / 3 = 236. Alpha is dropped and the result is opaque.
			int red = (i1 * c1.R + i2 * c2.R) / (i1+i2);
			int green = (i1 * c1.G + i2 * c2.G) / (i1+i2);
			int blue = (i1 * c1.B + i2 * c2.B) / (i1+i2);
			return Color.FromArgb(red, green, blue);
		}

		private void LEDControl_ColorChanged(object sender, EventArgs e)
		{
			// Pens are rebuilt before the images so the new colours are used.
			CreatePenAndBrush();
			BuildImage();
			Invalidate();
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
			this.BackColorChanged += new System.EventHandler(this.LEDControl_ColorChanged);
			this.ForeColorChanged += new System.EventHandler(this.LEDControl_ColorChanged);
			this.ResumeLayout(false);
		}

	}
}
