/*
 * Maps a logical value range onto a pixel length and draws one axis's grid lines and tick labels
 * with GDI+. DrawGrid first calls GetLogicStep, which picks a rounded tick spacing and also sets
 * the scale and offset that ToPhycical and LogicScale read. Those two therefore reflect the range
 * and length in force at the last GetLogicStep call. Location is the axis origin, where LogicMin
 * sits. Vertical chooses between horizontal grid lines stacked upward from it and vertical grid
 * lines spread rightward from it.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Utility
{
    public class CAxis
    {
        protected bool m_ShowLabel =true ;
        protected string m_FormatString = "F1";
    protected string m_AxisUnit;
    public CAxis()
	{
        m_ShowLabel = true;
	}
    /// <summary>
    /// Pixels per logical unit, Length / (LogicMax - LogicMin); written only by GetLogicStep.
    /// </summary>
    protected float m_Scale;
    /// <summary>
    /// Chosen so that LogicMin maps to pixel 0 and LogicMax maps to pixel Length.
    /// </summary>
    protected float m_Offset;
    protected float m_LogicMax;
    public float LogicMax 
    {
        get { return m_LogicMax; }
        set { m_LogicMax = value; }
    }

    [DefaultValue(true)]
    public bool ShowLabel
    {
        get
        {
            return m_ShowLabel;
        }
        set
        {
            m_ShowLabel = value;
        }
    }

    [DefaultValue(null)]
    public string AxisUnit
    {
        get
        {
            return m_AxisUnit;
        }
        set
        {
            m_AxisUnit = value;
        }
    }


    [DefaultValue("F1")]
    public string FormatString
    {
        get
        {
            return m_FormatString;
        }
        set
        {
            m_FormatString = value;
        }
    }


    protected float m_LogicMin;
    public float LogicMin 
    {
        get { return m_LogicMin; }
        set { m_LogicMin = value; }
    }


    protected bool m_Vertical;
    public bool Vertical
    {
        get { return m_Vertical; }
        set{m_Vertical = value;}
    }

    protected Point m_Location;
    public Point Location 
    {
        get { return m_Location; }
        set { m_Location = value; }
    }

    protected int m_Length;
    public int Length 
    {
        get { return m_Length; }
        set { m_Length = value; }
    }

    /// <summary>
    /// Wanted pixel distance between neighbouring grid lines; GetLogicStep turns the logical span
    /// it covers into a round step.
    /// </summary>
    protected int m_Step = 30;

    [DefaultValue(30)]
    public int Step
    {
        get
        {
            return m_Step;
        }
        set
        {
            m_Step = value;
        }
    }

    protected float m_MinimumLogicStep;
    public float MinimumLogicStep 
    {
        get { return m_MinimumLogicStep; }
        set { m_MinimumLogicStep = value; }
    }

    public float LogicScale
    {
        get { return m_Scale; }
    }

    /// <summary>
    /// Pixel distance from the origin for a logical value; e.g. range 0..100 over 300 px gives
    /// scale 3, so 50 maps to 150.
    /// </summary>
    public int ToPhycical(float size)
    {
        return (int)(m_Scale * size + m_Offset);
    }

    /// <summary>
    /// Refreshes m_Scale and m_Offset, then converts the span covered by Step pixels into a step of
    /// 1, 2, 5, 10 or 20 times a power of ten, never below MinimumLogicStep.
    /// </summary>
    public float GetLogicStep()
    {
        float delt = m_LogicMax - m_LogicMin;
        m_Scale = m_Length / delt;
        m_Offset = -m_Length * m_LogicMin / delt;
        // Base-10 exponent of that span; the 0.1 nudges below keep float results such as 0.9999
        // from truncating a whole decade low.
        double tempStep = Math.Log10(delt * m_Step / m_Length);
        int t = tempStep >= 0 ? (int)(tempStep + 0.1f) : (int)(tempStep - 0.1f) - 1;
        double t2 = Math.Pow(10, tempStep - t);
        double t3 = Math.Pow(10, t);
        int t4 = (int)(t2 + 0.1f);
        // Mantissa digit t4 below 1 keeps factor 1, 1 gives 2, 2 to 4 give 5, 5 to 9 give 10, and
        // 10 or more gives 20.
        int factor = 20;
        if (t4 < 10)
        {
            factor = 10;
        }
        if (t4 < 5)
        {
            factor = 5;
        }
        if (t4 < 2)
        {
            factor = 2;
        }
        if (t4 < 1)
        {
            factor = 1;
        }
        // E.g. span 100, Length 300, Step 30: raw 10, t = 1, t4 = 1, factor 2, step 20; span 50
        // gives raw 5, t4 = 5, step 10.
        float returnValue = (float)(factor * t3);
        return returnValue < m_MinimumLogicStep ? m_MinimumLogicStep : returnValue;
    }

    /// <summary>
    /// length is how far each grid line reaches across the plot, not the axis length; labels need
    /// both ShowLabel and showLabel true.
    /// </summary>
    public void DrawGrid(Graphics g, Pen pen, Font font, int length, bool showLabel)
    {
        float logicStep = GetLogicStep();
        int pixLocationTemp;
        string label;

        if (m_Vertical == true)
        {
            for (
                double logiccTemp = m_LogicMin; 
                logiccTemp <= m_LogicMax; 
                logiccTemp += logicStep)
            {
                // Snaps to a whole multiple of the step, truncating toward zero with a 0.01 nudge
                // against float error; e.g. min -30, step 20 gives -20.
                logiccTemp = (int)(logiccTemp / logicStep + (logiccTemp < 0 ? (-0.01f) : (0.01f))) * logicStep;
                // A value snapped below the minimum is skipped; e.g. min 5, step 20 snaps to 0, so
                // the first line is drawn at 20.
                if (logiccTemp >= m_LogicMin)
                {
                    // Screen y grows downward, so the pixel distance is subtracted from the
                    // origin.
                    pixLocationTemp = m_Location.Y - (int)(m_Scale * logiccTemp+m_Offset);
                    // Exactly zero is reachable because the snapped value is an integer times the
                    // step; that line is drawn silver and labelled "0" without FormatString.
                    if (logiccTemp == 0)
                    {
                        g.DrawLine(
                            Pens.Silver,
                            m_Location.X, pixLocationTemp,
                            m_Location.X + length, pixLocationTemp);
                        label = "0";
                    }
                    else
                    {
                        g.DrawLine(
                            pen,
                            m_Location.X, pixLocationTemp,
                            m_Location.X + length, pixLocationTemp);
                        label = logiccTemp.ToString(m_FormatString);
                    }

                    // Label is right-aligned 4 px left of the axis and vertically centred on its
                    // line.
                    if (m_ShowLabel & showLabel)
                    {
                        SizeF size = g.MeasureString(label, font);
                        g.DrawString(
                            label,
                            font,
                            Brushes.Black,
                            m_Location.X - size.Width - 4,
                            pixLocationTemp - size.Height / 2);
                    }
                }
            }

            if (m_AxisUnit != null && m_AxisUnit.Length > 0)
            {
                // Unit goes just inside the top-left corner, Length pixels above the origin.
                g.DrawString(m_AxisUnit, font, Brushes.Black, m_Location.X + 1, m_Location.Y - m_Length + 1);
            }
        }
        else
        {
            for (
                float logiccTemp = m_LogicMin; 
                logiccTemp <= m_LogicMax; 
                logiccTemp += logicStep)
            {
                logiccTemp = (int)(logiccTemp / logicStep + (logiccTemp < 0 ? (-0.01f) : (0.01f))) * logicStep;
                if (logiccTemp >= m_LogicMin)
                {
                    pixLocationTemp = m_Location.X + (int)(m_Scale * logiccTemp + m_Offset);
                    if (logiccTemp == 0)
                    {
                        g.DrawLine(
                            Pens.Silver,
                            pixLocationTemp, m_Location.Y,
                            pixLocationTemp, m_Location.Y - length);
                        label = "0";
                    }
                    else
                    {
                        g.DrawLine(
                            pen,
                            pixLocationTemp, m_Location.Y,
                            pixLocationTemp, m_Location.Y - length);
                        label = logiccTemp.ToString(m_FormatString);
                    }

                    // Label is centred on its line, just below the origin.
                    if (m_ShowLabel & showLabel)
                    {
                        SizeF size = g.MeasureString(label, font);
                        g.DrawString(
                            label,
                            font,
                            Brushes.Black,
                            pixLocationTemp - size.Width / 2,
                            m_Location.Y + size.Height / 2 - 2);
                    }
                }
            }

            if (m_AxisUnit != null && m_AxisUnit.Length > 0)
            {
                // Unit is right-aligned at the far end of the axis, just above it.
                SizeF size = g.MeasureString(m_AxisUnit, font);
                g.DrawString(
                    m_AxisUnit,
                    font,
                    Brushes.Black,
                    m_Location.X + m_Length - size.Width-1,
                    m_Location.Y - size.Height-1);
            }
        }
    }
    }
}
