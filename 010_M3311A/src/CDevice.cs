using Setpoint;
using DeviceDataSet;

namespace M3311A
{
    /// <summary>
    /// The M-3311A relay: its identity in the device catalogue, its protection functions for four
    /// windings, its regular and extended I/O, its voltage input and its windings. The trip
    /// circuit monitor has one element; CDeviceTCMCCM is the variant with four.
    /// </summary>
    public class CDevice : CDeviceBase
    {
        /// <summary>
        /// Top functions in the order of the Setpoints menu: group key, description, purchase bit
        /// of FUNC (low word) and FUNC.Next (high word) as FormPurchasedFunctions packs them (the
        /// base protection functions are 0x9FFC000E, the voltage functions 24, 27, 59G and 81 the
        /// optional ones), then the sub-functions as name and label, in the order of the group's
        /// I/O words. The names are those CWindingInformation looks up.
        /// </summary>
        protected static readonly object[][] m_FunctionTree =
        {
            new object[] { "24", "Volts/Hz Overexcitation", 16, "24 DT1", "DT1", "24 DT2", "DT2", "24 IT", "IT" },
            new object[] { "27", "Phase Undervoltage", 17, "27", "#1" },
            new object[] { "46", "Negative Sequence Overcurrent", 18, "46 DT W2", "DT W2", "46 IT W2", "IT W2", "46 DT W3", "DT W3", "46 IT W3", "IT W3", "46 DT W4", "DT W4", "46 IT W4", "IT W4" },
            new object[] { "49", "Thermal Overload", 19, "49", "#1" },
            new object[] { "50", "Instantaneous Phase Overcurrent", 20, "50 W1 #1", "W1 #1", "50 W1 #2", "W1 #2", "50 W2 #1", "W2 #1", "50 W2 #2", "W2 #2", "50 W3 #1", "W3 #1", "50 W3 #2", "W3 #2", "50 W4 #1", "W4 #1", "50 W4 #2", "W4 #2" },
            new object[] { "50N", "Instantaneous Residual Overcurrent", 21, "50N W1 #1", "W1 #1", "50N W1 #2", "W1 #2", "50N W2 #1", "W2 #1", "50N W2 #2", "W2 #2", "50N W3 #1", "W3 #1", "50N W3 #2", "W3 #2", "50N W4 #1", "W4 #1", "50N W4 #2", "W4 #2" },
            new object[] { "50G", "Instantaneous Ground Overcurrent", 22, "50G W2 #1", "W2 #1", "50G W2 #2", "W2 #2", "50G W3 #1", "W3 #1", "50G W3 #2", "W3 #2", "50G W4 #1", "W4 #1", "50G W4 #2", "W4 #2" },
            new object[] { "50BF", "Breaker Failure", 23, "50BF W1", "W1", "50BF W2", "W2", "50BF W3", "W3", "50BF W4", "W4" },
            new object[] { "51", "Inverse Time Phase Overcurrent", 24, "51 W1", "W1", "51 W2", "W2", "51 W3", "W3", "51 W4", "W4" },
            new object[] { "51N", "Inverse Time Residual Overcurrent", 25, "51N W1", "W1", "51N W2", "W2", "51N W3", "W3", "51N W4", "W4" },
            new object[] { "51G", "Inverse Time Ground Overcurrent", 26, "51G W2", "W2", "51G W3", "W3", "51G W4", "W4" },
            new object[] { "59G", "Ground Overvoltage", 29, "59G #1", "#1", "59G #2", "#2" },
            new object[] { "81", "Over/Under Frequency", 30, "81 #1", "#1", "81 #2", "#2", "81 #3", "#3", "81 #4", "#4" },
            new object[] { "87", "Phase Differential", 27, "87H", "87H", "87T", "87T" },
            new object[] { "87GD", "Ground Differential", 28, "87GD W2 #1", "W2 #1", "87GD W2 #2", "W2 #2", "87GD W3 #1", "W3 #1", "87GD W3 #2", "W3 #2", "87GD W4 #1", "W4 #1", "87GD W4 #2", "W4 #2" },
            new object[] { "IPSlogic", "IPSlogic", 31, "IPS #1", "#1", "IPS #2", "#2", "IPS #3", "#3", "IPS #4", "#4", "IPS #5", "#5", "IPS #6", "#6" },
            new object[] { "BM", "Breaker Monitoring", 1, "BM W1", "W1", "BM W2", "W2", "BM W3", "W3", "BM W4", "W4" },
            new object[] { "TCM", "Trip Circuit Monitoring", 2, "TCM #1", "TCM #1" },
            new object[] { "TF", "Through Fault", 3, "TF", "TF" },
        };

        /// <summary>
        /// What the voltage input measures, by the value of SYSTEM Vx.
        /// </summary>
        public string[] m_Voltage_Name = { "VA", "VB", "VC", "VAB", "VBC", "VCA", "VG" };

        public CDevice()
            : this(m_FunctionTree)
        {
        }

