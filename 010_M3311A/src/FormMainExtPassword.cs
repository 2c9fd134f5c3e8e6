namespace M3311A
{
    public class FormMainExtPassword : FormM3311A
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormMainExtPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor taking a file to compare; does no initialization.
        /// </summary>
        /// <param name="filecompare"></param>
        public FormMainExtPassword(string filecompare)
        {            
        }

        /// <summary>
        /// OnInitialize event. Called when app is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            // SELECT DEVICE
            DeviceDataSet.CDataSet.DataSet.Device = new CDeviceTCMCCM();
            // Setpoint definitions are parsed from the embedded resource string; every lookup
            // below by group name depends on the groups it defines.
            DeviceDataSet.CDataSet.DataSet.SetpointsSet = DeviceDataSet.CDataSet.DataSet.Device.CreateSetpointsSetFromString(M3311A.Resources.Resource.Setpoints_M3311A);
            DeviceDataSet.CDataSet.DataSet.Device.OnDeviceInitialized += new DeviceDataSet.DeviceEvent(this.OnDeviceInitialized);

            // Renames the "TCMCCM" group to "TCM". It is added under the new key before the old
            // key is removed, so the same object stays reachable throughout.
            Setpoint.CSetpoints setpoints = DeviceDataSet.CDataSet.DataSet.SetpointsSet["TCMCCM"];
            setpoints.ID = "TCM";
            DeviceDataSet.CDataSet.DataSet.SetpointsSet.Add("TCM",setpoints);
            DeviceDataSet.CDataSet.DataSet.SetpointsSet.Remove("TCMCCM");

            // COMMON
            Setpoint.CSetpoints setpo = DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESS"];
            // Extended common access entries are merged into the existing "COMACCESS" group
            // object. Each entry is added by its own ID, so the result depends on how
            // CSetpoints.Add treats a duplicate ID.
            foreach (Setpoint.CSetpoint sp in DeviceDataSet.CDataSet.DataSet.SetpointsSet["COMACCESSEXT"])
            {
                setpo.Add(sp.ID,sp);
            }
            // PROGRAMA            
            Setpoint.CSetpoints  setpo1 = DeviceDataSet.CDataSet.DataSet.SetpointsSet["ACCESS"];
            // Same merge for the program group: "ACCESSEXT" entries are appended to "ACCESS".
            foreach (Setpoint.CSetpoint sp1 in DeviceDataSet.CDataSet.DataSet.SetpointsSet["ACCESSEXT"])
            {
                setpo1.Add(sp1.ID, sp1);
            }            

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components exists only when InitializeComponent ran; the constructor taking
            // filecompare skips it, leaving components null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
