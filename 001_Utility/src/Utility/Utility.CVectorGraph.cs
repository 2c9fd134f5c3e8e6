/*
 * Draws a phasor diagram: a dial with twelve angle labels 30 degrees apart, and a line from the
 * centre for each enabled phasor, scaled so the largest magnitude in its group reaches the vector
 * radius. All drawing goes into an off-screen CMemoryGraph. The canvas Paint handler hands its
 * Graphics to that buffer's PaintToScreen. Setting Canvas hooks Paint and SizeChanged, and a size
 * change rebuilds the buffer, recomputes the centre and radii, and redraws. An optional ListView
 * shows one row per phasor, in phasor order, with its name, magnitude and angle; selecting a
 * single row makes that vector draw last and thicker. Canvas and PannelFont must be set before
 * anything is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;
using Communication;

namespace Utility
{
    public class CVectorsGraph : IDisposable
    {
        /// <summary>
        /// Pixel gaps between the canvas edge and the dial outline in the free-ratio layout;
        /// Xmargin also serves as the 30 degree step between dial ticks.
        /// </summary>
        const int     Xmargin = 30;
        const int     Ymargin = 20;
        /// <summary>
        /// Padding is the distance from the vector radius out to the dial outline, and Padding1 is
        /// how far each tick reaches inward from that outline.
        /// </summary>
        const int     Padding = 8;
        const int   Padding1 = 4;

        /// <summary>
        /// Phasor i also owns m_VectorPens[i] and list row i, so these three must stay in the same
        /// order.
        /// </summary>
        CCollection<CPhasorVector>      m_Phasors;

        ListView                        m_List;
        Control                         m_Canvas;
        /// <summary>
        /// Largest magnitude per GroupIndex, recomputed on every DrawVectors; its length is the
        /// highest GroupIndex plus one.
        /// </summary>
        float[]                         m_MagMax;
        Size                            m_Size;
        /// <summary>
        /// Centre of the canvas, and the horizontal and vertical pixel lengths that a full-scale
        /// vector reaches.
        /// </summary>
        Point                           m_Origin;
        int                             Rx;
        int                             Ry;

        Pen                             m_PanelPen;
        Pen                             m_PanelTextPen;
        SolidBrush                      m_BackgroundBrush;
        SolidBrush                      m_PannelBrush;
        Font                            m_Font;

        /// <summary>
        /// Labels for tick positions going clockwise from the top; the two arrays differ only in
        /// the sign of the angles.
        /// </summary>
        string[]                        m_PannelTextAntiClock = new string[]{" 0", " +30", " +60", "+90", "+120", "+150", "180", "-150", "-120", "-90", "-60", "-30"};
        string[]                        m_PannelTextClockwise = new string[]{" 0", " -30", " -60", "-90", "-120", "-150", "180", "+150", "+120", "+90", " +60", "+30"};

        /// <summary>
        /// Per-position pixel nudges added to each label's drawing point in DrawPannel.
        /// </summary>
        int[]                           text_cx = new int[]{  4,  4,  4, 4, 3, 1, -2,-4,-4, 0,-5,-5}; 
        int[]                           text_cy = new int[]{  0, -1, -1,-1, 0, 0,  0, 1, 1, 0, 0, 0}; 

        CMemoryGraph                    m_Graph;
        Pen[]                           m_VectorPens;
        AdjustableArrowCap              m_Cap;
        /// <summary>
        /// -1 means no selection; otherwise it is the phasor index drawn last with a 3 pixel pen.
        /// </summary>
        public int                      SelectedIndex;

        public string AngleFormatString = "F0";
        /// <summary>
        /// Set in the constructor from character code 176 and appended after every angle value
        /// shown.
        /// </summary>
        public string CharOfDegree;
        /// <summary>
        /// AngleClockwise chooses the label set and mirrors vectors horizontally, ZeroDirectionUp
        /// puts zero at the top or at the right, and FixedXYRatio forces equal radii; all three are
        /// read only when drawing or sizing.
        /// </summary>
        protected bool               m_AngleClockwise = true;
        protected bool               m_ZeroDirectionUp = true;
        protected bool               m_bFixedXYRatio;


        /// <summary>
        /// With a null collection, the pens, arrow cap and m_MagMax all stay null, and drawing
        /// shows only the dial. Otherwise, each phasor gets its own 1 pixel pen, all sharing one
        /// arrow cap. m_MagMax is sized from the highest GroupIndex; for example, groups 0, 0 and 1
        /// give a length of 2.
        /// </summary>
        public CVectorsGraph( CCollection<CPhasorVector> phasors )
        {
            CharOfDegree = ((Char)(176)).ToString();
            m_Phasors = phasors;

            m_PanelPen            = new Pen(Color.Black);
            m_PanelTextPen        = new Pen(Color.Navy);
            m_BackgroundBrush     = new SolidBrush(Color.White);
            m_PannelBrush         = new SolidBrush(Color.Navy);
            m_Graph               = new CMemoryGraph();

            SelectedIndex         = -1;
            if( m_Phasors != null )
            {
                m_VectorPens      = new Pen[m_Phasors.Count];
                m_Cap             = new AdjustableArrowCap(3.0f, 3.0f, true);
                int group_max     = 0;

                for( int i=0; i<m_Phasors.Count; i++ )
                {
                    CPhasorVector phasor                = m_Phasors[i];
                    if (phasor.GroupIndex > group_max) group_max = phasor.GroupIndex;
                    m_VectorPens[i]         = new Pen(phasor.Color);
                    m_VectorPens[i].Width   = 1.0F;
                    m_VectorPens[i].CustomEndCap = m_Cap;
                }
                m_MagMax                    = new float[group_max + 1];
            }
        }

        /// <summary>
        /// DrawPannel passes this font to DrawString, so it must be set before the first Draw.
        /// </summary>
        public Font PannelFont{ set{ m_Font = value; } }
    
        public bool AngleClockwise
        {
            get{ return m_AngleClockwise; }
            set{ m_AngleClockwise = value; }
        }

        public bool ZeroDirectionUp
        {
            get{ return m_ZeroDirectionUp; }
            set{ m_ZeroDirectionUp = value; }
        }

        /// <summary>
        /// Radii are computed only in the CanvasSize setter, so a change here shows only after the
        /// next resize or CanvasSize assignment.
        /// </summary>
        public bool FixedXYRatio
        {
            get{ return m_bFixedXYRatio; }
            set{ m_bFixedXYRatio = value; }
        }

        /// <summary>
        /// The setter subscribes the selection handler and then adds one row per phasor with
        /// columns for name, zero magnitude with unit, and zero angle. UseItemStyleForSubItems is
        /// turned off so each cell can take the phasor's colour, or light grey when the phasor is
        /// disabled. UpdateValue, EnalbeVector and the selection handler address rows by phasor
        /// index, so no other code may add rows.
        /// </summary>
        public ListView ListVectors
        {
            set
            {
                m_List                      = value;
                if( m_List != null )
                {
                    m_List.SelectedIndexChanged+=new EventHandler(ListVector_SelectedIndexChanged);

                    if( m_Phasors == null ) return;

                    m_List.BeginUpdate();            
                    for( int i=0; i<m_Phasors.Count; i++ )
                    {
                        CPhasorVector v     = m_Phasors[i];
                        ListViewItem item   = new ListViewItem( v.Name );
                        item.UseItemStyleForSubItems = false;
                        item.SubItems.Add( "0  " + v.Unit );
                        item.SubItems.Add( "0" + CharOfDegree );
                        item.SubItems[0].ForeColor = v.Enable ? v.Color : Color.LightGray;
                        item.SubItems[1].ForeColor = v.Enable ? v.Color : Color.LightGray;
                        item.SubItems[2].ForeColor = v.Enable ? v.Color : Color.LightGray;

                        m_List.Items.Add( item );
                    }
                    m_List.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Rewrites the magnitude and angle text of each row from the current vectors, using each
        /// phasor's own FormatString for the magnitude and AngleFormatString for the angle. Nothing
        /// is redrawn here.
        /// </summary>
        public void UpdateValue()
        {
            if( m_List != null )
            {
                m_List.BeginUpdate();

                for( int i=0; i<m_Phasors.Count; i++ )
                {
                    m_List.Items[i].SubItems[1].Text = m_Phasors[i].Vector.Magnitude.ToString(m_Phasors[i].FormatString) + "  " + m_Phasors[i].Unit;
                    m_List.Items[i].SubItems[2].Text = m_Phasors[i].Vector.Angle.ToString(AngleFormatString) + CharOfDegree;

                }
                m_List.EndUpdate();
            }
        }

        /// <summary>
        /// Redraws only into the off-screen buffer; the screen changes at the canvas's next Paint.
        /// </summary>
        public void Refresh()
        {
            Draw();
        }

        /// <summary>
        /// Exactly one selected row picks that phasor; no selection, or more than one, clears it.
        /// Only the inner disc and vectors are redrawn, and Invalidate makes the canvas repaint
        /// from the buffer.
        /// </summary>
        private void ListVector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_List.SelectedItems.Count == 1)
            {
                SelectedIndex = (int)m_List.SelectedIndices[0];
            }
            else
            {
                SelectedIndex = -1;
            }
            UpdatePhasors();
            m_Canvas.Invalidate();
        }

        /// <summary>
        /// Draw reads this control's BackColor and the selection handler calls its Invalidate, so
        /// it must be assigned before either runs.
        /// </summary>
        public Control Canvas
        {
            set
            {
                m_Canvas                    = value;
                m_Canvas.Paint             += new PaintEventHandler(On_Paint );
                m_Canvas.SizeChanged       += new EventHandler(On_SizeChanged);
            }
        }

        public Point Location
        {
            set
            {
                m_Graph.Location = value;
            }
        }

        private void On_Paint(object sender, PaintEventArgs e)
        {
            m_Graph.PaintToScreen(e.Graphics);
        }

        /// <summary>
        /// Rebuilds the buffer and radii through CanvasSize, then asks the canvas to repaint from
        /// the new buffer.
        /// </summary>
        private void On_SizeChanged(object sender, EventArgs e)
        {
            CanvasSize = m_Canvas.Size;
            m_Canvas.Invalidate();
        }

        /// <summary>
        /// The setter recreates the buffer at the new size and centres the origin using integer
        /// halves. For example, 400x300 in the free layout gives Rx = 200-30-8 = 162 and Ry =
        /// 150-20-8 = 122. With FixedXYRatio, both radii take the smaller value, 122, so the dial
        /// is a circle. It ends by calling Draw.
        /// </summary>
        public Size CanvasSize
        {
            get{ return m_Size; }
            set
            {
                m_Size                      = value;
                m_Graph.CreateMemoryGraphics( value );
                m_Origin.X                  = m_Size.Width / 2;
                m_Origin.Y                  = m_Size.Height / 2;

                if (m_bFixedXYRatio)
                {
                    int  w = m_Size.Width / 2 - Xmargin - Padding;
                    int  h = m_Size.Height / 2 - Ymargin - Padding;
                    if (w > h)
                    {
                        Rx = h;
                        Ry = h;
                    }
                    else
                    {
                        Rx = w;
                        Ry = w;
                    }
                }
                else
                {
                    Rx                          = m_Size.Width / 2 - Xmargin - Padding;
                    Ry                          = m_Size.Height / 2 - Ymargin - Padding;
                }
                Draw();
            }
        }


        /// <summary>
        /// Below 76 by 56 only the background is painted. At exactly those sizes Rx = 38-30-8 and
        /// Ry = 28-20-8 are both zero, and anything smaller would make them negative.
        /// </summary>
        public void Draw()
        {
            m_Graph.EraseBackground(m_Canvas.BackColor);
            if( m_Size.Height >= 56 && m_Size.Width >= 76 )
            {
                DrawPannel( m_Graph.MemoryGraphics );
                DrawVectors( m_Graph.MemoryGraphics );
            }
        }

        /// <summary>
        /// Clears only the ellipse of radius Rx+1 by Ry+1 and redraws the vectors. The outline,
        /// ticks (which start at Rx+4) and labels are left in place, which is cheaper than a full
        /// Draw.
        /// </summary>
        public void UpdatePhasors()
        {
            if( m_Size.Height >= 56 && m_Size.Width >= 76 )
            {
            	m_Graph.MemoryGraphics.FillEllipse(m_BackgroundBrush, m_Origin.X - Rx - 1, m_Origin.Y - Ry - 1, Rx + Rx + 2, Ry + Ry + 2 );    
                DrawVectors(m_Graph.MemoryGraphics );
            }
        }

        /// <summary>
        /// Updates the flag and greys or recolours the list row; the diagram changes only at the
        /// next Draw or UpdatePhasors.
        /// </summary>
        public void EnalbeVector( int index, bool enabled )
        {
            m_Phasors[index].Enable     = enabled;
            if( m_List != null )
            {
                Color color = enabled ? m_Phasors[index].Color : Color.LightGray;
                m_List.Items[ index ].SubItems[ 0 ].ForeColor = color;
                m_List.Items[ index ].SubItems[ 1 ].ForeColor = color;
                m_List.Items[ index ].SubItems[ 2 ].ForeColor = color;
            }
        }


        /// <summary>
        /// A reference with magnitude below 0.01 is rejected with false and nothing is changed.
        /// Otherwise it is scaled to unit length, for example (3,4) with magnitude 5 becomes
        /// (0.6,0.8), and passed to every phasor's Vector.Conjugate. No redraw follows.
        /// </summary>
        public bool SetReference( CComplex reference )
        {
            float mag               = reference.Magnitude;
            if( mag  < 0.01 )
            {
			    return false; //abnormal data
            }

            reference.R            /= mag;
            reference.I            /= mag;

            for( int i=0;  i<m_Phasors.Count; i++ )
            {
                m_Phasors[i].Vector.Conjugate( reference );

            }
            return true;
        }

        /// <summary>
        /// In the fixed-ratio layout the dial is a circle of radius Rx+8 around the origin; in the
        /// free layout it is an ellipse filling the canvas inside the margins. Either way the code
        /// fills it inset by 1 pixel, draws a black outline, and adds a grey ring 2 pixels inside.
        /// </summary>
        void DrawPannel( Graphics graph)
        {
            if (m_bFixedXYRatio)
            {
                int rx = Rx + 8;
                int ry = Ry + 8;
                graph.FillEllipse(m_BackgroundBrush, m_Origin.X - rx + 1, m_Origin.Y - ry + 1, rx + rx - 2, ry + ry - 2);                
                graph.DrawEllipse(m_PanelPen, m_Origin.X - rx, m_Origin.Y - ry, rx + rx, ry + ry);
                graph.DrawEllipse(Pens.Gray, m_Origin.X - rx + 2, m_Origin.Y - ry + 2, rx + rx - 4, ry + ry - 4);
            }
            else
            {
                graph.FillEllipse(m_BackgroundBrush, Xmargin + 1, Ymargin + 1, m_Size.Width - Xmargin * 2 - 2, m_Size.Height - Ymargin * 2 - 2);
                graph.DrawEllipse(m_PanelPen, Xmargin, Ymargin, m_Size.Width - Xmargin * 2, m_Size.Height - Ymargin * 2);
                graph.DrawEllipse(Pens.Gray, Xmargin + 2, Ymargin + 2, m_Size.Width - Xmargin * 2 - 4, m_Size.Height - Ymargin * 2 - 4);
            }
            float x, y, xx, yy;
            string text;
            string[] pannel_text = m_AngleClockwise ? m_PannelTextClockwise : m_PannelTextAntiClock;

            for( int i=0; i<12; i++ )
            {   
                // i*30 degrees, with x = sin and y = -cos, puts i=0 at the top and steps clockwise
                // on screen. For example, i=3 gives (1,0), the right side.
                x                           = (float)Math.Sin(Xmargin * i * Math.PI / 180 );
                y                           = -(float)Math.Cos(Xmargin * i * Math.PI / 180 );
                xx                          = (Rx + Padding) * x + m_Origin.X;
                yy                          = (Ry + Padding) * y + m_Origin.Y;
                // Each tick runs from the outline at radius Rx+Padding, 4 pixels inward.
                graph.DrawLine( m_PanelPen, xx, yy, xx - Padding1 * x, yy - Padding1 * y );
                // Labels sit 12 pixels further out horizontally and 8 vertically, then shift by
                // -12,-6 plus the per-position nudge.
                xx                          = (Rx + Padding + 12) * x + m_Origin.X;
                yy                          = (Ry + Padding + 8 ) * y + m_Origin.Y;
                // With zero not at the top, position i shows label (i+9)%12, so label 0 lands at
                // i=3, the right side; in the clockwise set, +90 then lands at the top.
                text = m_ZeroDirectionUp ? pannel_text[i] : pannel_text[(i + 9) % 12];
                graph.DrawString( text, m_Font, m_PannelBrush, xx + text_cx[i] - 12, yy + text_cy[i] - 6 );

            }
        }           


        void DrawVectors(Graphics graph )
        {
            if( m_Phasors == null ) return;
            float x;
            float y;
            float mag;
            bool selected_vector = false;

            // The tiny floor keeps a group whose magnitudes are all zero from dividing by zero
            // below.
            for( int i=0; i<m_MagMax.Length; i++ ) m_MagMax[i] = 0.000001F;

            // The maximum includes disabled and below-threshold phasors, so hiding one does not
            // rescale the others. For example, magnitudes 50 and 100 in one group draw at half and
            // full radius.
            for( int i=0; i<m_Phasors.Count; i++ )
            {
                CPhasorVector v             = m_Phasors[i];
                mag                         = v.Vector.Magnitude;                    
                if( mag > m_MagMax[v.GroupIndex] ) m_MagMax[v.GroupIndex] = mag;
            }

            for( int i=0; i<m_Phasors.Count; i++ )
            {
                CPhasorVector v             = m_Phasors[i];
                // Disabled and below-threshold phasors are skipped before the selection check, so
                // a hidden phasor is never drawn even when selected. The selected one is deferred
                // so that it lands on top.
                if(!v.Enable) continue;
                mag                         = v.Vector.Magnitude;
                if( mag < v.Threshold  ) continue;
			    if( SelectedIndex == i ) 
			    {
				    selected_vector                     = true;
				    continue;
			    }

                if (m_ZeroDirectionUp)
                {
                    x = v.Vector.R / m_MagMax[v.GroupIndex];
                    y = v.Vector.I / m_MagMax[v.GroupIndex];
                }
                else
                {
                    y = -v.Vector.R / m_MagMax[v.GroupIndex];
                    x = v.Vector.I / m_MagMax[v.GroupIndex];                    
                    if (!m_AngleClockwise) { x = -x; y = -y; }
                }

                if (m_AngleClockwise)
                {
                    y = -y;
                }
                // The width is reset because this pen may still be 3 pixels wide from an earlier
                // selection.
                m_VectorPens[i].Width 	    = 1.0F;
                graph.DrawLine( m_VectorPens[i], m_Origin.X, m_Origin.Y, m_Origin.X + Rx * y, m_Origin.Y - Ry * x );
            }

            // The selected phasor is drawn with the same mapping as the loop above, but last and 3
            // pixels wide, so it shows over the others.
            if( selected_vector )
            {
                CPhasorVector v             = m_Phasors[SelectedIndex];
                mag                         = v.Vector.Magnitude;

                if (m_ZeroDirectionUp)
                {
                    x = v.Vector.R / m_MagMax[v.GroupIndex];
                    y = v.Vector.I / m_MagMax[v.GroupIndex];
                }
                else
                {
                    y = -v.Vector.R / m_MagMax[v.GroupIndex];
                    x = v.Vector.I / m_MagMax[v.GroupIndex];                    
                    if (!m_AngleClockwise) { x = -x; y = -y; }
                }

                if (m_AngleClockwise)
                {
                    y = -y;
                }
                m_VectorPens[SelectedIndex].Width = 3.0F;
                graph.DrawLine( m_VectorPens[SelectedIndex], m_Origin.X, m_Origin.Y, m_Origin.X + Rx * y, m_Origin.Y - Ry * x );
            }
        }

        /// <summary>
        /// The cap and pens are null when the graph was built without phasors, hence the checks.
        /// </summary>
        public void Dispose()
        {
            m_PanelPen.Dispose();
            m_PanelTextPen.Dispose();
            m_BackgroundBrush.Dispose();
            m_Graph.Dispose();
            if (m_Cap != null) m_Cap.Dispose();
            if (m_VectorPens == null) return;
            foreach (Pen pen in m_VectorPens)
            {
                pen.Dispose();
            }
        }
    }
}
