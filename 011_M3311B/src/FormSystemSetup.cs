using System.Windows.Forms;
using Setpoint;

namespace M3311B
{
    /// <summary>
    /// The M-3311B's system setup (group SYSTEM): the M-3311A's over three windings, with the
    /// nominal current, the VT configuration, the VT phase or ground input and its ratio, the
    /// winding of the voltage and power functions and the positive power flow, as the relay's
    /// setting report prints them.
    /// </summary>
    public class FormSystemSetup : M3311A.FormSystemSetup
    {
        public FormSystemSetup()
            : base(new string[] { "ROTATION", "NV", "NC", "VTCONFIG", "VTXCONFIG", "VT", "VXR", "VWINDING", "POWERFLOW",
                      "CTRW1", "CTRW2", "CTRW3", "CTRG2", "CTRG3", "DEMAND", "W_DIS", "SUMMING", "CONNECT",
                      "CTW1", "CTW2", "CTW3", "PTW1", "PTW2", "PTW3", "CTW1_", "CTW2_", "CTW3_", "PTW1_", "PTW2_", "PTW3_",
                      "ZSENABLE", "LATCH", "PULSE", "INACT", "SEAL1", "SEAL2", "SEAL3", "SEAL4", "SEAL5", "SEAL6", "SEAL7", "SEAL8",
                      "SEAL9", "SEAL10", "SEAL11", "SEAL12", "SEAL13", "SEAL14", "SEAL15", "SEAL16" },
                  new string[] { "Phase Rotation", "Nominal Voltage (V)", "Nominal Current (A)", "VT Configuration",
                      "VT Phase or GND Config", "V.T. Ratio", "V.T. VG Ratio", "Voltage/Power Selection", "Positive Power Flow",
                      "C.T. W1 Phase Ratio", "C.T. W2 Phase Ratio", "C.T. W3 Phase Ratio", "C.T. W2 Ground Ratio", "C.T. W3 Ground Ratio",
                      "Demand Interval", "Disabled Winding", "Current Summing (bits)", "Transformer/C.T. Connection",
                      "CT W1 (Standard)", "CT W2 (Standard)", "CT W3 (Standard)",
                      "Transformer W1 (Standard)", "Transformer W2 (Standard)", "Transformer W3 (Standard)",
                      "CT W1 (Custom)", "CT W2 (Custom)", "CT W3 (Custom)",
                      "Transformer W1 (Custom)", "Transformer W2 (Custom)", "Transformer W3 (Custom)",
                      "Zero Sequence Filter (bits)", "Latched Outputs (bits)", "Pulsed Outputs (bits)", "Active Inputs (Open)",
                      "Output 1 Seal-in (Cycles)", "Output 2 Seal-in (Cycles)", "Output 3 Seal-in (Cycles)", "Output 4 Seal-in (Cycles)",
                      "Output 5 Seal-in (Cycles)", "Output 6 Seal-in (Cycles)", "Output 7 Seal-in (Cycles)", "Output 8 Seal-in (Cycles)",
                      "Output 9 Seal-in (Cycles)", "Output 10 Seal-in (Cycles)", "Output 11 Seal-in (Cycles)", "Output 12 Seal-in (Cycles)",
                      "Output 13 Seal-in (Cycles)", "Output 14 Seal-in (Cycles)", "Output 15 Seal-in (Cycles)", "Output 16 Seal-in (Cycles)" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "VTCONFIG":
                    return CreateCombo(setpoint, caption, new string[] { "Line to Line", "Line to Ground", "Line-Ground to Line-Line" });
                case "VTXCONFIG":
                    return CreateCombo(setpoint, caption, new string[] { "VG", "VBC" });
                case "VWINDING":
                    return CreateCombo(setpoint, caption, new string[] { "W1", "W2", "W3" });
                case "POWERFLOW":
                    return CreateCombo(setpoint, caption, new string[] { "In", "Out" });
                case "W_DIS":
                    return CreateCombo(setpoint, caption, new string[] { "None", "W1", "W2", "W3" });
            }
            return base.CreateControl(setpoint, caption);
        }
    }
}
