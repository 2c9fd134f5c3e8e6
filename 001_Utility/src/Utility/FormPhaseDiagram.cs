using System;
using System.Windows.Forms;
using DeviceDataSet;
using Setpoint;

namespace Utility
{
    /// <summary>
    /// Phasor diagram (MDI child, one at a time) of Device.PhasorVectors, drawn by CVectorsGraph.
    /// While a relay is connected, a read task of the data flow's CommTask reads two words (real,
    /// imaginary) per phasor from METER PHASOR on, and a reset task sends the command at the
    /// register after the block (PHASOR.Next) that makes the relay refresh it. Angles are shown
    /// relative to the chosen reference phasor.
    /// </summary>
    public class FormPhaseDiagram : Form
    {
        private static FormPhaseDiagram m_Instance;
        /// <summary>
        /// Kept across windows: 0 zero on top, 1 zero on the right.
        /// </summary>
        private static int m_ZeroAxisSelection = 0;
        private CCommDataFlow m_DataFlow;
        private CVectorsGraph m_VectorGraph;
        private CPhasorVector m_Reference;
        private ToolStrip _toolbar;
        private ToolStripDropDownButton _tool_Reference;
        private ToolStripDropDownButton _tool_HidePhasor;
        private ToolStripButton _tool_Freeze;
        private ToolStripComboBox combo_ZeroSelect;
        private ListView _List_Vector;
        private PictureBox _Graph;
        private Label label_Status;

        public FormPhaseDiagram()
        {
            InitializeComponent();
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;
        }

        /// <summary>
        /// Shows the window in the MDI main form parent, or brings it to the front.
        /// </summary>
        public static void ShowForm(Form parent)
        {
            if (m_Instance == null)
            {
                m_Instance = new FormPhaseDiagram();
                m_Instance.MdiParent = parent;
                m_Instance.Show();
            }
            m_Instance.BringToFront();
        }

        private void FormPhaseDiagram_Load(object sender, EventArgs e)
        {
            try
            {
                CCollection<CPhasorVector> phasors = CDataSet.DataSet.Device.PhasorVectors;
                m_VectorGraph = new CVectorsGraph(phasors);
                m_VectorGraph.FixedXYRatio = true;
                m_VectorGraph.Canvas = _Graph;
                m_VectorGraph.PannelFont = Font;
                m_VectorGraph.CanvasSize = _Graph.Size;
                m_VectorGraph.ListVectors = _List_Vector;
                // Set after the graph exists, since its handler uses the graph.
                combo_ZeroSelect.SelectedIndex = m_ZeroAxisSelection;

                // Drop-down item i is phasor i; the click handlers rely on it.
                for (int i = 0; i < phasors.Count; i++)
                {
                    CPhasorVector vector = phasors[i];
                    ToolStripMenuItem item = new ToolStripMenuItem(vector.Name);
                    item.ForeColor = vector.Color;
                    item.CheckOnClick = true;
                    item.Click += new EventHandler(tool_Reference_Click);
                    _tool_Reference.DropDownItems.Add(item);

                    ToolStripMenuItem hide = new ToolStripMenuItem(vector.Name);
                    // Checked means hidden.
                    hide.Checked = !vector.Enable;
                    hide.ForeColor = vector.Color;
                    hide.CheckOnClick = true;
                    hide.Click += new EventHandler(tool_HidePhasor_Click);
                    _tool_HidePhasor.DropDownItems.Add(hide);
                }
                if (phasors.Count == 0)
                {
                    label_Status.Text = "The relay defines no phasors.";
                    return;
                }
                // Until the user picks one, the first phasor is the reference.
                m_Reference = phasors[0];

                m_DataFlow = CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (m_DataFlow == null)
                {
                    label_Status.Text = "File mode: there is no relay to meter.";
                    return;
                }
                CSetpoint phasor = CDataSet.DataSet.SetpointsSet["METER"]["PHASOR"];
                m_DataFlow.Lock = true;
                m_DataFlow.Protocol.ResetData(phasor.Next.Register);
                m_DataFlow.Lock = false;
                m_DataFlow.CommTask.AddReadTask("PHASOR", phasor.Register, phasors.Count * 2,
                    new Delegate_CommunicationTask(OnMeteringValue), this);
                m_DataFlow.CommTask.AddResetTask("PRESET", phasor.Next.Register, null, this);
                m_DataFlow.CommTask.EnableTask("PHASOR", true);
                m_DataFlow.CommTask.EnableTask("PRESET", true);
            }
            catch { }
        }

