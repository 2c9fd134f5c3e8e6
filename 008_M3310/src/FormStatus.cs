/*
 * Shows live pickup and timeout state for each device function and the on/off state of the inputs
 * and outputs, in one MDI child window at a time. The constructor labels each status control from
 * the device's function list. On load, two read tasks are registered; their callbacks decode bits
 * from the returned register words into control colours and states. Closing disables both tasks
 * and clears the single instance so ShowForm can create a fresh one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceDataSet;
using System.Threading;
using BasicControls;
using Setpoint;
using Utility;

namespace M3310
{
#pragma warning disable
public partial class FormStatus : Form
{
    #region constuctor
		static FormStatus m_Instance;
    CAutoSize autoSize;
    CCommDataFlow m_DataFlow;

    public FormStatus()
    {
        InitializeComponent();
        Font = CDeviceContext.SystemFont;

        autoSize = new CAutoSize(this);
        SuspendLayout();
        CFunctions f = CDataSet.DataSet.Device.Functions.SubFunctions;

        // Controls sit in reverse order of addition, so index n - i - 1 pairs function 0 with
        // cExLabel1 and function 29 with cStatusLabel30; the function list needs at least n
        // entries.
        int n = group_Status.Controls.Count;
        for (int i = 0; i < n; i++)
        {
            CStatusLabel sl = (CStatusLabel)group_Status.Controls[n - i - 1];
            sl.SetLedControl(led_Pickup, led_Timeout);
            sl.SetLedControl(led_Pickup, led_Timeout);
            sl.Text = f[i].Name + ": " + f[i].Parent.Description;
            sl.BitMask = f[i].BitField;
            sl.Enabled = f[i].Enabled;

        }
        ResumeLayout();
    }

	/// <summary>
	/// Reuses the open window if one exists; m_Instance is only cleared when the form closes.
	/// </summary>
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
    #endregion
    #region events
    private void FormStatus_SizeChanged(object sender, EventArgs e)
	{
        try
        {
            // Redraw stays off while the autoSize helper rescales, so the form repaints once at
            // the end; any exception is ignored.
            CAutoSize.EnableRedraw(this, false);
            SuspendLayout();
            autoSize.ChangeSize();
            ResumeLayout();
            CAutoSize.EnableRedraw(this, true);
            Refresh();
        }
        catch
        {
        }
    }

    private void FormStatus_Load(object sender, EventArgs e)
    {
        try
        {
            m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
            if (m_DataFlow != null)
            {
                // get status information
                CSetpoints sp = CDataSet.DataSet.SetpointsSet["METER"];
                // Four registers are read: words 0–1 hold pickup bits and words 2–3 hold timeout
                // bits.
                m_DataFlow.CommTask.AddReadTask(
                  "STATUS",
                  sp["FUNC"].Register,
                  4,
                  OnMeteringValue, this);

                // get I/O status
                m_DataFlow.CommTask.AddReadTask(
                    "IOST",
                    sp["IO"].Register,
                    2,
                    OnIOStatus, this);

                m_DataFlow.CommTask.EnableTask("STATUS", true);
                m_DataFlow.CommTask.EnableTask("IOST", true);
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
            // Both tasks are disabled while Lock is set.
            m_DataFlow.Lock = true;
            m_DataFlow.CommTask.EnableTask("STATUS", false);
            m_DataFlow.CommTask.EnableTask("IOST", false);
            m_DataFlow.Lock = false;
        }

        m_Instance = null;
        base.OnClosed(e);
    }
    void OnMeteringValue(string id, int[] buffer)
    {
        int n = group_Status.Controls.Count;
        int bitMask = 0;
        for (int i = 0; i < n; i++)
        {
            CStatusLabel sl = (CStatusLabel)group_Status.Controls[i];
            bitMask = sl.BitMask;
            // Each label's BitMask picks a word and bit, e.g. 18 reads word 1 bit 2 for pickup and
            // word 3 bit 2 for timeout.
            sl.SetStatus(
                (buffer[bitMask / 16] & (1 << (bitMask % 16))) != 0,
                (buffer[2 + (bitMask / 16)] & (1 << (bitMask % 16))) != 0);
        }
    }
    void OnIOStatus(string id, int[] buffer)
    {
        foreach (Control c in _IOGroup.Controls)
        {
            // TabIndex doubles as the bit number: inputs 0–5 fall in word 0, outputs 16–23 in word
            // 1, so Output 8 (23) is word 1 bit 7.
            c.BackColor = (buffer[c.TabIndex / 16] & (1 << (c.TabIndex % 16))) == 0 ? Color.LightGray : Color.FromArgb(160, 255, 120);
        }
    }
    #endregion
}
#pragma warning restore
}
