using System;
using Setpoint;
using DeviceDataSet;

namespace M3311B
{
    /// <summary>
    /// The M-3311B (id 205): the M-3311A's device for two or three windings, with directional
    /// power (32), phase overvoltage (59) and the 59X of the second voltage input. Its windings
    /// follow INIT WD and VOL and SYSTEM W_DIS, SUMMING, VTPCONFIG and the word after it.
    /// </summary>
    public class CDevice : M3311A.CDevice
    {
        /// <summary>
        /// Top functions in the order File › Compare lists them; purchase bit = place in the list
        /// (FUNC bits 0-15, FUNC.Next from bit 16). The base unit lacks the voltage functions 24,
        /// 27, 32, 59, 59X and 81.
        /// </summary>
        protected static new readonly object[][] m_FunctionTree =
        {
            new object[] { "24", "Volts/Hz Overexcitation", 0, "24 DT1", "DT1", "24 DT2", "DT2", "24 IT", "IT" },
            new object[] { "27", "Phase Undervoltage", 1, "27 #1", "#1", "27 #2", "#2", "27 #3", "#3" },
            new object[] { "32", "Directional Power", 2, "32 #1", "#1", "32 #2", "#2", "32 #3", "#3" },
            new object[] { "46", "Negative Sequence Overcurrent", 3, "46 DT W2", "DT W2", "46 IT W2", "IT W2", "46 DT W3", "DT W3", "46 IT W3", "IT W3" },
            new object[] { "49", "Thermal Overload", 4, "49", "#1" },
            new object[] { "50", "Instantaneous Phase Overcurrent", 5, "50 W1 #1", "W1 #1", "50 W1 #2", "W1 #2", "50 W2 #1", "W2 #1", "50 W2 #2", "W2 #2", "50 W3 #1", "W3 #1", "50 W3 #2", "W3 #2" },
            new object[] { "50BF", "Breaker Failure", 6, "50BF W1", "W1", "50BF W2", "W2", "50BF W3", "W3" },
            new object[] { "50G", "Instantaneous Ground Overcurrent", 7, "50G W2 #1", "W2 #1", "50G W2 #2", "W2 #2", "50G W3 #1", "W3 #1", "50G W3 #2", "W3 #2" },
            new object[] { "50N", "Instantaneous Residual Overcurrent", 8, "50N W1 #1", "W1 #1", "50N W1 #2", "W1 #2", "50N W2 #1", "W2 #1", "50N W2 #2", "W2 #2", "50N W3 #1", "W3 #1", "50N W3 #2", "W3 #2" },
            new object[] { "51", "Inverse Time Phase Overcurrent", 9, "51 W1", "W1", "51 W2", "W2", "51 W3", "W3" },
            new object[] { "51G", "Inverse Time Ground Overcurrent", 10, "51G W2", "W2", "51G W3", "W3" },
            new object[] { "51N", "Inverse Time Residual Overcurrent", 11, "51N W1", "W1", "51N W2", "W2", "51N W3", "W3" },
            new object[] { "59", "Phase Overvoltage", 12, "59 #1", "#1", "59 #2", "#2", "59 #3", "#3" },
            new object[] { "59X", "Multipurpose Overvoltage", 13, "59X #1", "#1", "59X #2", "#2", "59X #3", "#3" },
            new object[] { "81", "Over/Under Frequency", 14, "81 #1", "#1", "81 #2", "#2", "81 #3", "#3", "81 #4", "#4" },
            new object[] { "87", "Phase Differential", 15, "87H", "87H", "87T", "87T" },
            new object[] { "87GD", "Ground Differential", 16, "87GD W2 #1", "W2 #1", "87GD W2 #2", "W2 #2", "87GD W3 #1", "W3 #1", "87GD W3 #2", "W3 #2" },
            new object[] { "TF", "Through Fault", 17, "TF", "TF" },
            new object[] { "TCM", "Trip Circuit Monitoring", 18, "TCM #1", "TCM #1" },
            new object[] { "IPSlogic", "IPSlogic", 19, "IPS #1", "#1", "IPS #2", "#2", "IPS #3", "#3", "IPS #4", "#4", "IPS #5", "#5", "IPS #6", "#6" },
            new object[] { "BM", "Breaker Monitoring", 20, "BM W1", "W1", "BM W2", "W2", "BM W3", "W3" },
        };

