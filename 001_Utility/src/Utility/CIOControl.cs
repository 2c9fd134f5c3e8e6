//=============================================================================
//
//	File Name	: 'CIOControl.cs'
//	
//	CIOControl object implementation
//
//
//	Date		: 2008/01/26
//=============================================================================

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Description;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
	/// <summary>
	/// Summary description for CIOControl.
	/// </summary>
	/// 
	public class CIOControl : PictureBox
	{
		/// <summary>
		/// When this handler is set, OnPaint still draws the grid strips but then calls it instead
		/// of drawing each row's IO markers itself.
		/// </summary>
		public System.EventHandler OnDrawIOs;
        /// <summary>
        /// OnIOMouseClick calls this with the control, row index and output column before toggling
        /// an output bit; any result other than true cancels both the toggle and the redraw.
        /// </summary>
        public ChangeIOValueEvent OnChangeOutputValue;
        public ChangeIOValueEvent OnChangeInputValue;

		/// <summary>
		/// Pixel gap between the output column group and the input column group; ChangeSize removes
		/// it from the usable width and OnIOMouseClick removes it from the click X.
		/// </summary>
		private const int m_IOSpace = 4;
	
		protected List<CIOAssign> m_IOAssigns;

		private int m_OutputCount;
		private int m_InputCount;
		private int m_EnableBitMask;
		private int m_Count = 4;
		private bool m_IOChanged;

		private Bitmap m_Background;
        private Bitmap[] m_Output;
        private Bitmap[] m_Input;
		private Bitmap[] m_DisabledOutput;
		private Bitmap[] m_DisabledInput;
		
		/// <summary>
		/// X holds the centre x of each column, outputs first and inputs after them; Y holds the
		/// top of each row plus one extra entry for the bottom edge of the last row.
		/// </summary>
		private int[] X;
		private int[] Y;
		private int DX;
		private int DY;
		private int LastChangedIOIndex;
		private Brush oBrush = new SolidBrush(Color.Navy);
		private Brush iBrush = new SolidBrush(Color.Black);
		private Size ioSize = new Size(17, 15);

		public bool IOChanged
		{
			get	{ return m_IOChanged;	}
			set	{ m_IOChanged = value;	}
		}

		public CIOControl()
			: base()
		{
		}

		
		/// <summary>
		/// Sets up the arrays only: the marker bitmaps stay null until ControlSize is set, and X
		/// and Y stay zero until ChangeSize runs. Set Count before Size, because ChangeSize divides
		/// by m_Count and fills Y.
		/// </summary>
		public CIOControl(int outputCount, int inputCount)
		{
			m_OutputCount = outputCount;
			m_InputCount = inputCount;
			m_EnableBitMask = 1 << CFunction.SetpointEnableBitField;

			X = new int[m_OutputCount + m_InputCount + 1];
			Y = new int[m_Count + 1];

            m_Output = new Bitmap[m_OutputCount];
            m_Input = new Bitmap[m_InputCount];
			m_DisabledOutput = new Bitmap[m_OutputCount];
			m_DisabledInput = new Bitmap[m_InputCount];
		}

		public CIOAssign this[int index]
		{
			get { return m_IOAssigns[index]; }
		}

		protected override void Dispose( bool disposing )
		{
			DisposeBitmaps();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds one CIOAssign per setpoint in order, so grid row i shows setpoints[i]; any
		/// earlier list is replaced.
		/// </summary>
		public virtual void CreateIOSetpointList(CSetpoints setpoints)
		{
			int j = setpoints.Count;
			m_IOAssigns = new List<CIOAssign>();

			for (int i = 0; i < j; i++ )
			{
				m_IOAssigns.Add(new CIOAssign());
				m_IOAssigns[i].BindingSetpoint(setpoints[i]);
			}
		}
		public int[] CellPositions
		{
			get { return Y; }
		}

		public Size ControlSize
		{
			get { return ioSize; }
			set
			{
				ioSize = value;
				CreateIO(ioSize.Width, ioSize.Height);
			}
		}

		public int CellHeight
		{
			get { return DY; }
		}

		/// <summary>
		/// Y is reallocated full of zeros, so ChangeSize (through Size) must run again before the
		/// rows can be drawn in the right places.
		/// </summary>
		public int Count
		{
			get { return m_Count; }
			set
			{
				m_Count = value;
				Y = new int[m_Count + 1];
			}
		}

		/// <summary>
		/// Rows 0 to m_Count - 1 are drawn from m_IOAssigns, so that list needs at least m_Count
		/// entries; until it exists, only the empty grid is shown.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			ShowIOMapGrid(0, e.Graphics);
			if (OnDrawIOs == null)
			{
				if (m_IOAssigns != null)
					for (int i = 0; i < m_Count; i++)
						DrawIO(i, e.Graphics);
			}
			else
				OnDrawIOs(this, e);
		}

		/// <summary>
		/// Repaints one row outside the paint cycle; drawing the background strip first erases the
		/// markers of bits that are now clear.
		/// </summary>
		public void UpdateIOMap(int index)
		{
			Graphics g = this.CreateGraphics();

			if (m_IOAssigns != null)
			{
				// Draw updated IOs
				g.DrawImageUnscaled(m_Background, 0, Y[index]);
				DrawIO(index, g);
			}
			g.Dispose();
		}

		public void ShowIOMapGrid(int leftMargin, Graphics g)
		{
			for (int i = 0; i < m_Count; i++)
			{
				g.DrawImageUnscaled(m_Background, leftMargin, Y[i]);
			}
		}

		/// <summary>
		/// Disabled functions use the grey bitmaps. Markers are centred in the cell, e.g. with
		/// ioSize 17x15 and DY 25, an input marker sits at X - 8 and Y[index] + 5, and input i uses
		/// column X[i + m_OutputCount].
		/// </summary>
		protected void DrawIO(int index, Graphics g)
		{
			Bitmap[] iObject;
			Bitmap[] oObject;
			
			CIOAssign ioAssign = m_IOAssigns[index];

			if (!ioAssign.FunctionEnabled)
			{
				iObject = m_DisabledInput;
				oObject = m_DisabledOutput;
			}
			else
			{
				iObject = m_Input;
				oObject = m_Output;
			}

			// Draw inputs
            int bitField = ioAssign.InputsValue;
			for (int i = 0; i < m_InputCount; i++)
				if ((bitField & CIOAssign.InputsBitMask[i]) != 0)
					g.DrawImageUnscaled(iObject[i], X[i + m_OutputCount] - ioSize.Width / 2, Y[index] + (DY - ioSize.Height) / 2);

			// Draw outputs
			bitField = ioAssign.OutputsValue;
			for (int i = 0; i < m_OutputCount; i++)
				if ((bitField & CIOAssign.OutputsBitMask[i]) != 0)
					g.DrawImageUnscaled(oObject[i], X[i] - ioSize.Width / 2, Y[index] + (DY - ioSize.Height) / 2);
		}

		/// <summary>
		/// This hides Control.Size, so only setting the size through a CIOControl reference
		/// recomputes the layout; setting it through a base-class reference skips ChangeSize.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
				ChangeSize(Size.Width, Size.Height);
			}
		}

		/// <summary>
		/// Example: width 204 with 4 outputs and 4 inputs gives DX = 200 / 8 = 25, so outputs sit
		/// at 12, 37, 62, 87 and inputs at 116, 141, 166, 191; height 101 with Count 4 gives DY =
		/// 25 and Y = 0, 25, 50, 75, 100.
		/// </summary>
		public void ChangeSize(int width, int height)
		{
			DX = (width - m_IOSpace) / (m_OutputCount + m_InputCount);
			DY = (height - 1) / m_Count;
	
			if (m_Background != null)
				m_Background.Dispose();

			// 'DY' can be zero!!!

			m_Background = new Bitmap(width, DY == 0 ? 1 : DY);
			// The background bitmap holds one row's strip, which is reused for every row.
			Graphics g = Graphics.FromImage(m_Background);
			
			// Draw background components
			g.FillRectangle(Brushes.LightGray, 0, 0, width, DY);
			// The white, gray and dark-gray lines one pixel apart give an etched groove across the
			// middle of the row; the column lines below use the same pattern vertically.
			g.DrawLine(Pens.White, 0, DY / 2 - 1, width, DY / 2 - 1);
			g.DrawLine(Pens.Gray, 0, DY / 2,	  width, DY / 2);
			g.DrawLine(Pens.DarkGray, 0, DY / 2 + 1, width, DY / 2 + 1);
			
			// Draw output columns
			for (int i = 0; i < m_OutputCount; i++)
			{
				X[i] = DX * i + DX / 2;
				g.DrawLine(Pens.White, X[i] - 1, 0,	X[i] - 1, DY);
				g.DrawLine(Pens.Gray, X[i], 0, X[i], DY);
				g.DrawLine(Pens.DarkGray, X[i] + 1, 0, X[i] + 1, DY);
			}
			
			// Draw input columns
			for (int i = m_OutputCount; i < m_OutputCount + m_InputCount; i++)
			{
				X[i] = DX * i + DX / 2 + m_IOSpace;
				g.DrawLine(Pens.White, X[i] - 1, 0,	X[i] - 1, DY);
				g.DrawLine(Pens.Gray, X[i], 0, X[i], DY);
				g.DrawLine(Pens.DarkGray, X[i] + 1, 0, X[i] + 1, DY);
			}
			
			// Save cell positions
			for (int i = 0; i < m_Count; i++)
				 Y[i] = DY * i;
			Y[m_Count] = DY * m_Count;

			g.Dispose();
		}

		/// <summary>
		/// The array entries are null if CreateIO never ran, hence the per-item checks.
		/// </summary>
		private void DisposeBitmaps()
		{
            if (m_Output != null)
                foreach (Bitmap b in m_Output)
                    if (b != null) b.Dispose();

            if (m_Input != null)
                foreach (Bitmap b in m_Input)
                    if (b != null) b.Dispose();

            if (m_DisabledOutput != null)
                foreach (Bitmap b in m_DisabledOutput)
                    if (b != null) b.Dispose();

            if (m_DisabledInput != null)
                foreach (Bitmap b in m_DisabledInput)
                    if (b != null) b.Dispose();

            iBrush.Dispose(); oBrush.Dispose();
            if (m_Background != null)
                m_Background.Dispose();
		}

		/// <summary>
		/// Builds an enabled and a disabled bitmap per column, labelled from 1; numbers from 10
		/// upwards start at x 0 instead of 3 so that two digits fit.
		/// </summary>
		protected void CreateIO(int dx, int dy)
		{		
			int number;

			// Create output I/O assignments
			for (int i = 0; i < m_OutputCount; i++)
			{
                m_Output[i] = new Bitmap(dx, dy);
				Graphics g = Graphics.FromImage(m_Output[i]);
				g.FillRectangle(oBrush, 0, 0, dx, dy);
				g.DrawRectangle(Pens.Navy, 0, 0, dx - 1, dy - 1);
				number = i + 1;
				g.DrawString(number.ToString(), this.Font, Brushes.White, i < 9 ? 3 : 0, 1);

				m_DisabledOutput[i] = new Bitmap(dx, dy);
				g = Graphics.FromImage(m_DisabledOutput[i]);
				g.FillRectangle(Brushes.LightGray, 0, 0, dx, dy);
				g.DrawRectangle(Pens.Gray, 0, 0, dx - 1, dy - 1);
				number = i + 1;
				g.DrawString(number.ToString(), this.Font, Brushes.Gray, i < 9 ? 3 : 0, 1);
				
				g.Dispose();
			}
			
			// Create input I/O assignments
			for (int i = 0; i < m_InputCount; i++)
			{
				m_Input[i]= new Bitmap(dx, dy);
                Graphics g = Graphics.FromImage(m_Input[i]);
				g.FillRectangle(iBrush, 0, 0, dx, dy);
				g.DrawRectangle(Pens.Navy, 0, 0, dx - 1, dy - 1);
				number = i + 1;
				g.DrawString(number.ToString(), this.Font, Brushes.White, i < 9 ? 3 : 0, 1);

				m_DisabledInput[i]= new Bitmap(dx, dy);
				g = Graphics.FromImage(m_DisabledInput[i]);
				g.FillRectangle(Brushes.LightGray, 0, 0, dx, dy);
				g.DrawRectangle(Pens.Gray, 0, 0, dx - 1, dy - 1);
				number = i + 1;
				g.DrawString(number.ToString(), this.Font, Brushes.Gray, i < 9 ? 3 : 0, 1);

				g.Dispose();
			}
		}

		// Not draw default background
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		// 'CIOControl
		// 
		private void InitializeComponent()
		{
		}

		public int GetLastChangedIOIndex()
		{
			return LastChangedIOIndex;
		}

		/// <summary>
		/// The row is e.Y / DY, e.g. e.Y 60 with DY 25 gives row 2. Only the left button acts.
		/// </summary>
		public void OnIOMouseClick(bool functionDisabledSkip, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			// Get cell index
			int cellIndex = e.Y / DY;
			if (cellIndex >= m_Count)
				return;
			// The row index is also used as the index into the device's sub-function list, and
			// disabled sub-functions ignore clicks.
			if (!CDataSet.DataSet.Device.Functions.SubFunctions[cellIndex].Enabled)
				return;

            CIOAssign ioAssign = m_IOAssigns[cellIndex];
            if (functionDisabledSkip == true && !ioAssign.FunctionEnabled)
                return;

            int cellX = e.X / DX;

			// An input click is remapped past the gap. With DX 25 and 4 outputs, e.X 118 gives
			// (114 / 25) - 4 = 0; e.X 101 in the gap gives -1, which is clamped to input 0.
			if (cellX >= m_OutputCount)
			{
				cellX = (e.X - m_IOSpace) / DX - m_OutputCount;
				if (cellX < 0)
					cellX = 0;
				if (cellX >= m_InputCount)
					cellX = m_InputCount - 1;

				if (OnChangeInputValue == null)
				{
					// XOR flips just the clicked bit, so a second click restores it.
					ioAssign.InputsValue ^= CIOAssign.InputsBitMask[cellX];
				}
				else
				{
                    if (OnChangeInputValue(this, cellIndex, cellX) != true)
                        return;

					ioAssign.InputsValue ^= CIOAssign.InputsBitMask[cellX];
				}
			} 
			else 
			{
				if (OnChangeOutputValue == null)
				{
					ioAssign.OutputsValue ^= CIOAssign.OutputsBitMask[cellX];
				}
				else
				{
                    if (OnChangeOutputValue(this, cellIndex, cellX) != true)
                        return;

					ioAssign.OutputsValue ^= CIOAssign.OutputsBitMask[cellX];
				}
			}

			// These are recorded only after a toggle succeeds; IOChanged stays true until a caller
			// clears it.
			LastChangedIOIndex = cellIndex;
			m_IOChanged = true;

			// Redraw IO
			Graphics g = this.CreateGraphics();
			g.DrawImageUnscaled(m_Background, 0, Y[cellIndex]);
			DrawIO(cellIndex, g);
			g.Dispose();
		}
	}
}
