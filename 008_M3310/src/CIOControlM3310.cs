using Setpoint;
using DeviceDataSet;

namespace M3310
{
    /// <summary>
    /// The I/O map of the M-3310: 8 outputs and 6 blocking inputs per sub-function.
    /// </summary>
    public class CIOControlM3310 : Utility.CIOControl
    {
        public CIOControlM3310() : base(8, 6) { }

        public override void CreateIOSetpointList(CSetpoints setpoints)
        {
            m_IOAssigns = new System.Collections.Generic.List<CIOAssign>();
            foreach (CSetpoint setpoint in setpoints)
            {
                CIOAssign io = new CIOSetpointAssign();
                io.BindingSetpoint(setpoint);
                m_IOAssigns.Add(io);
            }
        }
    }
}