        protected CDevice(object[][] functionTree)
        {
            DeviceID = 179;
            DeviceName = "M-3311A";
            DeviceLabel = "M-3311A Transformer Protection Relay";
            SamplingRate = 16;
            CFunctionTree.Build(this, functionTree);
            CIOSetpointAssign.Initialize(18, 16);
            new CWindingInformation();

            string[] names = { "V", "W1 IA", "W1 IB", "W1 IC", "W2 IA", "W2 IB", "W2 IC", "W3 IA", "W3 IB", "W3 IC", "W4 IA", "W4 IB", "W4 IC" };
            System.Drawing.Color[] colors = { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue };
            for (int i = 0; i < names.Length; i++)
            {
                CAnalogChannel channel = new CAnalogChannel();
                channel.Name = names[i];
                channel.Unit = i == 0 ? "V" : "A";
                AnalogChannels.Add(names[i], channel);
                if (i > 0) CFunctionTree.AddPhasor(this, names[i], 0.01f, "F2", "A", colors[(i - 1) % 3]);
            }
            CFunctionTree.AddPhasor(this, "V", 0.1f, "F1", "V", System.Drawing.Color.Purple);
        }

        /// <summary>
        /// The access checks, INIT with the status checksums, nominal current and frequency, the
        /// purchased functions, the extended I/O, the windings (SYSTEM W_DIS, its next word: two
        /// windings only, SUMMING) and the voltage input, the file's serial number and user lines;
        /// then the relay's forms are told.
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
            CIOExt.EnableExtendedIO = init["EIO"].Value != 0;

            CSetpoints system = spsSet["SYSTEM"];
            if (!dataFlow.LoadData(system)) return false;
            BindingWindings(init, system);

            CStringCollection settings = spsSet.Settings["SYSTEM"];
            settings["SN"] = init["SN"].Value.ToString();
            CSetpoints user = spsSet["USER1"];
            if (dataFlow.LoadData(user))
            {
                settings["USER1"] = Utility.CSetpointUtility.ConvertSetpointsToString(user["USER101"], 12).TrimEnd();
                settings["USER2"] = Utility.CSetpointUtility.ConvertSetpointsToString(user["USER201"], 12).TrimEnd();
            }

            if (OnDeviceInitialized != null)
            {
                OnDeviceInitialized(this, null);
            }
            return true;
        }

        /// <summary>
        /// The windings (SYSTEM W_DIS, its next word: two windings only, SUMMING) and what the
        /// voltage input measures (SYSTEM Vx).
        /// </summary>
        protected virtual void BindingWindings(CSetpoints init, CSetpoints system)
        {
            CWindingInformation.Winding.BindingSetpoint(system["W_DIS"], system["W_DIS"].Next, system["SUMMING"]);
            CWindingInformation.Winding.UpdateWindingInformation();
            system["W_DIS"].OnSetpointChanged = system["W_DIS"].Next.OnSetpointChanged = OnWindingsChanged;
            int vx = system["Vx"].Value;
            AnalogChannels[0].Name = PhasorVectors[PhasorVectors.Count - 1].Name = m_Voltage_Name[vx >= 0 && vx < m_Voltage_Name.Length ? vx : 0];
        }

        /// <summary>
        /// A saved or loaded disabled winding or two windings only: the winding tabs follow it at
        /// once. The handler runs before the value becomes the device value that
        /// UpdateWindingInformation reads.
        /// </summary>
        private bool OnWindingsChanged(CSetpoint sender, int oldValue)
        {
            sender.InitValue(sender.Value);
            CWindingInformation.Winding.UpdateWindingInformation();
            return true;
        }

        /// <summary>
        /// The relay's setpoint definitions.
        /// </summary>
        public override CSetpointsSet CreateSetpointsSet()
        {
            return CreateSetpointsSetFromString(Resources.Resource.Setpoints_M3311A);
        }

        /// <summary>
        /// Greys and blocks the tabs of a dialog (Tag W1-W4) whose winding is disabled or that
        /// the relay lacks.
        /// </summary>
        public virtual void CheckTabpages(System.Windows.Forms.TabControl pages)
        {
            CWindingInformation.Winding.CheckTabpages(pages);
        }

        /// <summary>
        /// A function tree whose trip circuit monitor has the four elements, named in the order of
        /// the TCM dialog's groups (elements 1-4).
        /// </summary>
        protected static object[][] WithFourElementTCM(object[][] functionTree)
        {
            object[][] tree = (object[][])functionTree.Clone();
            int tcm = System.Array.FindIndex(tree, row => (string)row[0] == "TCM");
            tree[tcm] = new object[] { "TCM", tree[tcm][1], tree[tcm][2], "TCM #1", "TCM #1", "TCM #2", "TCM #2", "CCM #1", "CCM #1", "CCM #2", "CCM #2" };
            return tree;
        }

        /// <summary>
        /// The purchase gate: a function is activated only when its bit is set in FUNC (bits
        /// 0-15) and FUNC.Next (bits 16-31); an unpurchased function stays disabled with all its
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
    }

    /// <summary>
    /// The M-3311A with the four-element trip and close circuit monitor (SYSTEM TCMCCM set).
    /// </summary>
    public class CDeviceTCMCCM : CDevice
    {
        private static readonly object[][] m_TCMCCMFunctionTree = WithFourElementTCM(m_FunctionTree);

        public CDeviceTCMCCM()
            : base(m_TCMCCMFunctionTree)
        {
            // Bits 76-78 of a function mask are the 87H/T phases A-C (FINIT4 bits 12-14, as All
            // Setpoints and File › Compare read them), so TF, the 77th sub-function, sits past them.
            Functions.SubFunctions["TF"].BitField = 79;
        }

        public override bool Initialize(CSetpointsSet spsSet, CDataFlow dataFlow, CSetpointsSet fileSetpointsSet)
        {
            spsSet.Settings["SYSTEM"]["TCMCCM"] = "1";
            return base.Initialize(spsSet, dataFlow, fileSetpointsSet);
        }
    }
}
