using System.Windows.Forms;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The relay's serial port settings (COMM BAUD, PARITY, STOPBITS, ECHO). The value lists are
    /// those of the program's own port dialog (FormSerialPort): baud 1200/2400/4800/9600, parity
    /// none/even/odd, one or two stop bits. The relay uses them from the next connection on.
    /// </summary>
    public class FormCommSetup : FormSetpointsGroup
    {
        public FormCommSetup()
            : base("COMM", "Setup Communication Port", new string[] { "BAUD", "PARITY", "STOPBITS", "ECHO" },
                  new string[] { "Baud Rate", "Parity", "Stop Bits", "Echo" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "BAUD":
                    return CreateCombo(setpoint, caption, new string[] { "1200", "2400", "4800", "9600" });
                case "PARITY":
                    return CreateCombo(setpoint, caption, new string[] { "NONE", "EVEN", "ODD" });
                case "STOPBITS":
                    return CreateCombo(setpoint, caption, new string[] { "1", "2" });
            }
            return CreateOption(setpoint, caption);
        }
    }
}
