using System.Windows.Forms;
using Setpoint;

namespace M3311
{
    /// <summary>
    /// The M-3311's system setup (group SYSTEM): the disabled winding, phase rotation, nominal
    /// voltage, what the VT measures, the VT and CT ratios, demand interval, the transformer/CT
    /// connection of each winding (standard or custom), the zero sequence filter, the seal-in time
    /// of each output and the active state of the inputs.
    /// </summary>
    public class FormSystemSetup : Utility.FormSystemSetup
    {
        public FormSystemSetup()
            : base(new string[] { "W_DIS", "ROTATION", "NV", "VTCONFIG", "VT", "CT.W1", "CT.W2", "CT.W3", "CT.W2G", "CT.W3G",
                      "DEMAND", "CONNECT", "CTW1", "CTW2", "CTW3", "PTW1", "PTW2", "PTW3",
                      "CTW1_", "CTW2_", "CTW3_", "PTW1_", "PTW2_", "PTW3_", "ZSENABLE",
                      "SEAL1", "SEAL2", "SEAL3", "SEAL4", "SEAL5", "SEAL6", "SEAL7", "SEAL8", "INACT" },
                  new string[] { "Disabled Winding", "Phase Rotation", "Nominal Voltage (V)", "VT Configuration", "V.T. Ratio",
                      "C.T. W1 Phase Ratio", "C.T. W2 Phase Ratio", "C.T. W3 Phase Ratio", "C.T. W2 Ground Ratio", "C.T. W3 Ground Ratio",
                      "Demand Interval", "Transformer/C.T. Connection",
                      "CT W1 (Standard)", "CT W2 (Standard)", "CT W3 (Standard)", "Transformer W1 (Standard)", "Transformer W2 (Standard)", "Transformer W3 (Standard)",
                      "CT W1 (Custom)", "CT W2 (Custom)", "CT W3 (Custom)", "Transformer W1 (Custom)", "Transformer W2 (Custom)", "Transformer W3 (Custom)",
                      "Zero Sequence Filter", "Output 1 Seal-in (Cycles)", "Output 2 Seal-in (Cycles)", "Output 3 Seal-in (Cycles)",
                      "Output 4 Seal-in (Cycles)", "Output 5 Seal-in (Cycles)", "Output 6 Seal-in (Cycles)",
                      "Output 7 Seal-in (Cycles)", "Output 8 Seal-in (Cycles)", "Active Inputs (Open)" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "W_DIS":
                    return CreateCombo(setpoint, caption, new string[] { "None", "W1", "W2", "W3" });
                case "VTCONFIG":
                    return CreateCombo(setpoint, caption, CDevice.m_VoltageNames);
                case "VT":
                    return CreateEdit(setpoint, caption);
                case "CONNECT":
                    return CreateCombo(setpoint, caption, new string[] { "Standard", "Custom" });
                case "CTW1": case "CTW2": case "CTW3": case "PTW1": case "PTW2": case "PTW3":
                    return CreateCombo(setpoint, caption, strConnection_Standard);
                case "CTW1_": case "CTW2_": case "CTW3_":
                    return CreateCombo(setpoint, caption, strCTConnection_Custom);
                case "PTW1_": case "PTW2_": case "PTW3_":
                    return CreateCombo(setpoint, caption, strPTConnection_Custom);
            }
            return base.CreateControl(setpoint, caption);
        }
    }
}
