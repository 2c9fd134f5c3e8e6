using Setpoint;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// An I/O map whose cells are the relay's function enable/IO words (CIOSetpointAssign):
    /// the base of each relay's CIOControl.
    /// </summary>
    public class CIOSetpointControl : CIOControl
    {
        public CIOSetpointControl(int outputCount, int inputCount) : base(outputCount, inputCount) { }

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
