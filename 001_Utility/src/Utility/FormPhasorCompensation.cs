namespace Utility
{
    /// <summary>
    /// The phasor compensation window of the 87T differential: each winding's phase currents after
    /// the transformer/CT phase compensation (METER Wn.CA-CC), in per unit of the winding's tap,
    /// polled the same way as the metering.
    /// </summary>
    public class FormPhasorCompensation : FormMetering
    {
        private static readonly string[][] m_Rows3 = new string[][]
        {
            new string[] { "W1.CA", "W1 Phase A Compensated Current", "PU", null },
            new string[] { "W1.CB", "W1 Phase B Compensated Current", "PU", null },
            new string[] { "W1.CC", "W1 Phase C Compensated Current", "PU", null },
            new string[] { "W2.CA", "W2 Phase A Compensated Current", "PU", null },
            new string[] { "W2.CB", "W2 Phase B Compensated Current", "PU", null },
            new string[] { "W2.CC", "W2 Phase C Compensated Current", "PU", null },
            new string[] { "W3.CA", "W3 Phase A Compensated Current", "PU", null },
            new string[] { "W3.CB", "W3 Phase B Compensated Current", "PU", null },
            new string[] { "W3.CC", "W3 Phase C Compensated Current", "PU", null },
            new string[] { "W4.CA", "W4 Phase A Compensated Current", "PU", null },
            new string[] { "W4.CB", "W4 Phase B Compensated Current", "PU", null },
            new string[] { "W4.CC", "W4 Phase C Compensated Current", "PU", null },
        };

        private static FormPhasorCompensation m_Instance3;

        public FormPhasorCompensation()
            : base(m_Rows3, "METER3_", "Phasor Compensation (87T)")
        {
        }

        /// <summary>
        /// Shows the window in the MDI main form parent, or brings it to the front.
        /// </summary>
        public static void ShowForm(System.Windows.Forms.Form parent)
        {
            m_Instance3 = ShowInstance(m_Instance3, parent);
        }

        protected override void OnClosedInstance()
        {
            m_Instance3 = null;
        }
    }
}
