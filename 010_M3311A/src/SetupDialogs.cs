using System.Windows.Forms;
using Setpoint;
using Utility;

namespace M3311A
{
    /// <summary>
    /// Text access codes: each code is ten words of two characters (the first in the high byte,
    /// zero after the text), as the relay compares them with the code typed at the prompt.
    /// </summary>
    public class FormTextCodes : FormSetpointsGroup
    {
        protected FormTextCodes(string group, string title, string[] ids, string[] captions)
            : base(group, title, ids, captions)
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            if (setpoint.ID == "EXTPASSENA") return CreateOption(setpoint, caption);
            int[] words = new int[10];
            CSetpoint word = setpoint;
            for (int i = 0; i < 10; i++, word = word.Next) words[i] = word.Value;
            TextBox text = new TextBox();
            text.MaxLength = 20;
            text.Width = 200;
            text.Text = DeviceDataSet.CDeviceBase.inttoStr(words, 0);
            text.TextChanged += delegate
            {
                CSetpoint w = setpoint;
                for (int i = 0; i < 20; i += 2, w = w.Next)
                    w.Value = (i < text.Text.Length ? text.Text[i] << 8 : 0) | (i + 1 < text.Text.Length ? text.Text[i + 1] : 0);
            };
            return CreateLabelled(text, caption);
        }
    }

    /// <summary>
    /// The extended communication access code (COMACCESSEXT EXTCODE, a text code).
    /// </summary>
    public class FormCommAccessExt : FormTextCodes
    {
        public FormCommAccessExt()
            : base("COMACCESSEXT", "Communication Access Code", new string[] { "EXTCODE" }, new string[] { "Access Code" })
        {
        }
    }

    /// <summary>
    /// The extended user access codes (ACCESSEXT: the text passwords of levels 1 to 3 and their
    /// enable).
    /// </summary>
    public class FormAccessCodeExt : FormTextCodes
    {
        public FormAccessCodeExt()
            : base("ACCESSEXT", "User Access Codes", new string[] { "PASS4", "PASS5", "PASS6", "EXTPASSENA" },
                  new string[] { "Level 1 Access Code", "Level 2 Access Code", "Level 3 Access Code", "Text Access Codes" })
        {
        }
    }

    /// <summary>
    /// The counters and error codes of firmware 02.01.00 and later (the same STATUS words).
    /// </summary>
    public class FormCounterStatusSoft : FormCounterStatus
    {
    }

    /// <summary>
    /// The delay of each winding's functions after the winding is energized (WINDINGDELAY).
    /// </summary>
    public class FormWindingDelay : FormSetpointsGroup
    {
        public FormWindingDelay()
            : base("WINDINGDELAY", "Winding Delay", new string[] { "W1.DL", "W2.DL", "W3.DL", "W4.DL" },
                  new string[] { "W1 Delay (Cycles)", "W2 Delay (Cycles)", "W3 Delay (Cycles)", "W4 Delay (Cycles)" })
        {
        }
    }

    /// <summary>
    /// The through fault accumulator preset (MISC TFPRESET).
    /// </summary>
    public class FormTFPreset : FormSetpointsGroup
    {
        public FormTFPreset()
            : base("MISC", "Through Fault Preset", new string[] { "TFPRESET" }, new string[] { "Accumulator Preset" })
        {
        }
    }

    /// <summary>
    /// The 87T operating point: the differential and restraint currents of each phase, polled as
    /// the metering is.
    /// </summary>
    public class FormF87TSlope : FormMetering
    {
        private static readonly string[][] m_Rows = new string[][]
        {
            new string[] { "IDA", "Phase A Differential Current", "PU", null },
            new string[] { "IRA", "Phase A Restraint Current", "PU", null },
            new string[] { "IDB", "Phase B Differential Current", "PU", null },
            new string[] { "IRB", "Phase B Restraint Current", "PU", null },
            new string[] { "IDC", "Phase C Differential Current", "PU", null },
            new string[] { "IRC", "Phase C Restraint Current", "PU", null },
        };

        private static FormF87TSlope m_Instance;

        public FormF87TSlope()
            : base(m_Rows, "F87T_", "87T Slope")
        {
        }

        public static void ShowForm(Form parent)
        {
            m_Instance = ShowInstance(m_Instance, parent);
        }

        protected override void OnClosedInstance()
        {
            m_Instance = null;
        }
    }

    /// <summary>
    /// The M-3311A's system setup (group SYSTEM): phase rotation, nominal voltage, what the VT
    /// measures, the VT and CT ratios, demand interval, disabled winding, two windings only,
    /// current summing, the transformer/CT connection of each winding (standard or custom), the
    /// zero sequence filter, the seal-in time of each output, latched outputs and the active
    /// state of the inputs.
    /// </summary>
    public class FormSystemSetup : Utility.FormSystemSetup
    {
        private static readonly string[] m_Windings = { "None", "W1", "W2", "W3", "W4" };

        public FormSystemSetup()
            : base(new string[] { "ROTATION", "NV", "Vx", "VT", "CTRW1", "CTRW2", "CTRW3", "CTRW4", "CTRG2", "CTRG3", "CTRG4", "VGR",
                      "DEMAND", "W_DIS", "W12_EN", "SUMMING", "CONNECT", "CTW1", "CTW2", "CTW3", "CTW4", "PTW1", "PTW2", "PTW3", "PTW4",
                      "CTW1_", "CTW2_", "CTW3_", "CTW4_", "PTW1_", "PTW2_", "PTW3_", "PTW4_", "ZSENABLE", "LATCH", "PULSE", "INACT",
                      "SEAL1", "SEAL2", "SEAL3", "SEAL4", "SEAL5", "SEAL6", "SEAL7", "SEAL8",
                      "SEAL9", "SEAL10", "SEAL11", "SEAL12", "SEAL13", "SEAL14", "SEAL15", "SEAL16" },
                  new string[] { "Phase Rotation", "Nominal Voltage (V)", "VT Configuration", "V.T. Ratio",
                      "C.T. W1 Phase Ratio", "C.T. W2 Phase Ratio", "C.T. W3 Phase Ratio", "C.T. W4 Phase Ratio",
                      "C.T. W2 Ground Ratio", "C.T. W3 Ground Ratio", "C.T. W4 Ground Ratio", "V.T. Ground Ratio",
                      "Demand Interval", "Disabled Winding", "Two Windings Only", "Current Summing (bits)", "Transformer/C.T. Connection",
                      "CT W1 (Standard)", "CT W2 (Standard)", "CT W3 (Standard)", "CT W4 (Standard)",
                      "Transformer W1 (Standard)", "Transformer W2 (Standard)", "Transformer W3 (Standard)", "Transformer W4 (Standard)",
                      "CT W1 (Custom)", "CT W2 (Custom)", "CT W3 (Custom)", "CT W4 (Custom)",
                      "Transformer W1 (Custom)", "Transformer W2 (Custom)", "Transformer W3 (Custom)", "Transformer W4 (Custom)",
                      "Zero Sequence Filter (bits)", "Latched Outputs (bits)", "Pulsed Outputs (bits)", "Active Inputs (Open)",
                      "Output 1 Seal-in (Cycles)", "Output 2 Seal-in (Cycles)", "Output 3 Seal-in (Cycles)", "Output 4 Seal-in (Cycles)",
                      "Output 5 Seal-in (Cycles)", "Output 6 Seal-in (Cycles)", "Output 7 Seal-in (Cycles)", "Output 8 Seal-in (Cycles)",
                      "Output 9 Seal-in (Cycles)", "Output 10 Seal-in (Cycles)", "Output 11 Seal-in (Cycles)", "Output 12 Seal-in (Cycles)",
                      "Output 13 Seal-in (Cycles)", "Output 14 Seal-in (Cycles)", "Output 15 Seal-in (Cycles)", "Output 16 Seal-in (Cycles)" })
        {
        }

        protected FormSystemSetup(string[] ids, string[] captions)
            : base(ids, captions)
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            switch (setpoint.ID)
            {
                case "Vx":
                    return CreateCombo(setpoint, caption, ((CDevice)DeviceDataSet.CDataSet.DataSet.Device).m_Voltage_Name);
                case "W_DIS":
                    return CreateCombo(setpoint, caption, m_Windings);
                case "W12_EN":
                    return CreateOption(setpoint, caption);
                case "VT":
                    return CreateEdit(setpoint, caption);
                case "CONNECT":
                    return CreateCombo(setpoint, caption, new string[] { "Standard", "Custom" });
                case "CTW1": case "CTW2": case "CTW3": case "CTW4": case "PTW1": case "PTW2": case "PTW3": case "PTW4":
                    return CreateCombo(setpoint, caption, strConnection_Standard);
                case "CTW1_": case "CTW2_": case "CTW3_": case "CTW4_":
                    return CreateCombo(setpoint, caption, strCTConnection_Custom);
                case "PTW1_": case "PTW2_": case "PTW3_": case "PTW4_":
                    return CreateCombo(setpoint, caption, strPTConnection_Custom);
                case "INACT": // inputs 1-6 in bits 8-13, as the reports read them
                    return CreateInputs(setpoint, caption, false);
            }
            return base.CreateControl(setpoint, caption);
        }
    }
}
