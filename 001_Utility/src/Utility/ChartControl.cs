/*
 * Draws a two-axis chart into an off-screen CMemoryGraph image, rebuilding it only when Refresh or
 * OnResize has set m_bNeedRebuild. A rebuild draws background, both CAxis grids, titles and
 * border, then raises OnBeforeDrawChart and OnDrawChart, the latter with the memory surface
 * clipped to the plot area and translated to its top-left corner. Each paint copies the image
 * unless PaintBeforePlot is set and raises OnPlot on the screen graphics. The LogicTo and Draw
 * helpers map logical values to plot-relative pixels through the axes, and the move, zoom and drag
 * code shift the logical ranges before requesting a rebuild.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility
{
    public partial class ChartControl : UserControl
    {
        /// <summary>
        /// Tells OnPaint to redraw the whole memory image; set by Refresh and by a drag that
        /// changed a range, cleared at the end of the rebuild.
        /// </summary>
        protected bool m_bNeedRebuild;
        /// <summary>
        /// Starts true so the first rebuild creates the memory surface and plot rectangle; OnResize
        /// sets it again.
        /// </summary>
        protected bool m_bSizeChanged = true;
        protected CMemoryGraph m_Graph;

        protected CMemoryGraph m_ChartGraph;

        protected int m_YTitleLeftMargin =8;
        protected int m_XTitleBottomMargin = 6;

        /// <summary>
        /// Pen position in plot-relative pixels for DrawLineTo; SetLogicStartPoint sets it, each
        /// DrawLineTo moves it to its end point, and the memory-image and Graphics overloads share
        /// it.
        /// </summary>
        protected Point m_StartPoint;

        protected Pen m_AxisPen ;

        /// <summary>
        /// Mouse-down position of a drag, compared with the mouse-up position to work out the pan.
        /// </summary>
        protected Point m_DragPoint;
        protected bool m_bBeginDrag;
        protected SolidBrush m_PlotBackgroundBrush;
        /// <summary>
        /// Created in OnLoad from ForeColor and used for both titles, so titles need OnLoad to have
        /// run and later ForeColor changes are not seen.
        /// </summary>
        protected SolidBrush m_FontBrush;


        /// <summary>
        /// Plain delegate fields, invoked directly when non-null; the first two run only during a
        /// rebuild, OnPlot on every paint.
        /// </summary>
        public PaintEventHandler OnDrawChart;
        public PaintEventHandler OnBeforeDrawChart;
        public PaintEventHandler OnPlot;

        //y值是否跟随x值
        protected bool m_bYAxisFollowXAxis;

        protected CAxis m_XAxis;
        protected CAxis m_YAxis;

        /// <summary>
        /// X and Y of LeftTopMargin are the left and top gaps around the plot, of RightBottomMargin
        /// the right and bottom gaps.
        /// </summary>
        protected Point m_LeftTopMargin;
        protected Point m_RightBottomMargin;
        /// <summary>
        /// Copied into the axes at each rebuild, so changing them shows nothing until Refresh.
        /// </summary>
        protected float m_XLogicMax;
        protected float m_XLogicMin;
        protected float m_YLogicMax;
        protected float m_YLogicMin;

        protected string m_YTitle;
        protected string m_XTitle;

        protected PointF[] m_PlotPoints;
        protected Color m_PlotColor = Color.Blue;
        protected Pen m_PlotPen = new Pen(Color.Blue, 1);
        protected bool m_PlotTypeIsBar;
        protected bool m_PaintBeforePlot;

        /// <summary>
        /// Plot area in client pixels, recomputed only by a rebuild after a size change.
        /// </summary>
        protected Rectangle m_PlotRectangle;

        /// <summary>
        /// Pan limits read by the move, ZoomOut and drag code; both stay at (0,0) until set.
        /// </summary>
        protected PointF m_MaxLogicLimit;
        protected PointF m_MinLogicLimit;

        public ChartControl()
		{
			InitializeComponent();

            m_Graph = new CMemoryGraph();
            m_XAxis = new CAxis();
            m_YAxis = new CAxis();
            m_PlotRectangle = new Rectangle();
            m_StartPoint = new Point();

            m_XAxis.Vertical = false;
            m_YAxis.Vertical = true;
            
            // Defaults leave 56 px at the left for Y labels and title and 40 px at the bottom for
            // X labels and title.
            m_LeftTopMargin = new Point(56, 10);
            m_RightBottomMargin = new Point(16, 40);
            m_Graph.Location = new Point(0, 0);

            
            m_AxisPen = new Pen(Color.LightGray);
            m_AxisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            m_PlotBackgroundBrush = new SolidBrush(Color.White);
		}

        [DefaultValue(false)]
        public bool YAxisFollowXAxis
        {
            get
            {
                return m_bYAxisFollowXAxis;
            }
            set
            {
                m_bYAxisFollowXAxis = value;
            }
        }




        public CMemoryGraph MemoryGraph
        {
            get { return m_Graph; }
        }

        public CAxis XAxis
        {
            get { return m_XAxis; }
            set { m_XAxis = value; }
        }

        public CAxis YAxis
        {
            get { return m_YAxis; }
            set { m_YAxis = value; }
        }

        [DefaultValue(typeof(Point), "56,10")]
        public Point LeftTopMargin
        {
            get { return m_LeftTopMargin; }
            set{m_LeftTopMargin = value;}
        }

        [DefaultValue(typeof(Point), "16,40")]
        public Point RightBottomMargin
        {
            get { return m_RightBottomMargin; }
            set{m_RightBottomMargin = value;}
        }
        public float XLogicMax
        {
            get { return m_XLogicMax; }
            set { m_XLogicMax = value; }
        }

        [DefaultValue(0f)]
        public float XLogicMin
        {
            get { return m_XLogicMin; }
            set { m_XLogicMin = value; }
        }

        public float YLogicMax
        {
            get { return m_YLogicMax; }
            set { m_YLogicMax = value; }
        }

        [DefaultValue(0f)]
        public float YLogicMin
        {
            get { return m_YLogicMin; }
            set { m_YLogicMin = value; }
        }

        [DefaultValue(null)]
        public string YTitle
        {
            get { return m_YTitle; }
            set { m_YTitle = value; }
        }

        [DefaultValue(null)]
        public string XTitle
        {
            get { return m_XTitle; }
            set { m_XTitle = value; }
        }

        [DefaultValue(8)]
        public int YTitleLeftMargin
        {
            get { return m_YTitleLeftMargin; }
            set { m_YTitleLeftMargin = value; }
        }

        [DefaultValue(6)]
        public int XTitleBottomMargin
        {
            get { return m_XTitleBottomMargin; }
            set { m_XTitleBottomMargin = value; }
        }


        [DefaultValue(null)]
        public PointF[] PlotPoints
        {
            get { return m_PlotPoints; }
            set { m_PlotPoints = value; }
        }

        [DefaultValue(typeof(Color), "Blue")]
        public Color PlotColor
        {
            // Colour is held by the pen itself, so this and PlotPen always agree.
            get { return m_PlotPen.Color; }
            set { m_PlotPen.Color = value; }
        }

        [DefaultValue(typeof(Color), "White")]
        public Color PlotBackgroundColor
        {
            get { return m_PlotBackgroundBrush.Color; }
            set { m_PlotBackgroundBrush.Color = value; }
        }

        [DefaultValue(1)]
        public int PlotPenWidth
        {
            // Pen width is a float; the getter truncates it.
            get { return (int)m_PlotPen.Width; }
            set { m_PlotPen.Width = value; }
        }

        [DefaultValue(false)]
        public bool PlotTypeIsBar
        {
            get { return m_PlotTypeIsBar; }
            set { m_PlotTypeIsBar = value; }
        }

        [DefaultValue(false)]
        public bool PaintBeforePlot
        {
            get { return m_PaintBeforePlot; }
            set { m_PaintBeforePlot = value; }
        }

        public Pen PlotPen
        {
            get { return m_PlotPen; }
        }

        public Rectangle PlotRectangle
        {
            get { return m_PlotRectangle; }
        }

        /// <summary>
        /// Plot-relative X pixel, 0 at the plot's left edge, using the X axis scale from the last
        /// rebuild.
        /// </summary>
        public int LogicToX(float x)
        {
            return m_XAxis.ToPhycical(x);
        }

        public PointF MaxLogicLimit
        {
            set { m_MaxLogicLimit = value; }
        }

        public PointF MinLogicLimit
        {
            set { m_MinLogicLimit = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_FontBrush = new SolidBrush(ForeColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_bNeedRebuild == true)
            {
                Graphics g;
                if (m_bSizeChanged == true)
                {
                    // E.g. the designer's 399x257 size with default margins gives (56, 10, 327,
                    // 207).
                    m_PlotRectangle = new Rectangle(
                        m_LeftTopMargin.X,
                        m_LeftTopMargin.Y,
                        Size.Width - m_LeftTopMargin.X - m_RightBottomMargin.X,
                        Size.Height - m_LeftTopMargin.Y - m_RightBottomMargin.Y
                        );

                    // A new surface matching the client size replaces the old one after a resize.
                    g = m_Graph.CreateMemoryGraphics(ClientSize);
                    m_bSizeChanged = false;
                }
                else
                {
                    // Undoes the clip and translation the previous rebuild left on the shared
                    // surface; otherwise axes and titles would be clipped and shifted.
                    g = m_Graph.MemoryGraphics;
                    g.ResetClip();
                    g.ResetTransform();
                }
                m_Graph.EraseBackground(BackColor);

                // The erase already painted BackColor, so the plot area is filled only when its
                // colour differs.
                if (m_PlotBackgroundBrush.Color != BackColor)
                {
                    g.FillRectangle(m_PlotBackgroundBrush, m_PlotRectangle);
                }

                //1.draw x axis
                m_XAxis.Location = new Point(m_LeftTopMargin.X, Size.Height - m_RightBottomMargin.Y);
                // X axis origin is the plot's bottom-left corner; its grid lines reach upward by
                // the plot height.
                m_XAxis.Length = m_PlotRectangle.Size.Width;
                m_XAxis.LogicMax = m_XLogicMax;
                m_XAxis.LogicMin = m_XLogicMin;
                m_XAxis.DrawGrid(g, m_AxisPen, Font, m_PlotRectangle.Size.Height, true);


                //2.Y
                m_YAxis.Location = new Point(m_LeftTopMargin.X, Size.Height - m_RightBottomMargin.Y);
                // Y axis shares the origin; its grid lines reach rightward by the plot width.
                m_YAxis.Length = m_PlotRectangle.Size.Height;

                if (m_bYAxisFollowXAxis == true)
                {
                    // Gives both axes the same units per pixel; e.g. X 0..100 over 300 px and Y
                    // length 200 from 0 sets YLogicMax to 66.67.
                    m_YLogicMax = m_YLogicMin + (m_XLogicMax - m_XLogicMin) * m_YAxis.Length / m_XAxis.Length;
                
                }
                m_YAxis.LogicMin = m_YLogicMin;
                m_YAxis.LogicMax = m_YLogicMax;
                m_YAxis.DrawGrid(g, m_AxisPen, Font, m_PlotRectangle.Size.Width,true);


                //3.draw X's title and Y's title.
                if (m_XTitle != null && m_XTitle.Length > 0)//XTitle
                {
                    // Centred horizontally, XTitleBottomMargin above the control's bottom edge.
                    SizeF sizef = g.MeasureString(m_XTitle, SystemFonts.DefaultFont);
                    g.DrawString(
                        m_XTitle,
                        SystemFonts.DefaultFont,
                        m_FontBrush,
                        (Size.Width - sizef.Width) / 2,
                        Size.Height - sizef.Height - m_XTitleBottomMargin);

                }


                if (m_YTitle != null && m_YTitle.Length > 0)
                {
                    SizeF sizef = g.MeasureString(m_YTitle, SystemFonts.DefaultFont);
                    // Moves to the title's start and rotates 270 degrees so the text reads bottom
                    // to top, centred along the Y axis.
                    g.TranslateTransform(m_YTitleLeftMargin, m_YAxis.Location.Y - (m_YAxis.Length - sizef.Width) / 2);
                    g.RotateTransform(270);
                    g.DrawString(
                        m_YTitle,
                        SystemFonts.DefaultFont,
                        m_FontBrush,
                        0,
                        0);
                    // Reset so the border and later drawing are not rotated.
                    g.ResetTransform();
                }

                //draw boder rectangle
                g.DrawRectangle(
                    Pens.Black,
                    m_LeftTopMargin.X - 1,
                    m_LeftTopMargin.Y - 1,
                    m_XAxis.Length + 2,
                    m_YAxis.Length + 2);

                // Runs with the memory surface unclipped and untranslated, before any plot-area
                // drawing.
                if (OnBeforeDrawChart != null)
                {
                    OnBeforeDrawChart(this, e);
                }

                // Clip is set in client pixels before translating; afterwards the plot-relative
                // pixels from LogicToX and LogicToY land inside the plot rectangle.
                g.SetClip(m_PlotRectangle);
                g.TranslateTransform(m_LeftTopMargin.X, m_LeftTopMargin.Y);
                if (OnDrawChart != null)
                {
                    OnDrawChart(this, e);
                }
                // Later paints, such as those from Invalidate, now only copy the finished image.
                m_bNeedRebuild = false;
            }
            if (m_PaintBeforePlot == false)
            {
                // Skipped when PaintBeforePlot is set, leaving the screen to whatever OnPlot
                // draws.
                m_Graph.PaintToScreen(e.Graphics);
            }

            if (OnPlot != null)
            {
                // OnPlot gets the same clip and translation on the screen graphics; its drawing
                // sits over the copied image and is repeated on each paint without touching the
                // image.
                e.Graphics.SetClip(m_PlotRectangle);
                e.Graphics.TranslateTransform(m_LeftTopMargin.X, m_LeftTopMargin.Y);
                OnPlot(this, e);
            }
        }

        /// <summary>
        /// Repaints only the plot area of the existing memory image, so a rebuild must have created
        /// it first. Axis location, length and range stay as the last rebuild set them.
        /// </summary>
        public void UpdateChart()
        {

            Graphics g = m_Graph.MemoryGraphics;
            // TranslateTransform adds to the current transform, so the translation left by the
            // previous rebuild or call must be cleared first.
            g.ResetTransform();
            g.FillRectangle(m_PlotBackgroundBrush, m_PlotRectangle);
           
            // Labels are off because only the plot area is repainted; the label areas keep their
            // old content.
            m_XAxis.DrawGrid(g, m_AxisPen, Font, m_PlotRectangle.Size.Height, false);
            m_YAxis.DrawGrid(g, m_AxisPen, Font, m_PlotRectangle.Size.Width, false);
            //draw boder rectangle
            g.DrawRectangle(
                Pens.Black,
                m_LeftTopMargin.X - 1,
                m_LeftTopMargin.Y - 1,
                m_XAxis.Length + 2,
                m_YAxis.Length + 2);

            if (OnBeforeDrawChart != null)
            {
                // Handlers get null arguments here, unlike during a rebuild.
                OnBeforeDrawChart(this, null);
            }

            g.SetClip(m_PlotRectangle);
            g.TranslateTransform(m_LeftTopMargin.X, m_LeftTopMargin.Y);
            if (OnDrawChart != null)
            {
                OnDrawChart(this, null);
            }

            // Invalidate does not set the rebuild flag, so the next paint just copies the updated
            // image.
            Invalidate();
        }

        /// <summary>
        /// Draws PlotPoints into the memory image; null or empty arrays draw nothing.
        /// </summary>
        public void PlotLines(Graphics g)
        {
            if (m_PlotPoints != null && m_PlotPoints.Length > 0)
            {
                if (m_PlotTypeIsBar == true)
                {
                    for (int i = 0; i < m_PlotPoints.Length; i++)
                    {
                        // Bar mode draws one vertical line per point, from logical y 0 up to the
                        // point's y.
                        DrawLine(m_PlotPen, m_PlotPoints[i].X,0, m_PlotPoints[i].X, m_PlotPoints[i].Y);
                    }
                }
                else
                {
                    // Line mode joins the points in array order, starting the pen at the first
                    // one.
                    SetLogicStartPoint(m_PlotPoints[0]);
                    for (int i = 1; i < m_PlotPoints.Length; i++)
                    {
                        DrawLineTo(m_PlotPen, m_PlotPoints[i]);
                    }
                }
            }
        }


        public int LogicToY(float y) 
        {
            // Flips the axis so larger values sit higher; e.g. Y 0..100 over 200 px maps 25 to 200
            // - 50 = 150.
            return m_YAxis.Length-m_YAxis.ToPhycical(y);
        }

        /// <summary>
        /// Sets the pen position for the next DrawLineTo without drawing.
        /// </summary>
        public void SetLogicStartPoint(float x, float y) 
        {
            m_StartPoint.X = m_XAxis.ToPhycical(x);
            m_StartPoint.Y =  m_YAxis.Length-m_YAxis.ToPhycical(y);
        }

        public void SetLogicStartPoint(PointF point)
        {
            m_StartPoint.X = m_XAxis.ToPhycical(point.X);
            m_StartPoint.Y = m_YAxis.Length - m_YAxis.ToPhycical(point.Y);
        }

        /// <summary>
        /// Draws on the memory image in plot-relative pixels, so it belongs inside OnDrawChart or
        /// after a rebuild.
        /// </summary>
        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2) 
        {
            m_Graph.MemoryGraphics.DrawLine(
                pen,
                LogicToX(x1),
                LogicToY(y1),
                LogicToX(x2),
                LogicToY(y2));
        }


        public void DrawLine(Pen pen, PointF point1, PointF point2)
        {
            m_Graph.MemoryGraphics.DrawLine(
                pen,
                LogicToX(point1.X),
                LogicToY(point1.Y),
                LogicToX(point2.X),
                LogicToY(point2.Y));
        }

        /// <summary>
        /// Draws from the pen position to the given point and leaves the pen there, so calls chain
        /// into a polyline.
        /// </summary>
        public void DrawLineTo(Pen pen, float x, float y) 
        {
            int px = LogicToX(x);
            int py = LogicToY(y);
            m_Graph.MemoryGraphics.DrawLine(pen, m_StartPoint.X, m_StartPoint.Y, px, py);
            m_StartPoint.X = px;
            m_StartPoint.Y = py;
        }
        public void DrawLineTo(Pen pen, PointF point)
        {
            int px = LogicToX(point.X);
            int py = LogicToY(point.Y);
            m_Graph.MemoryGraphics.DrawLine(pen, m_StartPoint.X, m_StartPoint.Y, px, py);
            m_StartPoint.X = px;
            m_StartPoint.Y = py;
        }

        /// <summary>
        /// Radius is in logical units along both axes, so unequal axis scales give an ellipse.
        /// </summary>
        public void DrawCircle(Pen pen, float originX, float originY, float radius) 
        {
            int left = LogicToX(originX - radius);
            int top = LogicToY(originY + radius);
            int right = LogicToX(originX + radius);
            int bottom = LogicToY(originY - radius);
            m_Graph.MemoryGraphics.DrawEllipse(pen, left, bottom, right - left, top - bottom);
        }
        
       
        /// <summary>
        /// Same mapping as the memory-image overloads but draws on the caller's surface, such as
        /// the screen graphics OnPlot receives.
        /// </summary>
        public void DrawLine(Graphics g, Pen pen, float x1, float y1, float x2, float y2) 
        {
            g.DrawLine(pen, LogicToX(x1), LogicToY(y1), LogicToX(x2), LogicToY(y2));
        }


        public void DrawLine(Graphics g, Pen pen, PointF point1, PointF point2)
        {
            g.DrawLine(pen, LogicToX(point1.X), LogicToY(point1.Y), LogicToX(point2.X), LogicToY(point2.Y));
        }

        public void DrawLineTo(Graphics g, Pen pen, float x, float y) 
        {
            int px = LogicToX(x);
            int py = LogicToY(y);
            g.DrawLine(pen, m_StartPoint.X, m_StartPoint.Y, px, py);
            m_StartPoint.X = px;
            m_StartPoint.Y = py;
        }

        public void DrawLineTo(Graphics g, Pen pen, PointF point)
        {
            int px = LogicToX(point.X);
            int py = LogicToY(point.Y);
            g.DrawLine(pen, m_StartPoint.X, m_StartPoint.Y, px, py);
            m_StartPoint.X = px;
            m_StartPoint.Y = py;
        }

        public void DrawCircle(Graphics g, Pen pen, float originX, float originY, float radius) 
        {
            int left = LogicToX(originX - radius);
            int top = LogicToY(originY + radius);
            int right = LogicToX(originX + radius);
            int bottom = LogicToY(originY - radius);
            g.DrawEllipse(pen, left, bottom, right - left, top - bottom);
        }

        protected override void OnResize(EventArgs e)
        {
            // The flag makes the rebuild recreate the surface and plot rectangle; Refresh then
            // forces that rebuild.
            m_bSizeChanged = true;
            base.OnResize(e);
            Refresh();
        }

        public override void Refresh()
        {
            // Set before base.Refresh so the paint it triggers rebuilds the image.
            m_bNeedRebuild = true;
            base.Refresh();
        }

        /// <summary>
        /// Left empty so the background is not cleared before the memory image is copied over the
        /// client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Shifts the X range by ratio times its width, stopping at the limits; e.g. 0..100, ratio
        /// 0.1, MaxLogicLimit.X 105 moves by 5 to 5..105. At a limit nothing happens.
        /// </summary>
        public void MoveUpDown(float ratio) 
        {
            float delt = (XLogicMax - XLogicMin) * ratio;
            if (delt > 0 && m_XLogicMax < m_MaxLogicLimit.X)
            {
                if (m_XLogicMax + delt > m_MaxLogicLimit.X)
                {
                    delt = m_MaxLogicLimit.X - m_XLogicMax;
                }
                m_XLogicMax += delt;
                m_XLogicMin += delt;

                Refresh();
            }
            else if (delt < 0 && m_XLogicMin > m_MinLogicLimit.X)
            {
                if (m_XLogicMin + delt < m_MinLogicLimit.X)
                {
                    delt = m_MinLogicLimit.X - m_XLogicMin;
                }
                m_XLogicMax += delt;
                m_XLogicMin += delt;

                Refresh();
            }
            
        }

        /// <summary>
        /// Same shift and clamping as MoveUpDown, applied to the Y range and the limits' Y values.
        /// </summary>
        public void MoveLeftRigh(float ratio)
        {
            float delt = (YLogicMax - YLogicMin) * ratio;
            if (delt > 0 && m_YLogicMax < m_MaxLogicLimit.Y)
            {
                if (m_YLogicMax + delt > m_MaxLogicLimit.Y)
                {
                    delt = m_MaxLogicLimit.Y - m_YLogicMax;
                }
                m_YLogicMax += delt;
                m_YLogicMin += delt;

                Refresh();
            }
            else if (delt < 0 && m_YLogicMin > m_MinLogicLimit.Y)
            {
                if (m_YLogicMin + delt < m_MinLogicLimit.Y)
                {
                    delt = m_MinLogicLimit.Y - m_YLogicMin;
                }
                m_YLogicMax += delt;
                m_YLogicMin += delt;

                Refresh();
            }
        }

        /// <summary>
        /// Pulls both ends of both ranges inward by ratio times the span, e.g. 0..100 at 0.1
        /// becomes 10..90, only while both spans exceed the given limits.
        /// </summary>
        public void ZoomIn(float ratio, float limitX,float limitY)
        {
            float deltX = XLogicMax - XLogicMin;
            float deltY = YLogicMax - YLogicMin;

            float zoomDeltX = deltX * ratio;
            float zoomDeltY = deltY * ratio;

            if (deltX > limitX && deltY>limitY)
            {
                XLogicMax -= zoomDeltX;
                XLogicMin += zoomDeltX;

                YLogicMax -= zoomDeltY;
                YLogicMin += zoomDeltY;

                Refresh();
            }
        }

        /// <summary>
        /// Pushes both ends outward by ratio times the span, e.g. 10..90 at 0.1 becomes 2..98,
        /// while either span is smaller than its limit span; the new ends are not clamped.
        /// </summary>
        public void ZoomOut(float ratio)
        {
            float deltX = XLogicMax - XLogicMin;
            float deltY = YLogicMax - YLogicMin;

            float zoomDeltX = deltX * ratio;
            float zoomDeltY = deltY * ratio;

            float maxXTemp = XLogicMax + zoomDeltX;
            float minXTemp = XLogicMin - zoomDeltX;

            float maxYTemp = YLogicMax + zoomDeltY;
            float minYTemp = YLogicMin - zoomDeltY;

            if (
                deltX < m_MaxLogicLimit.X - m_MinLogicLimit.X ||
                deltY < m_MaxLogicLimit.Y - m_MinLogicLimit.Y)
            {
                XLogicMax = maxXTemp;
                XLogicMin = minXTemp;
                YLogicMax = maxYTemp;
                YLogicMin = minYTemp;
                Refresh();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Dragging to pan is enabled only when AllowDrop is true.
            if (!AllowDrop)
                return;
            if (e.Button == MouseButtons.Left)
            {
                m_DragPoint = new Point(e.X, e.Y);
                if (m_PlotRectangle.Contains(m_DragPoint))
                {
                    m_bBeginDrag = true;
                    Cursor = Cursors.Hand;
                }
            }

        }

        /// <summary>
        /// Pans by the drag distance when the button is released inside the plot; a release outside
        /// leaves the ranges unchanged.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!AllowDrop)
                return;
            if (e.Button == MouseButtons.Left && m_bBeginDrag == true && m_PlotRectangle.Contains(e.X, e.Y) == true)
            {
                // Signs make the content follow the mouse: dragging right lowers the X range,
                // dragging down raises the Y range.
                int deltY_UpDown = -e.X + m_DragPoint.X;
                int deltX_LeftRight = e.Y - m_DragPoint.Y;

                // Pixels become logical units by dividing by pixels per unit; e.g. scale 3, drag
                // right 30 px gives -10.
                float logicDeltX_UpDown = deltY_UpDown / m_XAxis.LogicScale;
                float logicDeltY_LeftRight = deltX_LeftRight / m_YAxis.LogicScale;
                if(logicDeltX_UpDown>0 && m_XLogicMax<m_MaxLogicLimit.X)
                {
                    if(m_XLogicMax + logicDeltX_UpDown>m_MaxLogicLimit.X)
                    {
                        logicDeltX_UpDown = m_MaxLogicLimit.X- m_XLogicMax;
                    }
                    m_XLogicMax += logicDeltX_UpDown;
                    m_XLogicMin += logicDeltX_UpDown;
                    // Set directly so the repaint below rebuilds only when a range changed.
                    m_bNeedRebuild = true;
                }
                else if (logicDeltX_UpDown < 0 && m_XLogicMin > m_MinLogicLimit.X)
                {
                    if (m_XLogicMin + logicDeltX_UpDown < m_MinLogicLimit.X)
                    {
                        logicDeltX_UpDown = m_MinLogicLimit.X - m_XLogicMin;
                    }
                    m_XLogicMax += logicDeltX_UpDown;
                    m_XLogicMin += logicDeltX_UpDown;

                    m_bNeedRebuild = true;
                }

                if (logicDeltY_LeftRight > 0 && m_YLogicMax < m_MaxLogicLimit.Y)
                {
                    if (m_YLogicMax + logicDeltY_LeftRight > m_MaxLogicLimit.Y)
                    {
                        logicDeltY_LeftRight = m_MaxLogicLimit.Y - m_YLogicMax;
                    }
                    m_YLogicMax += logicDeltY_LeftRight;
                    m_YLogicMin += logicDeltY_LeftRight;
                    m_bNeedRebuild = true;
                }
                else if (logicDeltY_LeftRight < 0 && m_YLogicMin > m_MinLogicLimit.Y)
                {
                    if (m_YLogicMin + logicDeltY_LeftRight < m_MinLogicLimit.Y)
                    {
                        logicDeltY_LeftRight = m_MinLogicLimit.Y - m_YLogicMin;
                    }
                    m_YLogicMax += logicDeltY_LeftRight;
                    m_YLogicMin += logicDeltY_LeftRight;

                    m_bNeedRebuild = true;
                }

                Cursor = Cursors.Default;
                // base.Refresh is used because this.Refresh would set the rebuild flag even when
                // no range moved.
                base.Refresh();
            }
            // Cleared on every release, whether or not a pan happened.
            m_bBeginDrag = false;
        }

	}
}
