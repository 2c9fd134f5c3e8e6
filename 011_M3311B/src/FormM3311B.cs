using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace M3311B
{
    /// <summary>
    /// The M-3311B's context (catalogue M3311B): the M-3311A's menus and dialogs over the
    /// M-3311B's device (with the four-element trip circuit monitor and the extended access words,
    /// as FormMainExtPassword sets them up), and its own dialogs where it has them: 27, 32, 59X, 59,
    /// Setup System, All Setpoints, Demand, Phase Diagram, Function Status and File › Compare.
    /// </summary>
    public class FormM3311B : M3311A.FormM3311A
    {
        public FormM3311B()
        {
        }

        /// <summary>
        /// Builds nothing: File › Compare creates the context only to reach its dialogs.
        /// </summary>
        public FormM3311B(string filecompare)
            : base(filecompare)
        {
        }

        protected override void OnInitialize()
        {
            CDataSet.DataSet.Device = new CDeviceTCMCCM();
            CDataSet.DataSet.SetpointsSet = ContextSetpointsSet();
            CDataSet.DataSet.Device.OnDeviceInitialized += OnDeviceInitialized;
        }

        /// <summary>
        /// The device's definitions as this context keeps them: TCMCCM seen as TCM, the extended
        /// access words in COMACCESS and ACCESS.
        /// </summary>
        internal static CSetpointsSet ContextSetpointsSet()
        {
            CSetpointsSet set = CDataSet.DataSet.Device.CreateSetpointsSet();
            CSetpoints tcm = set["TCMCCM"];
            tcm.ID = "TCM";
            set.Remove("TCM");
            set.Add("TCM", tcm);
            set.Remove("TCMCCM");
            foreach (CSetpoint setpoint in set["COMACCESSEXT"]) set["COMACCESS"].Add(setpoint.ID, setpoint);
            foreach (CSetpoint setpoint in set["ACCESSEXT"]) set["ACCESS"].Add(setpoint.ID, setpoint);
            return set;
        }

        public static new DialogResult ShowFunctionDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "27":
                    return new FormF27().ShowDialog(parent);
                case "32":
                    return new FormF32().ShowDialog(parent);
                case "59":
                    return new FormF59().ShowDialog(parent);
                case "59X":
                    return new FormF59X().ShowDialog(parent);
                case "SYSTEM":
                    return new FormSystemSetup().ShowDialog(parent);
            }
            return M3311A.FormM3311A.ShowFunctionDiaglog(functionName, parent);
        }

        protected override DialogResult ShowFunctionDialog(string functionName, Form parent)
        {
            return ShowFunctionDiaglog(functionName, parent);
        }

        public override DialogResult ShowSystemDiaglog(string functionName, Form parent)
        {
            switch (functionName)
            {
                case "All":
                    return new FormAllSettings().ShowDialog(parent);
                case "ALL":
                case "PREVIEWALL":
                    new FormAllSettings(functionName == "ALL");
                    return DialogResult.None;
                case "Demand":
                    return new FormDemand().ShowDialog(parent);
            }
            return base.ShowSystemDiaglog(functionName, parent);
        }

        protected override DialogResult ShowContextToolsDialog(string functionName, Form parent)
        {
            if (functionName == "COMPARE") return new FormFileCompare().ShowDialog(parent);
            return base.ShowContextToolsDialog(functionName, parent);
        }

        protected override void DoMiscCommand(string functionName, Form parent)
        {
            if (functionName == "PHASE") FormPhaseDiagram.ShowForm(parent);
            else if (functionName == "STATUS") FormStatus.ShowForm(parent);
            else base.DoMiscCommand(functionName, parent);
        }
    }

    /// <summary>
    /// 59: phase overvoltage, three elements (enable and I/O, pickup, delay).
    /// </summary>
    public class FormF59 : Utility.FormSetpointsGroup
    {
        public FormF59()
            : base("59", "59: Phase Overvoltage", new string[] { "1.E", "1.PU", "1.DL", "2.E", "2.PU", "2.DL", "3.E", "3.PU", "3.DL" },
                  new string[] { "#1", "Pickup (V)", "Delay (Cycles)", "#2", "Pickup (V)", "Delay (Cycles)", "#3", "Pickup (V)", "Delay (Cycles)" })
        {
        }

        protected override Control CreateControl(CSetpoint setpoint, string caption)
        {
            return setpoint.ID.EndsWith(".E") ? CreateEnableIO(setpoint, caption) : CreateEdit(setpoint, caption);
        }

        protected override CSetpoint BindingIO(BasicControls.ButtonEnable enable, BasicControls.Inputs input, BasicControls.Outputs output, CSetpoint io)
        {
            return M3311A.FormSetpointsBase.BindingThreeWords(enable, input, output, io);
        }
    }
}