        public CDevice()
            : this(m_FunctionTree)
        {
        }

        protected CDevice(object[][] functionTree)
            : base(functionTree)
        {
            DeviceID = 205;
            DeviceName = "M-3311B";
            DeviceLabel = "M-3311B Transformer Protection Relay";
            new CWindingInformation();
            // in the order of the phase diagram's boxes: it reads the first 15 and computes the two
            // 3I0 itself
            PhasorVectors = new CCollection<CPhasorVector>();
            System.Drawing.Color[] colors = { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue, System.Drawing.Color.Purple };
            string[] names = { "VA", "VB", "VC", "VX", "W1 IA", "W1 IB", "W1 IC", "W2 IA", "W2 IB", "W2 IC", "W3 IA", "W3 IB", "W3 IC", "IG2", "IG3", "3I0 W2", "3I0 W3" };
            for (int i = 0; i < names.Length; i++)
            {
                bool voltage = i < 4;
                CFunctionTree.AddPhasor(this, names[i], voltage ? 0.1f : 0.01f, voltage ? "F1" : "F2", voltage ? "V" : "A", colors[i < 4 ? i : (i - 4) % 3]);
            }
        }

        public override CSetpointsSet CreateSetpointsSet()
        {
            return CreateSetpointsSetFromString(Resources.Resource.Setpoints_M3311B);
        }

        /// <summary>
        /// The windings and voltages; a change of the second VT's configuration tells the
        /// listeners "VX".
        /// </summary>
        protected override void BindingWindings(CSetpoints init, CSetpoints system)
        {
            CWindingInformation winding = CWindingInformation.Winding;
            winding.WindingConfig = init["WD"];
            winding.VoltageSelection = init["VOL"];
            winding.ExcludedWinding = system["W_DIS"];
            winding.WindingSumming = system["SUMMING"];
            winding.VTPhaseConfig = system["VTPCONFIG"];
            winding.VTXConfig = system["VTPCONFIG"].Next;
            winding.UpdateWindingInformation();
            winding.VTXConfig.OnSetpointChanged = delegate
            {
                if (OnUpdataeDeviceData != null) OnUpdataeDeviceData(this, "VX");
                return true;
            };
        }

        /// <summary>
        /// The M-3311B's own windings: W4, which it lacks, is blocked too.
        /// </summary>
        public override void CheckTabpages(System.Windows.Forms.TabControl pages)
        {
            CWindingInformation.Winding.CheckTabpages(pages);
        }

        /// <summary>
        /// The functions a file of this firmware has, activated by the purchase mask.
        /// </summary>
        public override void GenerateFunctions(string strDeviceFirmware, int iVersion, string strSubfolder, long purchasedfunctions)
        {
            foreach (CFunction function in Functions)
                function.Activated = (purchasedfunctions & (1L << function.BitField)) != 0;
        }

        public override string[] GetCompleteFunctionList()
        {
            return Array.ConvertAll(m_FunctionTree, row => (string)row[0]);
        }
    }

    /// <summary>
    /// The M-3311B with the four-element trip and close circuit monitor (SYSTEM TCMCCM set).
    /// </summary>
    public class CDeviceTCMCCM : CDevice
    {
        public CDeviceTCMCCM()
            : base(WithFourElementTCM(m_FunctionTree))
        {
            // Bits 68-70 of a function mask are the 87H/T phases A-C (FINIT4 bits 4-6, as All
            // Setpoints and File › Compare read them), so BM W1-W3 sit past them.
            foreach (string bm in new[] { "BM W1", "BM W2", "BM W3" })
                Functions.SubFunctions[bm].BitField += 3;
        }

        public override bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            spsSet.Settings["SYSTEM"]["TCMCCM"] = "1";
            return base.Initialize(spsSet, dataFlow, fileSetpointsSet);
        }
    }

    /// <summary>
    /// The device of the factory context (FormIPSUtility).
    /// </summary>
    public class Device_Utility : CDevice
    {
    }
}
