using System.Collections.Generic;
using DeviceDataSet;
using Setpoint;

namespace M3311A
{
    /// <summary>
    /// The I/O map of the M-3311A: 16 outputs and 18 inputs per sub-function, whose I/O is three
    /// words (FormIOMap lists them E, I, O): the enable word with inputs 1-6, the word with inputs
    /// 7-18 and the outputs word.
    /// </summary>
    public class CIOControlM3311A : Utility.CIOControl
    {
        public CIOControlM3311A() : base(16, 18) { }

        public override void CreateIOSetpointList(CSetpoints setpoints)
        {
            m_IOAssigns = new List<CIOAssign>();
            for (int i = 0; i + 2 < setpoints.Count; i += 3)
            {
                CIOAssign io = new CThreeWordAssign();
                io.BindingSetpoint(setpoints[i]);
                m_IOAssigns.Add(io);
            }
        }

        private class CThreeWordAssign : CIOSetpointAssign
        {
            public override int InputsValue
            {
                get { return (m_IOSetpoint.Value & 0xFFFF) | (m_IOSetpoint.Next.Value << 16); }
                set
                {
                    m_IOSetpoint.Value = value & 0xFFFF;
                    m_IOSetpoint.Next.Value = (value >> 16) & 0xFFFF;
                }
            }

            public override int OutputsValue
            {
                get { return m_IOSetpoint.Next.Next.Value; }
                set { m_IOSetpoint.Next.Next.Value = value; }
            }
        }
    }
}
