/*
 * Shows a checkable list of eleven current rows, each with its present current, its maximum
 * current and the time of that maximum read from the device, and lets the user reset the maxima of
 * the checked rows. FormDemand_Shown takes the shared communication data flow, reads the five CT
 * ratios and calls LoadData. LoadData reads three register blocks and either fills the row
 * sub-items or refreshes their text. button_Reset_Click resets each checked row through the
 * channel index held in its Tag, then calls LoadData again. Both paths set m_DataFlow.Lock while
 * they access the device and clear it afterwards, and LoadData closes the form if any read fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Utility;
using Setpoint;
using BasicControls;
using DeviceDataSet;

namespace M3311B
{
    /// <summary>
    /// Class to display Demand setpoints
    /// </summary>
    public partial class FormDemand : Form
    {
        #region Private Member data

        /// <summary>
        /// The DEMAND setpoint group, set in FormDemand_Shown; LoadData and the reset take its DATE
        /// and CURRENT registers from it.
        /// </summary>
        CSetpoints m_Setpoints;
        /// <summary>
        /// Null when the dataset's data flow is not a CCommDataFlow, in which case nothing is read
        /// and the reset button stays disabled.
        /// </summary>
        CCommDataFlow m_DataFlow;
        /// <summary>
        /// Indexed by list row, as the rows name their windings: W1, W2, W3 three rows each, then
        /// the ground CTs of W2 and W3.
        /// </summary>
        float[] m_CTRatio = new float[11];          // CT channel ratios
        /// <summary>
        /// Maps a list row to a device channel, where the device orders channels by phase and then
        /// by winding: row 3 (IA W2) reads channel 1 and row 1 (IB W1) reads channel 3. The maximum
        /// current, the date offset and the row Tag all use it.
        /// </summary>
        int[] m_ChannelIndex = new int[] { 0, 3, 6, 1, 4, 7, 2, 5, 8, 9, 10 };
        /// <summary>
        /// Maps a list row to its position in the metering demand block: rows 0 to 5 map straight
        /// through, the W3 rows 6 to 8 read positions 7 to 9, and row 9 (IG W2) reads position 6.
        /// </summary>
        int[] m_MeteringIndex = new int[] { 0, 1, 2, 3, 4, 5, 7, 8, 9, 6, 10 };
        /// <summary>
        /// Row count taken from the list when the form is shown; the index tables and m_CTRatio
        /// hold 11 entries, so the list must not grow past that.
        /// </summary>
        int m_Count;
        /// <summary>
        /// Tells LoadData to create the three sub-items on its first successful read and only to
        /// rewrite their text after that.
        /// </summary>
        bool m_bFirstLoad = true;

        #endregion

        #region Construction

        public FormDemand()
        {
            InitializeComponent();
            // Set after InitializeComponent so the shared font replaces the designer font.
            Font = CDeviceContext.SystemFont;
        }

        #endregion

        #region Event Handlers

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
        /// Writes a reset for the stored maximum of each checked row, then rereads every row so the
        /// cleared values show.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Register base for the resets: row 3 (IA W2) has Tag 1, so its reset goes to this
                // register plus 1.
                CSetpoint sp = m_Setpoints["CURRENT"];

                // Disable polling
                m_DataFlow.Lock = true;
                _List.BeginUpdate();
                try
                {
                    for (int i = 0; i < m_Count; ++i)
                    {
                        if (_List.Items[i].Checked)
                        {
                            // Unchecked before the reset call, so if that call throws, this row is
                            // already unchecked while later checked rows keep their check.
                            _List.Items[i].Checked = false;
                            m_DataFlow.Protocol.ResetData(sp.Register + (int)_List.Items[i].Tag);
                        }
                    }
                }
                finally
                {
                    _List.EndUpdate();
                }

                // Rereads while polling is still locked; a failed reread closes the form.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
            // Placed after the catch so polling resumes whether the resets succeeded or threw.
            m_DataFlow.Lock = false;

            Cursor.Current = Cursors.Default;
        }

        private void FormDemand_Load(object sender, EventArgs e)
        {

        }

        private void FormDemand_Shown(object sender, EventArgs e)
        {
            // Must be set before LoadData, which sizes its buffers from it.
            m_Count = _List.Items.Count;

            // Get Demand Max currents
            try
            {
                // The as cast yields null for any other data flow type, which leads to the else
                // branch.
                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow != null)
                {
                    m_Setpoints = CDataSet.DataSet.SetpointsSet["DEMAND"];

                    // Disable polling
                    m_DataFlow.Lock = true;

                    // Reset is allowed only when the device access control permits setpoint
                    // writes.
                    button_Reset.Enabled = CDataSet.DataSet.Device.AccessControl.CanWriteSetpoints;

                    // Device Data

                    bool bVT = (bool)(CDataSet.DataSet.Device.DataCollection["VT"] ?? false);
                    CSetpoint sp = CDataSet.DataSet.SetpointsSet["SYSTEM"]["VT"];
                    if (bVT == false)
                    {
                        // Loads the system block starting at VT only once per dataset: the
                        // DataCollection entry records that it was loaded, so later openings skip
                        // the read. The CT ratios below come from the setpoints that follow VT.
                        if (CDataSet.DataSet.DataFlow.LoadData(sp, 9))
                            CDataSet.DataSet.Device.DataCollection.Add("VT", true);
                    }

                    // The five setpoints after VT hold the CT ratios. The first three are each
                    // shared by rows 0 to 2, 3 to 5 and 6 to 8, and the last two go to rows 9
                    // and 10.
                    sp = sp.Next;
                    // The ratio is Value divided by Scale, so Value 400 and Scale 10 give 40.
                    // Because this is float division, a zero Scale gives Infinity or NaN rather
                    // than an exception.
                    m_CTRatio[0] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[1] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[2] = (float)sp.Value / (float)sp.Scale;

                    sp = sp.Next;
                    m_CTRatio[3] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[4] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[5] = (float)sp.Value / (float)sp.Scale;

                    sp = sp.Next;
                    m_CTRatio[6] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[7] = (float)sp.Value / (float)sp.Scale;
                    m_CTRatio[8] = (float)sp.Value / (float)sp.Scale;

                    sp = sp.Next;
                    m_CTRatio[9] = (float)sp.Value / (float)sp.Scale;

                    sp = sp.Next;
                    m_CTRatio[10] = (float)sp.Value / (float)sp.Scale;

                    // Runs with polling locked; the lock is cleared only after it returns.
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
                // The lock may already be set when the failure happens, so it is cleared before
                // the form closes.
                if (m_DataFlow != null)
                {
                    m_DataFlow.Lock = false;
                }
                Close();
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Reads the date, maximum current and present current blocks and shows each row's values
        /// in amperes.
        /// </summary>
        private void LoadData()
        {
            // Six words per channel for the date; the date of channel c starts at c * 6, so row 1
            // (IB W1, channel 3) starts at 18.
            int[] data = new int[m_Count * 6];
            int[] currents = new int[m_Count];
            int[] currentFlags = new int[m_Count];
            CSetpoint datesp = m_Setpoints["DATE"];
            CSetpoint currentsp = m_Setpoints["CURRENT"];

            CSetpoint currentFlagsp = CDataSet.DataSet.SetpointsSet["METER"]["DEMAND"];

            // Lets pending window messages run before the blocking reads.
            Application.DoEvents();
            // The && short-circuits, so a failed read skips the later reads and goes to the error
            // path.
            if (m_DataFlow.LoadData(datesp.Register, data) &&
                m_DataFlow.LoadData(currentsp.Register, currents) &&
                m_DataFlow.LoadData(currentFlagsp.Register, currentFlags))
            {
                _List.BeginUpdate();
                CDeviceDateTime dt = new CDeviceDateTime();

                if (m_bFirstLoad)
                {
                    for (int i = 0; i < m_Count; ++i)
                    {
                        ListViewItem item = _List.Items[i];
                        // Needed so the colours set on each sub-item below take effect.
                        item.UseItemStyleForSubItems = false;
                        dt.CreateFromBinaryDeviceDate_DD_MM_YY(data, m_ChannelIndex[i] * 6, 6);
                        // Present current: the raw value times the row's CT ratio, divided by 1000
                        // and shown with two decimals, so raw 2500 with ratio 40 gives 100.00. The
                        // maximum current on the next line is derived the same way but indexed by
                        // channel.
                        item.SubItems.Add(((float)(currentFlags[m_MeteringIndex[i]] * m_CTRatio[i]) / 1000.0f).ToString("F2"));
                        item.SubItems.Add(((float)(currents[m_ChannelIndex[i]] * m_CTRatio[i]) / 1000.0f).ToString("F2"));
                        // An invalid device date shows a single space, so the column stays blank.
                        item.SubItems.Add(dt.IsValid ? dt.ToString() : " ");

                        item.SubItems[1].ForeColor = Color.DarkGreen;    // For current
                        item.SubItems[2].ForeColor = Color.Blue;    // For Max. currents
                        item.SubItems[3].ForeColor = Color.FromArgb(128, 0, 128);    // For dates
                        // Channel index that button_Reset_Click adds to the CURRENT register.
                        item.Tag = m_ChannelIndex[i];
                    }
                }
                else
                {
                    for (int i = 0; i < m_Count; ++i)
                    {
                        ListViewItem item = _List.Items[i];
                        dt.CreateFromBinaryDeviceDate_DD_MM_YY(data, m_ChannelIndex[i] * 6, 6);
                        // Later loads only replace the text, so the colours and Tag set on the
                        // first load remain.
                        item.SubItems[1].Text = ((float)(currentFlags[m_MeteringIndex[i]] * m_CTRatio[i]) / 1000.0f).ToString("F2");
                        item.SubItems[2].Text = ((float)(currents[m_ChannelIndex[i]] * m_CTRatio[i]) / 1000.0f).ToString("F2");
                        item.SubItems[3].Text = dt.IsValid ? dt.ToString() : " ";
                    }
                }
                m_bFirstLoad = false;
                _List.EndUpdate();
            }
            else
            {
                // Any failed read shows the error message and closes the form, including during
                // the refresh after a reset.
                CMessages.ShowLoadSetpointsErrorMessage();
                Close();
            }

        }
        #endregion
    }
}