        /// <summary>
        /// Two words per phasor in PhasorVectors order: phasor i reads buffer[2i] and buffer[2i+1].
        /// </summary>
        private void OnMeteringValue(string id, int[] buffer)
        {
            try
            {
                CCollection<CPhasorVector> vectors = CDataSet.DataSet.Device.PhasorVectors;
                for (int i = 0; i < vectors.Count; i++)
                {
                    vectors[i].SetRawData(buffer[i + i], buffer[i + i + 1]);
                }
                // Set again on each reading, so angles stay relative to the chosen phasor.
                m_VectorGraph.SetReference(m_Reference.Vector);
                m_VectorGraph.UpdateValue();
                m_VectorGraph.UpdatePhasors();
                _Graph.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Works like a radio group: the clicked phasor becomes the reference.
        /// </summary>
        private void tool_Reference_Click(object sender, EventArgs e)
        {
            try
            {
                CCollection<CPhasorVector> vectors = CDataSet.DataSet.Device.PhasorVectors;
                for (int i = 0; i < vectors.Count; i++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)_tool_Reference.DropDownItems[i];
                    if (item != sender)
                    {
                        item.Checked = false;
                    }
                    else
                    {
                        m_Reference = vectors[i];
                        m_VectorGraph.SetReference(m_Reference.Vector);
                        _List_Vector.Items[i].Selected = true;
                    }
                }
                m_VectorGraph.UpdateValue();
                m_VectorGraph.UpdatePhasors();
                _Graph.Invalidate();
            }
            catch { }
        }

        private void tool_HidePhasor_Click(object sender, EventArgs e)
        {
            try
            {
                int index = _tool_HidePhasor.DropDownItems.IndexOf((ToolStripItem)sender);
                m_VectorGraph.EnalbeVector(index, !((ToolStripMenuItem)sender).Checked);
                m_VectorGraph.UpdatePhasors();
                _Graph.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Checked (frozen) stops both tasks; unchecked starts them again.
        /// </summary>
        private void tool_Freeze_Click(object sender, EventArgs e)
        {
            if (m_DataFlow == null) return;
            m_DataFlow.Lock = true;
            m_DataFlow.CommTask.EnableTask("PHASOR", !_tool_Freeze.Checked);
            m_DataFlow.CommTask.EnableTask("PRESET", !_tool_Freeze.Checked);
            m_DataFlow.Lock = false;
        }

        private void combo_ZeroSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_VectorGraph.ZeroDirectionUp = (combo_ZeroSelect.SelectedIndex == 0);
            m_ZeroAxisSelection = combo_ZeroSelect.SelectedIndex;
            m_VectorGraph.Refresh();
            _Graph.Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the tasks while none is running, so no answer reaches a closed window.
            if (m_DataFlow != null)
            {
                m_DataFlow.Lock = true;
                m_DataFlow.CommTask.EnableTask("PHASOR", false);
                m_DataFlow.CommTask.EnableTask("PRESET", false);
                m_DataFlow.Lock = false;
            }
            if (m_VectorGraph != null) m_VectorGraph.Dispose();
            m_Instance = null;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this._toolbar = new System.Windows.Forms.ToolStrip();
            this._tool_Reference = new System.Windows.Forms.ToolStripDropDownButton();
            this._tool_HidePhasor = new System.Windows.Forms.ToolStripDropDownButton();
            this._tool_Freeze = new System.Windows.Forms.ToolStripButton();
            this.combo_ZeroSelect = new System.Windows.Forms.ToolStripComboBox();
            this._List_Vector = new System.Windows.Forms.ListView();
            this._Graph = new System.Windows.Forms.PictureBox();
            this.label_Status = new System.Windows.Forms.Label();
            this._toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).BeginInit();
            this.SuspendLayout();
            // 
            // _toolbar
            // 
            this._toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tool_Reference,
            this._tool_HidePhasor,
            this._tool_Freeze,
            this.combo_ZeroSelect});
            this._toolbar.Name = "_toolbar";
            this._toolbar.TabIndex = 0;
            // 
            // _tool_Reference
            // 
            this._tool_Reference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_Reference.Name = "_tool_Reference";
            this._tool_Reference.Text = "Reference";
            this._tool_Reference.ToolTipText = "Select a reference";
            // 
            // _tool_HidePhasor
            // 
            this._tool_HidePhasor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_HidePhasor.Name = "_tool_HidePhasor";
            this._tool_HidePhasor.Text = "Hide Phasor";
            this._tool_HidePhasor.ToolTipText = "Hide phasors";
            // 
            // _tool_Freeze
            // 
            this._tool_Freeze.CheckOnClick = true;
            this._tool_Freeze.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_Freeze.Name = "_tool_Freeze";
            this._tool_Freeze.Text = "Freeze";
            this._tool_Freeze.ToolTipText = "Suspend updating phasors";
            this._tool_Freeze.Click += new System.EventHandler(this.tool_Freeze_Click);
            // 
            // combo_ZeroSelect
            // 
            this.combo_ZeroSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_ZeroSelect.Items.AddRange(new object[] {
            "Zero on Top",
            "Zero on Right"});
            this.combo_ZeroSelect.Name = "combo_ZeroSelect";
            this.combo_ZeroSelect.SelectedIndexChanged += new System.EventHandler(this.combo_ZeroSelect_SelectedIndexChanged);
            // 
            // _List_Vector
            // 
            this._List_Vector.Columns.Add("Item", 60);
            this._List_Vector.Columns.Add("Magnitude", 70);
            this._List_Vector.Columns.Add("Angle", 50);
            this._List_Vector.Dock = System.Windows.Forms.DockStyle.Left;
            this._List_Vector.FullRowSelect = true;
            this._List_Vector.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._List_Vector.HideSelection = false;
            this._List_Vector.MultiSelect = false;
            this._List_Vector.Name = "_List_Vector";
            this._List_Vector.Size = new System.Drawing.Size(190, 296);
            this._List_Vector.TabIndex = 1;
            this._List_Vector.View = System.Windows.Forms.View.Details;
            // 
            // _Graph
            // 
            this._Graph.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Graph.MinimumSize = new System.Drawing.Size(320, 240);
            this._Graph.Name = "_Graph";
            this._Graph.Size = new System.Drawing.Size(330, 296);
            this._Graph.TabIndex = 2;
            this._Graph.TabStop = false;
            // 
            // label_Status
            // 
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(520, 20);
            this.label_Status.TabIndex = 3;
            // 
            // FormPhaseDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(520, 341);
            this.Controls.Add(this._Graph);
            this.Controls.Add(this._List_Vector);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this._toolbar);
            this.Name = "FormPhaseDiagram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Phasor Diagram";
            this.Load += new System.EventHandler(this.FormPhaseDiagram_Load);
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
