/*
 * Shows one MDI child window that ties each device sub-function to a status label and polls the
 * device for pickup/timeout bits and input/output states. The constructor binds the labels. Load
 * registers three read tasks with the shared communication flow, and their callbacks fill a
 * ten-word status buffer and recolor the labels and I/O cells. OnClosed disables the tasks again.
 * Labels are redrawn only in the TIMEOUT callback, which reads the first half of the buffer as the
 * TARGET callback last left it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using Setpoint;
using DeviceDataSet;
using BasicControls;

namespace M3311B
{
    public partial class FormStatus : Form
    {
        /// <summary>
        /// Holds the single open window. ShowForm creates it, and FormClosed and OnClosed clear it
        /// so the next ShowForm call builds a fresh form.
        /// </summary>
        private static FormStatus m_Instance;

        private CAutoSize autoSize;

        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// Words 0 to 4 come from the TARGET read and words 5 to 9 from the TIMEOUT read. The
        /// buffer is allocated in Load only when a communication flow exists.
        /// </summary>
        private int[] m_StatusBuffer;

        public FormStatus()
        {
            InitializeComponent();

            Font = CDeviceContext.SystemFont;
            autoSize = new CAutoSize(this);

            this.SuspendLayout();

            CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;
            int n = group_Status.Controls.Count;

            for( int i=0; i<n && i<subFunctions.Count; i++ )
            {
                // Controls keeps the designer's add order, with cStatusLabel67 first and cExLabel1
                // last. Counting from the end maps sub-function 0 to cExLabel1 at the top of the
                // first column. Labels past subFunctions.Count keep their designer settings.
                CStatusLabel label = group_Status.Controls[n - i - 1] as CStatusLabel;

                label.SetLedControl(led_Pickup, led_Timeout);
                label.Text = subFunctions[i].Name;
                label.BitMask = subFunctions[i].BitField;
                label.Enabled = subFunctions[i].Enabled;
                label.Visible = true;
            }
            CheckExtendedIO();

            this.ResumeLayout();
        }

        public static void ShowForm(Form parent)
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
                CAutoSize.EnableRedraw(this, false);

                this.SuspendLayout();
                autoSize.ChangeSize();
                this.ResumeLayout();

                CAutoSize.EnableRedraw(this, true);
                Refresh();
            }
            catch
            {
            }
        }

        // add reading task
        private void FormStatus_Load(object sender, EventArgs e)
        {
            try
            {
                // Only a CCommDataFlow is used. Any other flow, or an exception, leaves no tasks
                // registered and m_StatusBuffer null.
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;

                if (m_DataFlow != null)
                {
                    m_StatusBuffer = new Int32[10];

                    CSetpoints setpoints = CDataSet.DataSet.SetpointsSet["METER"];

                    // The word counts 5, 5 and 3 match the two buffer halves and the three words
                    // OnIOStatus reads.
                    m_DataFlow.CommTask.AddReadTask(
                        "TARGET", setpoints["PICKUP"].Register, 5,
                        new Delegate_CommunicationTask(OnMeteringValue1), this);

                    m_DataFlow.CommTask.AddReadTask(
                        "TIMEOUT", setpoints["TARGET"].Register, 5,
                        new Delegate_CommunicationTask(OnMeteringValue), this);

                    m_DataFlow.CommTask.AddReadTask(
                        "IOST", setpoints["INPUT"].Register, 3,
                        new Delegate_CommunicationTask(OnIOStatus), this);

                    m_DataFlow.CommTask.EnableTask(
                        "TARGET", true);

                    m_DataFlow.CommTask.EnableTask(
                        "TIMEOUT", true);

                    m_DataFlow.CommTask.EnableTask(
                        "IOST", true);
                }
            }
            catch
            {
            }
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
            foreach (Control item in group_Inputs.Controls)
            {
                // For inputs, TabIndex is not the shown number minus one: cells "7" to "18" have
                // TabIndex 16 to 27 and are grayed here. For outputs, cells "9" to "16" have
                // TabIndex 8 to 15.
                if (item.TabIndex > 6)
                {
                    item.ForeColor = CIOExt.EnableExtendedIO ? Color.Navy : Color.Gray;
                }
            }
            foreach (Control item in group_Outputs.Controls)
            {
                if (item.TabIndex > 7)
                {
                    item.ForeColor = CIOExt.EnableExtendedIO ? Color.Navy : Color.Gray;
                }
            }
        }

        private void OnMeteringValue1( string id, int[] buffer)
        {
            for (int i = 0; i < 5; i++)
            {
                m_StatusBuffer[i] = buffer[i];
            }
        }

        // get device register value
        private void OnMeteringValue(string id, int[] buffer)
        {
            for (int i = 0; i < 5; i++)
            {
                m_StatusBuffer[5+ i] = buffer[i];
            }

            // show the value
            Int32 n = group_Status.Controls.Count;
            Int32 bit = 0;

            for (int i = 0; i < n; i++)
            {
                // Every control in group_Status is a CStatusLabel, hidden ones included, so hidden
                // labels are also evaluated.
                CStatusLabel label = group_Status.Controls[i] as CStatusLabel;

                bit = label.BitMask;
                // The upper bits of BitMask pick the word and the low four bits pick the bit
                // within it. For BitMask 21, the pickup bit is bit 5 of m_StatusBuffer[1] and the
                // timeout bit is bit 5 of m_StatusBuffer[6].
                label.SetStatus( 
                    (m_StatusBuffer[bit >> 4] & (1 << (bit & 0x0F))) != 0,
                    (m_StatusBuffer[5 + (bit >> 4)] & (1 << (bit & 0x0F))) != 0
                    );
            }
        }

        /// <summary>
        /// Uses the same reverse mapping as the constructor but refreshes only Enabled.
        /// </summary>
        private void OnUpdateName(CDeviceBase device, object id)
        {
            CFunctions subFunctions = CDataSet.DataSet.Device.Functions.SubFunctions;

            int n = group_Status.Controls.Count;
            for (int i = 0; i < n && i < subFunctions.Count; i++)
            {
                CStatusLabel label = group_Status.Controls[n - i - 1] as CStatusLabel;

                label.Enabled = subFunctions[i].Enabled;
            }
        }

        private void OnIOStatus(string id, int[] buffer)
        {
            // Two 16-bit words form one input mask. For buffer[0]=0x0001 and buffer[1]=0x0004 the
            // mask is 0x40001, which lights input "1" (bit 0) and input "9" (bit 18).
            ShowInputs(buffer[0] | (buffer[1] << 16));
            ShowOutputs(buffer[2]);
        }

        private void ShowInputs(Int32 value)
        {
            if (!CIOExt.EnableExtendedIO)
            {
                value &= 0xFF;
            }
            foreach (Control item in group_Inputs.Controls)
            {
                // Each cell's TabIndex is its bit number. With the 0xFF mask, only inputs "1" to
                // "6" (bits 0 to 5) can light.
                item.BackColor = (value & (1 << item.TabIndex)) == 0 ? Color.LightGray : Color.FromArgb(160, 255, 120);
            }
        }

        private void ShowOutputs(Int32 value)
        {
            if (!CIOExt.EnableExtendedIO)
            {
                value &= 0xFF;
            }
            foreach (Control item in group_Outputs.Controls)
            {
                // An output's TabIndex is its shown number minus one, so output "9" is bit 8 and
                // cannot light when extended I/O is off.
                item.BackColor = (value & (1 << item.TabIndex)) == 0 ? Color.LightGray : Color.FromArgb(255, 160, 160);
            }
        }

    }
}
