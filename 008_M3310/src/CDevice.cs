using Setpoint;
using DeviceDataSet;

namespace M3310
{
    /// <summary>
    /// The M-3310 relay: its identity in the device catalogue, its protection functions and its
    /// inputs and outputs.
    /// </summary>
    public class CDevice : CDeviceBase
    {
        /// <summary>
        /// Top functions in the order of the Setpoints menu: group key, description, purchase bit
        /// in INIT FUNC (-1: always present), then the sub-functions as name and short label, in
        /// the order of the group's enable words.
        /// </summary>
        private static readonly object[][] m_FunctionTree =
        {
            new object[] { "24", "Volts/Hz", 0, "F24 DT1", "DT1", "F24 DT2", "DT2", "F24 IT", "IT" },
            new object[] { "27", "Phase Undervoltage", 7, "F27", "#1" },
            new object[] { "46", "Negative Sequence Overcurrent", 1, "F46 DT", "DT", "F46 IT", "IT" },
            new object[] { "50", "Instantaneous Phase Overcurrent", -1, "F50 W1 #1", "W1 #1", "F50 W1 #2", "W1 #2", "F50 W2 #1", "W2 #1", "F50 W2 #2", "W2 #2" },
            new object[] { "50G", "Instantaneous Ground Overcurrent", -1, "F50G", "#1" },
            new object[] { "50BF", "Breaker Failure", -1, "F50BF", "#1" },
            new object[] { "51", "Inverse Time Phase Overcurrent", -1, "F51 W1", "W1", "F51 W2", "W2" },
            new object[] { "51N", "Inverse Time Residual Overcurrent", -1, "F51N W1", "W1", "F51N W2", "W2" },
            new object[] { "51G", "Inverse Time Ground Overcurrent", -1, "F51G", "#1" },
            new object[] { "59G", "Ground Overvoltage", 8, "F59G", "#1" },
            new object[] { "81U", "Underfrequency", 9, "F81U #1", "#1", "F81U #2", "#2", "F81U #3", "#3" },
            new object[] { "87", "Phase Differential", -1, "F87H", "87H", "F87T", "87T" },
            new object[] { "87GD", "Ground Differential", 2, "F87GD", "#1" },
            new object[] { "EXT", "External Functions", -1, "EXT #1", "#1", "EXT #2", "#2", "EXT #3", "#3", "EXT #4", "#4", "EXT #5", "#5", "EXT #6", "#6" },
        };

        public CDevice()
        {
            DeviceID = 310;
            DeviceName = "M-3310";
            DeviceLabel = "M-3310 Transformer Protection Relay";
            CFunctionTree.Build(this, m_FunctionTree);
            CIOSetpointAssign.Initialize(6, 8);

            // The phasor diagram: the phase currents of both windings, in the order of the relay's
            // phasor block (METER PHASOR, real and imaginary word each, 0.01 A a unit).
            string[] phasors = { "W1 IA", "W1 IB", "W1 IC", "W2 IA", "W2 IB", "W2 IC" };
            System.Drawing.Color[] colors = { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue };
            for (int i = 0; i < phasors.Length; i++)
                CFunctionTree.AddPhasor(this, phasors[i], 0.01f, "F2", "A", colors[i % 3]);
        }

        /// <summary>
        /// What the utility context does (access checks, INIT, nominal current and frequency), plus
        /// the purchased functions; then the relay's forms are told.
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

            if (OnDeviceInitialized != null)
            {
                OnDeviceInitialized(this, null);
            }
            return true;
        }

        /// <summary>
        /// The purchase gate: a function with a purchase bit is activated only when that bit of
        /// FUNC is set; an unpurchased function stays disabled with all its sub-functions.
        /// </summary>
        public void ActivateFunctions(CSetpoint func)
        {
            foreach (CFunction function in Functions)
            {
                function.Activated = function.BitField < 0 || (func.Value & (1 << function.BitField)) != 0;
            }
        }
    }
}
