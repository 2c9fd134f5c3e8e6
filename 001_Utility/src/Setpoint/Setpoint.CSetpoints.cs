/*
 * Declares the bool-returning callback that a setpoints collection raises with a string id.
 */
using System.Windows.Forms;
using Communication;
using DeviceDataSet;
using Description;

namespace Setpoint
{
    public delegate bool Setpoints_Event( CSetpoints sender, string id );
}
