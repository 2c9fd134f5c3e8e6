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
        /// <summary>
        /// Transformer and CT connections of a winding (SYSTEM CONNECT 0, standard: CTWn, PTWn).
        /// </summary>
        public static string[] strConnection_Standard = { "Y", "Delta AB", "Delta AC" };
        /// <summary>
        /// CT phase compensation of a winding (CONNECT 1, custom: CTWn_), in 30 degree steps.
        /// </summary>
        public static string[] strCTConnection_Custom = { "0°", "30°", "60°", "90°", "120°", "150°", "180°", "210°", "240°", "270°", "300°", "330°" };
        /// <summary>
        /// Transformer connection of a winding (CONNECT 1, custom: PTWn_).
        /// </summary>
        public static string[] strPTConnection_Custom = { "Y", "Delta AB", "Delta AC" };

        /// <summary>
        /// A relay's own system setup: its ids and captions in this order.
        /// </summary>
        protected FormSystemSetup(string[] ids, string[] captions)
            : base("SYSTEM", "Setup System", ids, captions)
        {
        }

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
