using System;
using System.Windows.Forms;
using BasicControls;
using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3310
{
    public partial class FormSystemType : FormSetpointsBase
    {
        private CCommDataFlow m_DataFlow;

        public FormSystemType()
        {
            InitializeComponent();
        }
        
        #region Initialization methods
        //-------------------------------------------------------------
        protected override void OnInitialize()
        {
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                LoadSetpoints("INIT");
                BindingSetpoint(null);
            }
            catch
            {
                Close();
            }
        }


        // Binding setpoint to win
        protected override void BindingSetpoint(string id)
        {
            option_CT.BindingSetpoint(m_Setpoints["CT"]);
            option_Frequency.BindingSetpoint(m_Setpoints["FREQ"]);
        } // BindingSetpoint()
        #endregion

        private void save_Click(object sender, EventArgs e)
        {
            if (m_DataFlow == null)
            {
                return;
            }

            CSetpoint sp_CT = m_Setpoints["CT"];
            CSetpoint sp_Freq = m_Setpoints["FREQ"];

            if (sp_CT.IsChanged == true || sp_Freq.IsChanged == true)
            {
                if (CMessages.ShowQuestionYesNo(" Do you really want to change the system settings?  ", "System") != DialogResult.Yes)
                {
                    return;
                }

                Application.DoEvents();
                if (sp_Freq.IsChanged == true)
                {
                    m_DataFlow.Protocol.WriteData(CDataSet.DataSet.SetpointsSet["FACTORY"]["FREQ"].Register, sp_Freq.Value);
                }

                if (sp_CT.IsChanged == true)
                {
                    m_DataFlow.Protocol.FactorySet(CDataSet.DataSet.SetpointsSet["FACTORY"][sp_CT.Value == 0 ? "CT1A" : "CT5A"].Register);
                }
                CResetUnit reset = new CResetUnit();
                if (reset.Reset(60, true) == DialogResult.OK && CDataSet.DataSet.Device.Initialize(CDataSet.DataSet.SetpointsSet, m_DataFlow))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            DialogResult = DialogResult.Cancel;
        }
    }
}
