using Setpoint;
using DeviceDataSet;

namespace M3311
{
    /// <summary>
    /// The M-3311 relay: its identity in the device catalogue, its protection functions for three
    /// windings, its inputs and outputs, its phasors and its voltage input.
    /// </summary>
    public class CDevice : CDeviceBase
    {
        /// <summary>
        /// Top functions in the order of the Setpoints menu: group key, description, purchase bit
        /// in FUNC/FUNC.Next as FormPurchasedFunctions packs them (bit 1 from FUNC, bits 16-31 from
        /// FUNC.Next; the base protection functions are 0x9FFC0002, the voltage functions are the
        /// optional ones), then the sub-functions as name and short label, in the order of the
        /// group's enable words. The names are those CWindingInformation and FormTarget look up.
        /// </summary>
        private static readonly object[][] m_FunctionTree =
        {
            new object[] { "24", "Volts/Hz Overexcitation", 16, "F24 DT1", "DT1", "F24 DT2", "DT2", "F24 IT", "IT" },
            new object[] { "27", "Phase Undervoltage", 17, "F27", "#1" },
            new object[] { "46", "Negative Sequence Overcurrent", 18, "F46 DT W2", "DT W2", "F46 IT W2", "IT W2", "F46 DT W3", "DT W3", "F46 IT W3", "IT W3" },
            new object[] { "49", "Thermal Overload", 19, "F49", "#1" },
            new object[] { "50", "Instantaneous Phase Overcurrent", 20, "F50 W1 #1", "W1 #1", "F50 W1 #2", "W1 #2", "F50 W2 #1", "W2 #1", "F50 W2 #2", "W2 #2", "F50 W3 #1", "W3 #1", "F50 W3 #2", "W3 #2" },
            new object[] { "50N", "Instantaneous Residual Overcurrent", 21, "F50N W1 #1", "W1 #1", "F50N W1 #2", "W1 #2", "F50N W2 #1", "W2 #1", "F50N W2 #2", "W2 #2", "F50N W3 #1", "W3 #1", "F50N W3 #2", "W3 #2" },
            new object[] { "50G", "Instantaneous Ground Overcurrent", 22, "F50G W2 #1", "W2 #1", "F50G W2 #2", "W2 #2", "F50G W3 #1", "W3 #1", "F50G W3 #2", "W3 #2" },
            new object[] { "50BF", "Breaker Failure", 23, "F50BF W1", "W1", "F50BF W2", "W2", "F50BF W3", "W3" },
            new object[] { "51", "Inverse Time Phase Overcurrent", 24, "F51 W1", "W1", "F51 W2", "W2", "F51 W3", "W3" },
            new object[] { "51N", "Inverse Time Residual Overcurrent", 25, "F51N W1", "W1", "F51N W2", "W2", "F51N W3", "W3" },
            new object[] { "51G", "Inverse Time Ground Overcurrent", 26, "F51G W2", "W2", "F51G W3", "W3" },
            new object[] { "59G", "Ground Overvoltage", 29, "F59G #1", "#1", "F59G #2", "#2" },
            new object[] { "81", "Over/Under Frequency", 30, "F81 #1", "#1", "F81 #2", "#2", "F81 #3", "#3", "F81 #4", "#4" },
            new object[] { "87", "Phase Differential", 27, "F87H", "87H", "F87T", "87T" },
            new object[] { "87GD", "Ground Differential", 28, "F87GD W2", "W2", "F87GD W3", "W3" },
            new object[] { "EXT", "External Functions", 31, "EXT #1", "#1", "EXT #2", "#2", "EXT #3", "#3", "EXT #4", "#4", "EXT #5", "#5", "EXT #6", "#6" },
            new object[] { "BM", "Breaker Monitoring", 1, "BM W1", "W1", "BM W2", "W2", "BM W3", "W3" },
        };

        /// <summary>
        /// The voltage input's configuration (SYSTEM VTCONFIG): what the one VT measures.
        /// </summary>
        internal static readonly string[] m_VoltageNames = { "VA", "VB", "VC", "VAB", "VBC", "VCA", "VG" };

