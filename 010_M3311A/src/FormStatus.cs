using System;
using DeviceDataSet;
using System.Drawing;
using System.Windows.Forms;

namespace M3311A
{
    public partial class FormStatus : Form
    {
        static private FormStatus m_Instance = null;
        private Utility.CAutoSize autoSize;
        private CCommDataFlow m_DataFlow;
        private int[] m_StatusBuffer;


        /// <summary>
        /// Preperation for initialization.
        /// </summary>
        public FormStatus()
        {
            InitializeComponent();


            //--------------------------------
            // Setting
            Font = CDeviceContext.SystemFont;
            autoSize = new Utility.CAutoSize(this);

            //--------------------------------
            // Labels
            SuspendLayout();
            DeviceDataSet.CFunctions sub = CDataSet.DataSet.Device.Functions.SubFunctions;
            int subCount = sub.Count;
            int ctrlCount = group_Status.Controls.Count;
            for (int i = 0; i < subCount; i++)
            {
                CStatusLabel label = (CStatusLabel)group_Status.Controls[ctrlCount - i - 1];
                label.Text = sub[i].Name;
                label.BitMask = sub[i].BitField;
                label.Enabled = sub[i].Enabled;
                label.SetLedControl(led_Pickup, led_Timeout);
            }
            for (int i = subCount; i < ctrlCount; i++)
            {
                ((CStatusLabel)group_Status.Controls[ctrlCount - i - 1]).Visible = false;
            }
            ResumeLayout();


            CheckExtendedIO();
        }


        /// <summary>
        /// Opens this form if not opened yet.
        /// </summary>
        /// <param name="parent">Form that executes this method.</param>
        static public void ShowForm(Form parent)
        {
            if (m_Instance == null)
            {
                m_Instance = new FormStatus();
                m_Instance.MdiParent = parent;
                m_Instance.Show();
            }
            m_Instance.BringToFront();
        }


        private void FormStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_Instance = null;
        }

        private void FormStatus_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                Utility.CAutoSize.EnableRedraw(this, false);
                SuspendLayout();

                autoSize.ChangeSize();

                ResumeLayout();
                Utility.CAutoSize.EnableRedraw(this, true);
                Refresh();
            }
            catch { }
        }

        private void FormStatus_Load(object sender, EventArgs e)
        {
            try
            {
                // Request device to send data.
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null)
                {
                    m_StatusBuffer = new int[10];

                    Setpoint.CSetpoints meter = CDataSet.DataSet.SetpointsSet["METER"];

                    m_DataFlow.CommTask.AddReadTask("TARGET", meter["PICKUP"].Register, 5, OnMeteringValue1, this);
                    m_DataFlow.CommTask.AddReadTask("TIMEOUT", meter["TARGET"].Register, 5, OnMeteringValue, this);
                    m_DataFlow.CommTask.AddReadTask("IOST", meter["IO"].Register, 3, OnIOStatus, this);
                    m_DataFlow.CommTask.EnableTask("TARGET", true);
                    m_DataFlow.CommTask.EnableTask("TIMEOUT", true);
                    m_DataFlow.CommTask.EnableTask("IOST", true);
                }
            }
            catch { }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (m_DataFlow != null)
            {
                m_DataFlow.Lock = true;
                m_DataFlow.CommTask.EnableTask("TARGET", false);
                m_DataFlow.CommTask.EnableTask("TIMEOUT", false);
                m_DataFlow.CommTask.EnableTask("IOST", false);
                m_DataFlow.Lock = false;
            }

            m_Instance = null;
            base.OnClosed(e);
        }


        private void CheckExtendedIO()
        {
            foreach (Control ctrl in group_Inputs.Controls)
                if (ctrl.TabIndex > 6)
                    ctrl.ForeColor = CIOExt.EnableExtendedIO ? Color.Navy : Color.Gray;
            foreach (Control ctrl in group_Outputs.Controls)
                if (ctrl.TabIndex > 7)
                    ctrl.ForeColor = CIOExt.EnableExtendedIO ? Color.Navy : Color.Gray;
        }

        private void OnMeteringValue1(string id, int[] buffer)
        {
            for (int i = 0; i < 5; ++i)
                m_StatusBuffer[i] = buffer[i];
        }

        private void OnMeteringValue(string id, int[] buffer)
        {
            for (int i = 0; i < 5; ++i)
                m_StatusBuffer[5 + i] = buffer[i];

            int totalCount = group_Status.Controls.Count;

            int bitMask = 0;
            for (int i = 0; i < totalCount; i++)
            {
                CStatusLabel label = (CStatusLabel)group_Status.Controls[i];
                bitMask = label.BitMask;
                label.SetStatus((m_StatusBuffer[bitMask >> 4] & (1 << (bitMask & 15))) != 0,
                                (m_StatusBuffer[5 + (bitMask >> 4)] & (1 << (bitMask & 15))) != 0);
            }
        }

        private void OnUpdateName(DeviceDataSet.CDeviceBase device, object id)
        {
            CFunctions sub = CDataSet.DataSet.Device.Functions.SubFunctions;
            for (int i = group_Status.Controls.Count, j = 0; j < i && j < sub.Count; ++j)
            {
                ((CStatusLabel)group_Status.Controls[i - j - 1]).Enabled = sub[j].Enabled;
            }
        }


        private void OnIOStatus(string id, int[] buffer)
        {
            ShowInputs((buffer[0] | buffer[1] << 16));
            ShowOutputs(buffer[2]);
        }

        private void ShowInputs(int value)
        {
            if (!CIOExt.EnableExtendedIO)
                value &= 0xff;
            foreach (Control ctrl in group_Inputs.Controls)
                ctrl.BackColor = (value & (1 << ctrl.TabIndex)) == 0 ? Color.LightGray : Color.FromArgb(160, 255, 120);
        }

        private void ShowOutputs(int value)
        {
            if (!CIOExt.EnableExtendedIO)
                value &= 0xff;
            foreach (Control ctrl in group_Outputs.Controls)
                ctrl.BackColor = (value & (1 << ctrl.TabIndex)) == 0 ? Color.LightGray : Color.FromArgb(255, 160, 160);
        }
    }
}
