/*
 * Declares the bool-returning callback that a setpoints set raises, carrying only the sender.
 */
using System.Windows.Forms;
using Description;
using Communication;

namespace Setpoint
{
    public delegate bool SetpointsSet_Event( CSetpointsSet sender );
}
