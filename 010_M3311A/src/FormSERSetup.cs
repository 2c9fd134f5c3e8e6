/*
 * Sets up the sequence-of-events recorder. The constructor adjusts saving and the note label by
 * link mode and ETHBOARDTYPE; OnInitialize loads the "SERSetup" setpoints and binds the four
 * input/output panels; each function button opens one shared FormFunctionStatus dialog bound to
 * the FPU, FDR or FTO group; Save writes the setpoints back.
 */
namespace M3311A
{
    public partial class FormSERSetup : FormSetpointsBase
    {
        FormFunctionStatus m_Functions;

        public FormSERSetup()
        {
            InitializeComponent();

            m_Functions = new FormFunctionStatus();

            // If not in local mode and ETHBOARDTYPE is 2, saving is disabled and the note
            // reworded; with any other value the note is hidden; in local mode the designer note
            // stays.
            if ((!DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode) &&
                (DeviceDataSet.CDataSet.DataSet.SetpointsSet["INIT"]["ETHBOARDTYPE"].Value == 2))
            {
                save.Enabled = false;
                label_iec61850Enabled.Text = "Note: IEC 61850 is enabled on the relay, SOE settings will be automatically modified by the Report Control Block";
            }
            else if ((!DeviceDataSet.CDataSet.DataSet.DataFlow.IsLocalMode) &&
                (DeviceDataSet.CDataSet.DataSet.SetpointsSet["INIT"]["ETHBOARDTYPE"].Value != 2))
            {
                label_iec61850Enabled.Visible = false;
            }
        }

        private void Functions_Click(object sender, System.EventArgs e)
        {
            string tag = (string)((System.Windows.Forms.Button)sender).Tag;

            m_Functions.Text = tag;
            // Any tag other than Pickup or Dropout, here Trip, selects FTO.
            if (tag == "Pickup")
            {
                m_Functions.BindingSetpoints(m_Setpoints["FPU"]);
            }
            else if (tag == "Dropout")
            {
                m_Functions.BindingSetpoints(m_Setpoints["FDR"]);
            }
            else
            {
                m_Functions.BindingSetpoints(m_Setpoints["FTO"]);
            }
            // The same dialog is rebound and shown modally on each click.
            m_Functions.ShowDialog(this);
        }

        protected override void OnInitialize()
        {
            try
            {
                LoadSetpoints("SERSetup");
                BindingSetpoint(null);
            }
            catch
            {
                // Any failure while loading or binding closes the form.
                Close();
            }
        }

        protected override void BindingSetpoint(string id)
        {
            outputs1.BindingSetpoint(m_Setpoints["OUTPU"]);
            outputs2.BindingSetpoint(m_Setpoints["OUTDR"]);
            inputs1.BindingSetpoint(m_Setpoints["INPU"], m_Setpoints["INPU_"]);
            inputs2.BindingSetpoint(m_Setpoints["INDR"], m_Setpoints["INDR_"]);
        }

        private void _Save_Click(object sender, System.EventArgs e)
        {
            SaveSetpoints();
        }
    }
}
