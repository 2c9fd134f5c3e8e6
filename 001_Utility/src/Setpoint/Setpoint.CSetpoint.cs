/*
 * Declares the callback a setpoint raises with its previous integer value, answering with a bool.
 */
using System.Windows.Forms;
using Description;

namespace Setpoint
{
    public delegate bool Setpoint_Event(CSetpoint sender, int oldValue);
}