        public CDevice()
        {
            DeviceID = 311;
            DeviceName = "M-3311";
            DeviceLabel = "M-3311 Transformer Protection Relay";
            CFunctionTree.Build(this, m_FunctionTree);
            CIOSetpointAssign.Initialize(6, 8);
            new CWindingInformation();

            CAnalogChannel vt = new CAnalogChannel();
            vt.Name = m_VoltageNames[0];
            AnalogChannels.Add("VT", vt);

            // The phasor diagram: the phase currents of the three windings and the voltage, in the
            // order of the relay's phasor block (METER PHASOR, real and imaginary word each).
            string[] phasors = { "W1 IA", "W1 IB", "W1 IC", "W2 IA", "W2 IB", "W2 IC", "W3 IA", "W3 IB", "W3 IC", "V" };
            System.Drawing.Color[] colors = { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue };
            for (int i = 0; i < 9; i++)
                CFunctionTree.AddPhasor(this, phasors[i], 0.01f, "F2", "A", colors[i % 3]);
            CFunctionTree.AddPhasor(this, phasors[9], 0.1f, "F1", "V", System.Drawing.Color.Purple);
        }

        /// <summary>
        /// What the utility context does (access checks, INIT, nominal current and frequency), plus
        /// the purchased functions, the disabled winding and the voltage input; then the relay's
        /// forms are told.
        /// </summary>
        public override bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            if (!CheckCommunicationCode(dataFlow) || !CheckAccessLevel(dataFlow)) return false;

            CSetpoints init = spsSet["INIT"];
            if (!dataFlow.LoadData(init)) return false;
            CSetpoints status = spsSet["STATUS"];
            init.Add("SP", status["SP"]);
            init.Add("CALIB", status["CALIB"]);

            NominalCurrent = (init["CT"].Value == 0) ? 1 : 5;
            NominalFrequency = (init["FREQ"].Value == 0) ? 50 : 60;
            ActivateFunctions(init["FUNC"]);

            CSetpoints system = spsSet["SYSTEM"];
            if (!dataFlow.LoadData(system)) return false;
            CWindingInformation.Winding.DisabledWinding = system["W_DIS"];
            system["W_DIS"].OnSetpointChanged = OnDisabledWindingChanged;
            system["VTCONFIG"].OnSetpointChanged = OnVoltageConfigurationChanged;
            SetVoltageConfiguration(system["VTCONFIG"].Value);

            if (OnDeviceInitialized != null)
            {
                OnDeviceInitialized(this, null);
            }
            return true;
        }

        /// <summary>
        /// The purchase gate: a function is activated only when its bit is set in FUNC (bit 1) and
        /// FUNC.Next (bits 16-31); an unpurchased function stays disabled with all its
        /// sub-functions.
        /// </summary>
        public void ActivateFunctions(CSetpoint func)
        {
            uint purchased = (uint)((func.Value & 0xFFFF) | (func.Next.Value << 16));
            foreach (CFunction function in Functions)
            {
                function.Activated = (purchased & (1u << function.BitField)) != 0;
            }
        }

        /// <summary>
        /// A saved or loaded disabled winding: the winding tabs follow it at once. The handler runs
        /// before the value becomes the device value that UpdateWindingInformation reads.
        /// </summary>
        private bool OnDisabledWindingChanged(CSetpoint sender, int oldValue)
        {
            sender.InitValue(sender.Value);
            CWindingInformation.Winding.UpdateWindingInformation();
            return true;
        }

        /// <summary>
        /// A saved or loaded VT configuration: the voltage functions follow it, and the listeners
        /// are told with "Vx".
        /// </summary>
        private bool OnVoltageConfigurationChanged(CSetpoint sender, int oldValue)
        {
            SetVoltageConfiguration(sender.Value);
            if (OnUpdataeDeviceData != null)
            {
                OnUpdataeDeviceData(this, "Vx");
            }
            return true;
        }

        /// <summary>
        /// The voltage input measures a phase or phase-to-phase voltage (24, 27 and 81 work on it)
        /// or the neutral voltage (59G works on it).
        /// </summary>
        private void SetVoltageConfiguration(int value)
        {
            string name = m_VoltageNames[value >= 0 && value < m_VoltageNames.Length ? value : 0];
            bool ground = name == "VG";
            AnalogChannels[0].Name = name;
            PhasorVectors[PhasorVectors.Count - 1].Name = name;
            Functions["24"].Enabled = !ground;
            Functions["27"].Enabled = !ground;
            Functions["81"].Enabled = !ground;
            Functions["59G"].Enabled = ground;
        }
    }
}
