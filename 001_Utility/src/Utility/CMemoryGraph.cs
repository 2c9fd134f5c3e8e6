/*
 * Wraps an off-screen bitmap and a Graphics for it, so a picture can be drawn in memory and then
 * copied to a screen Graphics in one call. One of the CreateMemoryGraphics overloads must run
 * before EraseBackground or PaintToScreen. Dispose releases whichever bitmap and Graphics are held
 * at the time.
 */
using System;
using System.Drawing;

namespace Utility
{
	public class CMemoryGraph : IDisposable
	{
		private Bitmap m_Bitmap;
		private Graphics m_Graphics;
		private Point m_Location;

		public CMemoryGraph()
		{
			m_Location.X = 0;
			m_Location.Y = 0;

			m_Bitmap     = null;
			m_Graphics   = null;
		}

		public Point Location
		{
			get
			{
				return m_Location;
			}
			set
			{
				m_Location = value;
			}
		}

		public void SetLocation(int x, int y)
		{
			m_Location.X = x;
			m_Location.Y = y;
		}

		public Bitmap Bitmap
		{
			get
			{
				return m_Bitmap;
			}
		}

		public Graphics MemoryGraphics
		{
			get
			{
				return m_Graphics;
			}
		}


		public Graphics CreateMemoryGraphics(Size size)
		{
			return CreateMemoryGraphics(size.Width, size.Height);
		}

		/// <summary>
		/// Any earlier bitmap and Graphics are disposed first, so callers must not keep using
		/// references obtained before this call.
		/// </summary>
		public Graphics CreateMemoryGraphics(int width, int height)
		{
			if (m_Bitmap != null)
			{
				m_Bitmap.Dispose();
			}

			if (m_Graphics != null)
			{
				m_Graphics.Dispose();
			}

			// Zero or negative sizes are raised to 1, so a 0 by 50 request gives a 1 by 50 bitmap.
			m_Bitmap   = new Bitmap(width > 0 ? width : 1, height > 0 ? height : 1);
			m_Graphics = Graphics.FromImage(m_Bitmap);

			return m_Graphics;
		}

		/// <summary>
		/// The caller's bitmap is drawn on directly. The previously held bitmap is not disposed
		/// here, and Dispose will later dispose the passed bitmap.
		/// </summary>
		public Graphics CreateMemoryGraphics(Bitmap bitmap)
		{
			if (m_Graphics != null)
			{
				m_Graphics.Dispose();
			}

			m_Bitmap   = bitmap;
			m_Graphics = Graphics.FromImage(m_Bitmap);

			return m_Graphics;
		}

		public void EraseBackground(Color color)
		{
			m_Graphics.Clear(color);
		}

		/// <summary>
		/// The bitmap is drawn at Location at its own size, with no scaling.
		/// </summary>
		public void PaintToScreen(Graphics graphics)
		{
			graphics.DrawImageUnscaled(m_Bitmap, m_Location);
		}

		public void PaintToScreen(Graphics graphics, int x, int y)
		{
			graphics.DrawImageUnscaled(m_Bitmap, x, y);
		}

		public void Dispose()
		{
			if (m_Bitmap != null)
			{
				m_Bitmap.Dispose();
			}

			if (m_Graphics != null)
			{
				m_Graphics.Dispose();
			}
		}
	}
}
