/*
 * Shows the peak demand current of each list row and the date and time it was reached, all read
 * from the device through the communication data flow. When the form is first shown it reads
 * CT-ratio setpoints from the SYSTEM "VT" group. LoadData then runs OnDownloading inside a modal
 * DialogWorker to fill the date and current buffers, and ShowDemand writes those buffers into the
 * list. Reset sends a reset for each checked row and then reloads. The data flow's Lock flag is
 * set around device access and cleared afterward.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DeviceDataSet;
using Setpoint;
using Utility;

namespace M3311
{
    public partial class FormDemand : Form
    {
        /// <summary>
        /// Each row's date takes 10 ints in m_DateBuffer, so row i's date starts at index i * 10.
        /// </summary>
        private const int m_SizeOfDate = 10;
        private CSetpoints m_Setpoints;
        private CCommDataFlow m_DataFlow;
        /// <summary>
        /// Both buffers are sized in FormDemand_Shown from the row count, and m_CurrentBuffer holds
        /// one raw reading per row.
        /// </summary>
        private int[] m_DateBuffer, m_CurrentBuffer;
        /// <summary>
        /// One multiplier per list row, indexed like the rows; 11 matches the eleven items built in
        /// InitializeComponent.
        /// </summary>
        private float[] m_CTRatio = new float[11];
        private int m_Count;
        /// <summary>
        /// ShowDemand adds sub-items only while this is true; later passes rewrite their text
        /// instead.
        /// </summary>
        private bool m_bFirstLoad = true;

        public FormDemand()
        {
            InitializeComponent();
            this.Font = CDeviceContext.SystemFont;
        }

        private void button_Select_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in _List.Items)
            {
                item.Checked = true;
            }
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in _List.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Each checked row's register is the CURRENT register of the DEMAND group plus the row
        /// index stored in its Tag by ShowDemand.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                CSetpoint setpoint = m_Setpoints["CURRENT"];
                m_DataFlow.Lock = true;

                _List.BeginUpdate();
                try
                {
                    for (int i = 0; i < m_Count; i++)
                    {
                        if (_List.Items[i].Checked)
                        {
                            // Rows are unchecked as they are reset, so if ResetData throws
                            // partway, the rows already sent show unchecked and the rest stay
                            // checked.
                            _List.Items[i].Checked = false;
                            m_DataFlow.Protocol.ResetData(setpoint.Register + (int)_List.Items[i].Tag);
                        }
                    }
                }
                finally
                {
                    _List.EndUpdate();
                }

                // Reads every buffer again so the list shows the values after the reset; LoadData
                // closes the form if the read is not OK.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Demand", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs after both success and error only because the catch above handles every
            // Exception.
            m_DataFlow.Lock = false;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void FormDemand_Load(object sender, EventArgs e)
        {

        }

        private void FormDemand_Shown(object sender, EventArgs e)
        {
            m_Count = _List.Items.Count;
            try
            {
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null)
                {
                    // For the 11 designer rows this gives 110 ints for dates and 11 for currents.
                    int size = m_Count * m_SizeOfDate;
                    m_DateBuffer = new int[size];
                    m_CurrentBuffer = new int[m_Count];
                    m_Setpoints = CDataSet.DataSet.SetpointsSet["DEMAND"];
                    m_DataFlow.Lock = true;
                    button_Reset.Enabled = CDataSet.DataSet.Device.AccessControl.CanWriteSetpoints;

                    // load CT ratio's
                    bool bLoadCTRatio = (bool)(CDataSet.DataSet.Device.DataCollection["VT"] ?? false);
                    CSetpoint setpoint;
                    setpoint = CDataSet.DataSet.SetpointsSet["SYSTEM"]["VT"];
                    // The VT group is read from the device only once; the flag is set once a read
                    // succeeds, so later openings reuse the values already held.
                    if (!bLoadCTRatio)
                    {
                        if (CDataSet.DataSet.DataFlow.LoadData(setpoint, 6))
                            CDataSet.DataSet.Device.DataCollection.Add("VT", true);
                    }
                    // Reading along the Next chain after VT, the first setpoint serves rows 0–2,
                    // the second rows 3–5, the third rows 6–8, and the next two rows 9 and 10 one
                    // each. The ratio is Value / Scale, so Value 2000 with Scale 10 gives 200.
                    setpoint = setpoint.Next;
                    m_CTRatio[0] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[1] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[2] = (float)setpoint.Value / setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[3] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[4] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[5] = (float)setpoint.Value / setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[6] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[7] = (float)setpoint.Value / setpoint.Scale;
                    m_CTRatio[8] = (float)setpoint.Value / setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[9] = (float)setpoint.Value / setpoint.Scale;
                    setpoint = setpoint.Next;
                    m_CTRatio[10] = (float)setpoint.Value / setpoint.Scale;
                    setpoint = setpoint.Next;

                    // LoadData sets and clears the Lock itself, so the Lock is already false when
                    // the next line runs.
                    LoadData();

                    m_DataFlow.Lock = false;
                }
                else
                {
                    button_Reset.Enabled = false;
                }
            }
            catch
            {
                // Any failure during setup releases the Lock and closes the dialog.
                if (m_DataFlow != null)
                    m_DataFlow.Lock = false;
                Close();
            }
        }

        private void LoadData()
        {
            // Lets pending window messages, such as paints, run before the modal worker dialog
            // opens.
            Application.DoEvents();
            DialogWorker worker = new DialogWorker
            {
                CancelButtonDisabled = true,
                Text = "Demand",
                Message = "Loading Demand Data ... ",
                ProgressStyle = ProgressBarStyle.Marquee,
            };
            worker.OnWorking += new DialogWorker.Delegate_Download(OnDownloading);

            CDataSet.DataSet.DataFlow.Lock = true;
            System.Windows.Forms.DialogResult result = worker.ShowDialog();
            CDataSet.DataSet.DataFlow.Lock = false;
            // Any result other than OK closes the form without touching the list.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                Close();
                return;
            }
            ShowDemand();
        }

        /// <summary>
        /// Runs as the DialogWorker's work callback. Because of the short-circuit ||, the current
        /// read is skipped when the date read fails. Either failure shows the setpoint-load error
        /// and returns false.
        /// </summary>
        private bool OnDownloading(DialogWorker sender, object args)
        {
            CSetpoint setpoint = m_Setpoints["DATE"];
            CSetpoint sCurrent = m_Setpoints["CURRENT"];
            if (!m_DataFlow.Protocol.ReadData(setpoint.Register, m_DateBuffer, m_DateBuffer.Length) ||
                !m_DataFlow.Protocol.ReadData(sCurrent.Register, m_CurrentBuffer, m_CurrentBuffer.Length))
            {
                CMessages.ShowLoadSetpointsErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Primary amps are raw * ratio / 1000 with two decimals: raw 2500 with ratio 200 gives
        /// 500.00. An invalid date shows as a single space.
        /// </summary>
        private void ShowDemand()
        {
            CDeviceDateTime dt = new CDeviceDateTime();

            _List.BeginUpdate();
            if (m_bFirstLoad)
            {        
                for (int i = 0; i < m_Count; i++)
                {
                    ListViewItem item = _List.Items[i];
                    // Without this, the per-sub-item colours below would be overridden by the row
                    // style.
                    item.UseItemStyleForSubItems = false;
                    dt.CreateFromStringDate_DD_MMM_YYYY(m_DateBuffer, i * m_SizeOfDate, m_SizeOfDate);
                    item.SubItems.Add(((m_CurrentBuffer[i] * m_CTRatio[i]) / 1000).ToString("F2"));
                    item.SubItems.Add(dt.IsValid ? dt.ToString() : " ");
                    item.SubItems[1].ForeColor = Color.Blue;
                    item.SubItems[2].ForeColor = Color.FromArgb(128, 0, 128);
                    // Stores the row index that button_Reset_Click adds to the CURRENT register.
                    item.Tag = (object)i;
                }
            }
            else
            {
                // refresh data
                for (int i = 0; i < m_Count; i++)
                {
                    // Reuses SubItems[1] and [2], which the first pass created.
                    ListViewItem item = _List.Items[i];
                    dt.CreateFromStringDate_DD_MMM_YYYY(m_DateBuffer, i * m_SizeOfDate, m_SizeOfDate);
                    item.SubItems[1].Text = ((m_CurrentBuffer[i] * m_CTRatio[i]) / 1000).ToString("F2");
                    item.SubItems[2].Text = dt.IsValid ? dt.ToString() : " ";                    
                }
            }
            m_bFirstLoad = false;
            _List.EndUpdate(); 
        }
    }
}
