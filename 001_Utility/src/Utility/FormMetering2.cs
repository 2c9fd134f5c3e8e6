namespace Utility
{
    /// <summary>
    /// The second metering window: the METER values that FormMetering does not show (negative
    /// sequence, differential and restraint currents), secondary values, polled the same way.
    /// </summary>
    public class FormMetering2 : FormMetering
    {
        private static readonly string[][] m_Rows2 = new string[][]
        {
            new string[] { "W1.I2", "W1 Negative Sequence Current", "A", null },
            new string[] { "W2.I2", "W2 Negative Sequence Current", "A", null },
            new string[] { "W3.I2", "W3 Negative Sequence Current", "A", null },
            new string[] { "W4.I2", "W4 Negative Sequence Current", "A", null },
            new string[] { "IDA", "Phase A Differential Current", "PU", null },
            new string[] { "IDB", "Phase B Differential Current", "PU", null },
            new string[] { "IDC", "Phase C Differential Current", "PU", null },
            new string[] { "IRA", "Phase A Restraint Current", "PU", null },
            new string[] { "IRB", "Phase B Restraint Current", "PU", null },
            new string[] { "IRC", "Phase C Restraint Current", "PU", null },
        };

        private static FormMetering2 m_Instance2;

        public FormMetering2()
            : base(m_Rows2, "METER2_", "Metering & Status II")
        {
        }

        /// <summary>
        /// Shows the window in the MDI main form parent, or brings it to the front.
        /// </summary>
        public static void ShowForm(System.Windows.Forms.Form parent)
        {
            m_Instance2 = ShowInstance(m_Instance2, parent);
        }

        protected override void OnClosedInstance()
        {
            m_Instance2 = null;
        }
    }
}
