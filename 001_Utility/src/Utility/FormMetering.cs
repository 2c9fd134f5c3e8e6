using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Metering window (MDI child, one at a time): the metered values of the METER group, read
    /// again and again by read tasks of the data flow's CommTask while a relay is connected.
    /// Primary values are the secondary ones times the CT or VT ratio of SYSTEM that the row
    /// names; a row whose ratio the relay does not have stays secondary and says so. In file mode
    /// there is nothing to meter.
    /// </summary>
    public class FormMetering : Form
    {
        /// <summary>
        /// Rows of this window: METER id, caption, unit, SYSTEM id of the ratio for primary values
        /// (null: none; "A|B": the first of them the relay has). Ids the relay does not have are
        /// left out.
        /// </summary>
        private static readonly string[][] m_Rows = new string[][]
        {
            new string[] { "W1.IA", "W1 Phase A Current", "A", "CT.W1|CTRW1|CTW1" },
            new string[] { "W1.IB", "W1 Phase B Current", "A", "CT.W1|CTRW1|CTW1" },
            new string[] { "W1.IC", "W1 Phase C Current", "A", "CT.W1|CTRW1|CTW1" },
            new string[] { "W1.IN", "W1 Neutral Current", "A", "CT.W1|CTRW1|CTW1" },
            new string[] { "W2.IA", "W2 Phase A Current", "A", "CT.W2|CTRW2|CTW2" },
            new string[] { "W2.IB", "W2 Phase B Current", "A", "CT.W2|CTRW2|CTW2" },
            new string[] { "W2.IC", "W2 Phase C Current", "A", "CT.W2|CTRW2|CTW2" },
            new string[] { "W2.IN", "W2 Neutral Current", "A", "CT.W2|CTRW2|CTW2" },
            new string[] { "W3.IA", "W3 Phase A Current", "A", "CT.W3|CTRW3" },
            new string[] { "W3.IB", "W3 Phase B Current", "A", "CT.W3|CTRW3" },
            new string[] { "W3.IC", "W3 Phase C Current", "A", "CT.W3|CTRW3" },
            new string[] { "W3.IN", "W3 Neutral Current", "A", "CT.W3|CTRW3" },
            new string[] { "W4.IA", "W4 Phase A Current", "A", "CTRW4" },
            new string[] { "W4.IB", "W4 Phase B Current", "A", "CTRW4" },
            new string[] { "W4.IC", "W4 Phase C Current", "A", "CTRW4" },
            new string[] { "W4.IN", "W4 Neutral Current", "A", "CTRW4" },
            new string[] { "IG", "Ground Current", "A", "CTGND" },
            new string[] { "IG2", "W2 Ground Current", "A", "CT.W2G|CTRG2" },
            new string[] { "IG3", "W3 Ground Current", "A", "CT.W3G|CTRG3" },
            new string[] { "IG4", "W4 Ground Current", "A", "CTRG4" },
            new string[] { "V", "Voltage", "V", "VABC|VT" },
            new string[] { "VG", "Ground Voltage", "V", "VGND|VXR|VGR" },
            new string[] { "VHZ", "Volts/Hz", "%", null },
            new string[] { "FREQ", "Frequency", "Hz", null },
        };

        private static FormMetering m_Instance;

        /// <summary>
        /// One block of neighbouring registers read by one task: its task id, first register and
        /// the rows it feeds, index = register - first register.
        /// </summary>
        private class CReadBlock
        {
            public string TaskID;
            public int Register;
            public ListViewItem[] Items;
        }

        private string[][] m_RowTable;
        private string m_TaskPrefix;
        private string m_Title;
        private bool m_Primary;
        private CCommDataFlow m_DataFlow;
        private List<CReadBlock> m_Blocks = new List<CReadBlock>();
        private ListView list_Values;
        private Label label_Status;

        public FormMetering()
            : this(m_Rows, "METER1_", "Metering & Status")
        {
        }

        /// <summary>
        /// A metering window showing the given rows; taskPrefix keeps its read tasks apart from
        /// those of the other windows.
        /// </summary>
        protected FormMetering(string[][] rows, string taskPrefix, string title)
        {
            m_RowTable = rows;
            m_TaskPrefix = taskPrefix;
            m_Title = title;
            InitializeComponent();
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;
        }

        /// <summary>
        /// Shows the window in the MDI main form parent (or brings it to the front), with primary
        /// or secondary values.
        /// </summary>
        public static void ShowForm(Form parent, bool primary)
        {
            if (m_Instance == null)
            {
                m_Instance = new FormMetering();
                m_Instance.m_Primary = primary;
                m_Instance.MdiParent = parent;
                m_Instance.Show();
            }
            else if (m_Instance.m_Primary != primary)
            {
                m_Instance.m_Primary = primary;
                m_Instance.ShowRatios();
            }
            m_Instance.BringToFront();
        }

        /// <summary>
        /// Shows the window of this kind in the MDI main form parent, a new one when there is
        /// none, and brings it to the front.
        /// </summary>
        protected static T ShowInstance<T>(T instance, Form parent) where T : FormMetering, new()
        {
            if (instance == null)
            {
                instance = new T();
                instance.MdiParent = parent;
                instance.Show();
            }
            instance.BringToFront();
            return instance;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                CSetpoints meter = CDataSet.DataSet.SetpointsSet["METER"];
                foreach (string[] row in m_RowTable)
                {
                    CSetpoint setpoint = meter[row[0]];
                    if (setpoint == null || !setpoint.CanRead) continue;
                    ListViewItem item = new ListViewItem(row[1]);
                    item.SubItems.Add("-");
                    item.SubItems.Add(row[2]);
                    item.Tag = setpoint;
                    list_Values.Items.Add(item);
                }
                ShowRatios();

                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow == null)
                {
                    label_Status.Text = "File mode: there is no relay to meter.";
                    return;
                }
                CreateReadTasks();
            }
            catch { }
        }

        /// <summary>
        /// Reads the ratios (online from the relay) and sets title, unit column and status for
        /// primary or secondary values. The ratio of a row sits in its Tag of the unit sub-item.
        /// </summary>
        private void ShowRatios()
        {
            CSetpoints system = CDataSet.DataSet.SetpointsSet["SYSTEM"];
            if (m_Primary && system != null && CDataSet.DataSet.DataFlow is CCommDataFlow)
                CDataSet.DataSet.DataFlow.LoadData(system);

            bool allPrimary = true;
            bool anyRatio = false;
            for (int i = 0; i < list_Values.Items.Count; i++)
            {
                ListViewItem item = list_Values.Items[i];
                string ratioID = GetRow((CSetpoint)item.Tag)[3];
                CSetpoint ratio = null;
                if (ratioID != null && system != null)
                    foreach (string id in ratioID.Split('|'))
                        if (ratio == null) ratio = system[id];
                float factor = 1.0f;
                if (m_Primary && ratio != null)
                {
                    factor = (float)ratio.Value / ratio.Scale;
                    anyRatio = true;
                }
                else if (m_Primary && ratioID != null)
                {
                    allPrimary = false;
                }
                item.SubItems[2].Tag = factor;
                item.SubItems[2].Text = GetRow((CSetpoint)item.Tag)[2]
                    + (m_Primary && ratioID != null && ratio == null ? " (secondary)" : "");
                ShowValue(item);
            }
            Text = m_Title + (m_Primary && anyRatio ? " (Primary)" : " (Secondary)");
            if (m_Primary && !allPrimary)
                label_Status.Text = "The relay has no CT/VT ratio for some values: they are secondary.";
            else if (m_Primary && !anyRatio)
                label_Status.Text = "The relay has no CT/VT ratios: values are secondary.";
            else if (m_DataFlow != null)
                label_Status.Text = "";
        }

        private string[] GetRow(CSetpoint setpoint)
        {
            foreach (string[] row in m_RowTable)
            {
                if (row[0] == setpoint.ID) return row;
            }
            return null;
        }

        /// <summary>
        /// One read task per run of neighbouring registers, since the relay may not answer for the
        /// registers between the rows.
        /// </summary>
        private void CreateReadTasks()
        {
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in list_Values.Items) items.Add(item);
            items.Sort(delegate(ListViewItem a, ListViewItem b)
            {
                return ((CSetpoint)a.Tag).Register.CompareTo(((CSetpoint)b.Tag).Register);
            });

            for (int i = 0; i < items.Count; )
            {
                int first = ((CSetpoint)items[i].Tag).Register;
                int count = 1;
                while (i + count < items.Count && ((CSetpoint)items[i + count].Tag).Register == first + count) count++;
                CReadBlock block = new CReadBlock();
                block.TaskID = m_TaskPrefix + m_Blocks.Count.ToString();
                block.Register = first;
                block.Items = items.GetRange(i, count).ToArray();
                m_Blocks.Add(block);
                i += count;
            }

            foreach (CReadBlock block in m_Blocks)
            {
                m_DataFlow.CommTask.AddReadTask(block.TaskID, block.Register, block.Items.Length,
                    new Delegate_CommunicationTask(OnMeteringValue), this);
                m_DataFlow.CommTask.EnableTask(block.TaskID, true);
            }
        }

        /// <summary>
        /// A read task's answer, on the window's thread: the words go into their setpoints and rows.
        /// </summary>
        private void OnMeteringValue(string id, int[] buffer)
        {
            try
            {
                foreach (CReadBlock block in m_Blocks)
                {
                    if (block.TaskID != id) continue;
                    for (int i = 0; i < block.Items.Length && i < buffer.Length; i++)
                    {
                        ((CSetpoint)block.Items[i].Tag).LoadFromDevice(buffer[i]);
                        ShowValue(block.Items[i]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The value of a row, scaled by its setpoint and its ratio, with the setpoint's decimals;
        /// "-" until the relay has been read.
        /// </summary>
        private void ShowValue(ListViewItem item)
        {
            if (m_DataFlow == null) return;
            CSetpoint setpoint = (CSetpoint)item.Tag;
            float factor = (float)item.SubItems[2].Tag;
            int decimals = setpoint.Scale > 1 ? (int)Math.Ceiling(Math.Log10(setpoint.Scale)) : 0;
            double value = (double)setpoint.Value / setpoint.Scale * factor;
            item.SubItems[1].Text = value.ToString("F" + decimals.ToString());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the read tasks while no task is running, so no answer reaches a closed window.
            if (m_DataFlow != null)
            {
                m_DataFlow.Lock = true;
                foreach (CReadBlock block in m_Blocks) m_DataFlow.CommTask.EnableTask(block.TaskID, false);
                m_DataFlow.Lock = false;
            }
            OnClosedInstance();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Forgets the single instance so that ShowForm makes a new window.
        /// </summary>
        protected virtual void OnClosedInstance()
        {
            m_Instance = null;
        }

        private void InitializeComponent()
        {
            this.list_Values = new System.Windows.Forms.ListView();
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // list_Values
            // 
            this.list_Values.Columns.Add("Item", 170);
            this.list_Values.Columns.Add("Value", 90, HorizontalAlignment.Right);
            this.list_Values.Columns.Add("Unit", 110);
            this.list_Values.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_Values.ForeColor = System.Drawing.Color.Navy;
            this.list_Values.FullRowSelect = true;
            this.list_Values.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.list_Values.Name = "list_Values";
            this.list_Values.TabIndex = 0;
            this.list_Values.View = System.Windows.Forms.View.Details;
            // 
            // label_Status
            // 
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(380, 20);
            this.label_Status.TabIndex = 1;
            // 
            // FormMetering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(380, 320);
            this.Controls.Add(this.list_Values);
            this.Controls.Add(this.label_Status);
            this.Name = "FormMetering";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = m_Title;
            this.ResumeLayout(false);
        }
    }
}
