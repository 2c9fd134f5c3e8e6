using System.Windows.Forms;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// The relay's system setup (group SYSTEM): phase rotation, VT configuration, nominal voltage
    /// and current, VT and CT ratios, demand interval, active state of the inputs, transformer/CT
    /// connection and the seal-in time of each output. The lists follow the setting report of the
    /// relay (ROTATION 0 ACB / 1 ABC, VT 0 line to line / 1 line to ground, DEMAND 1-3 =
    /// 15/30/60 minutes).
    /// </summary>
    public class FormSystemSetup : FormSetpointsGroup
    {
        public FormSystemSetup()
            : base("SYSTEM", "Setup System",
                  new string[] { "ROTATION", "VT", "NV", "NC", "VABC", "VGND", "CTW1", "CTW2", "CTGND",
                      "DEMAND", "CONNECT", "INACT",
                      "SEALIN1", "SEALIN2", "SEALIN3", "SEALIN4", "SEALIN5", "SEALIN6", "SEALIN7", "SEALIN8" },
                  new string[] { "Phase Rotation", "VT Configuration", "Nominal Voltage (V)", "Nominal Current (A)",
                      "V.T. W2 Phase Ratio", "V.T. W2 Ground Ratio", "C.T. W1 Phase Ratio", "C.T. W2 Phase Ratio",
                      "C.T. W2 Ground Ratio", "Demand Interval", "Transformer/C.T. Connection", "Active Inputs (Open)",
                      "Output 1 Seal-in (Cycles)", "Output 2 Seal-in (Cycles)", "Output 3 Seal-in (Cycles)",
                      "Output 4 Seal-in (Cycles)", "Output 5 Seal-in (Cycles)", "Output 6 Seal-in (Cycles)",
                      "Output 7 Seal-in (Cycles)", "Output 8 Seal-in (Cycles)" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "ROTATION":
                    return CreateCombo(setpoint, caption, new string[] { "ACB", "ABC" });
                case "VT":
                    return CreateCombo(setpoint, caption, new string[] { "Line to Line", "Line to Ground" });
                case "DEMAND":
                    return CreateCombo(setpoint, caption, new string[] { "15 Minutes", "30 Minutes", "60 Minutes" });
                case "INACT":
                    // Inputs are numbered from bit 0 of this word.
                    return CreateInputs(setpoint, caption, true);
            }
            return CreateEdit(setpoint, caption);
        }
    }
}
