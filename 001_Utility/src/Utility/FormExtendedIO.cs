using System.Windows.Forms;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Turns the relay's expanded I/O on or off (INIT EIO), from its factory context.
    /// </summary>
    public class FormExtendedIO : FormSetpointsGroup
    {
        public FormExtendedIO()
            : base("INIT", "Expanded I/O", new string[] { "EIO" }, new string[] { "Expanded I/O" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            return CreateOption(setpoint, caption);
        }
    }
}
