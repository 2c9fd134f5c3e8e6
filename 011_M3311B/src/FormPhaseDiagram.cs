/*
 * Shows a device's live phasors as a vector diagram beside a column of magnitude and angle boxes,
 * opened as a single MDI child through ShowForm. On Load it takes the device's phasor collection
 * and pairs each phasor by index with a MeteringBox, found by walking the designer's Next chain.
 * It fills the reference menu in the same order and registers a polling read task and a reset task
 * with the communication data flow. Each poll reply goes to OnMeteringValue, which loads 15 raw
 * phasors, computes two summed phasors, redraws the graph and rewrites the boxes. Setpoint changes
 * and winding configuration grey out or relabel channels, the checkboxes switch groups of phasors,
 * and closing the form stops the tasks and clears the single instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Utility;
using DeviceDataSet;
using Setpoint;


namespace M3311B
{
    public partial class FormPhaseDiagram : Form
    {
        /// <summary>
        /// Single open instance: ShowForm creates it when null and FormClosed sets it back to null,
        /// so reopening after a close builds a new form.
        /// </summary>
        static private FormPhaseDiagram m_Instance = null;
        /// <summary>
        /// Static so the zero-axis choice survives closing and reopening the form; Load writes it
        /// back into combo_ZeroSelect.
        /// </summary>
        static private int m_ZeroAxisSelection = 0;
        /// <summary>
        /// Number of phasors decoded from each poll reply, two buffer words each, 30 words in all;
        /// it is also the index of the first computed phasor, the Winding 2 3I0 sum.
        /// </summary>
        const int PHASOR_COUNT = 15;
        /// <summary>
        /// Indexed by the VTPhaseConfig setpoint value when only some voltages are enabled; a value
        /// outside 0..6 throws, and OnSetpointsChanged's catch then skips the rest of the
        /// relabelling.
        /// </summary>
        private string[] VTName = { "VA", "VB", "VC", "VAB", "VBC", "VCA", "VG" };
        /// <summary>
        /// Indexed by the VTXConfig setpoint value to name the fourth voltage channel, under the
        /// same 0..6 range rule.
        /// </summary>
        private string[] VXName = { "VG", "VBC", "VG", "VG", "VG", "VG", "VG" };

        private CCommDataFlow m_DataFlow = null;
        private CVectorsGraph m_VectorGraph = null;
        /// <summary>
        /// Phasor whose vector is passed to SetReference on every redraw; starts as phasor 0 and is
        /// changed from the Reference menu.
        /// </summary>
        private CPhasorVector m_Reference = null;
        private CCollection<CPhasorVector> m_Phasors = null;
        /// <summary>
        /// Parallel to m_Phasors: m_Metering[i] shows m_Phasors[i], and DisableChannel,
        /// EnablePhasor, UpdateValue and meteringBox_Click all rely on that shared index.
        /// </summary>
        private MeteringBox[] m_Metering = null;
        private CAutoSize m_AutoSize = null;
        private CSetpoints m_SystemSetpoints;
        private System.ComponentModel.IContainer components;
        private ToolStrip _toolbar;
        private ToolStripDropDownButton _tool_Reference;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton _tool_HidePhasor;
        private ToolStripButton MenuItem_Freeze;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolTip _tips;
        private PictureBox _Graph;
        private ToolStripComboBox combo_ZeroSelect;
        private SplitContainer split;
        private MeteringBox meteringBox9;
        private MeteringBox meteringBox8;
        private MeteringBox meteringBox7;
        private MeteringBox meteringBox6;
        private MeteringBox meteringBox5;
        private MeteringBox meteringBox4;
        private MeteringBox meteringBox3;
        private MeteringBox meteringBox2;
        private MeteringBox meteringBoxIA1;
        private CheckBox checkBox_W1;
        private CheckBox checkBox_W2;
        private CheckBox checkBox_W3;
        private CheckBox checkBox_V;
        private Label label1;
        private MeteringBox meteringBoxVg;
        private MeteringBox meteringBoxVa;
        private MeteringBox meteringBox14;
        private MeteringBox meteringBox13;
        private Label label17;
        private Label label16;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label5;
        private Label label4;
        private Label label_Vx;
        private Label label_Va;
        private Label label2;
        private MeteringBox meteringBox1;
        private Label label18;
        private MeteringBox meteringBox16;
        private Label label_Vc;
        private MeteringBox meteringBox11;
        private Label label_Vb;
        private MeteringBox meteringBox10;

        #region Constructor
        public FormPhaseDiagram()
        {
            InitializeComponent();
            
            // The system font is applied after InitializeComponent so it overrides the designer
            // font, and CAutoSize is built only once Panel2 already holds its controls.
            Font            = CDeviceContext.SystemFont;
            m_AutoSize  = new CAutoSize(this.split.Panel2);
        }
        #endregion

        #region Public static method
        static public void ShowForm(Form parent)
        {
            // Only the first call creates and shows the form; later calls just bring the existing
            // instance forward.
            if (m_Instance == null)
            {
                m_Instance = new FormPhaseDiagram();
                m_Instance.MdiParent = parent;
                m_Instance.Show();
            }

            m_Instance.BringToFront();
            // The resize handler is called directly so Panel2 is laid out even when its size did
            // not change; it does not use sender or args, so nulls are accepted.
            m_Instance.splitContainer1_Panel2_SizeChanged( null,null );
        }
        #endregion

        #region Form control
        private void FormPhaseDiagram_Load(object sender, EventArgs e)
        {
            // Vector Graph
            try
            {
                // The SYSTEM setpoints are kept in a field so FormClosed can detach the same
                // handler.
                m_SystemSetpoints = CDataSet.DataSet.SetpointsSet["SYSTEM"];
                m_SystemSetpoints.OnSetpointsChanged += new Setpoints_Event(OnSetpointsChanged);

                m_Phasors = CDataSet.DataSet.Device.PhasorVectors;

                m_VectorGraph               = new CVectorsGraph((null==CDataSet.DataSet.Device) ? null : m_Phasors);
                m_VectorGraph.FixedXYRatio  = true;
                m_VectorGraph.Canvas        = this._Graph;
                m_VectorGraph.PannelFont    = this.Font;
                m_VectorGraph.CanvasSize    = _Graph.Size;
                // Assigning SelectedIndex raises SelectedIndexChanged when the value differs from
                // the current one, which applies ZeroDirectionUp; this is why it comes after
                // m_VectorGraph is created.
                combo_ZeroSelect.SelectedIndex = m_ZeroAxisSelection;

                // Head of the Next chain: Va, 10, 11, Vg, IA1, 2, 3, 4, 5, 6, 7, 8, 9, 13, 14, 1,
                // 16. That is 17 boxes, so a collection with more phasors reaches a null box, and
                // the catch then closes the form.
                MeteringBox metering = meteringBoxVa;
                this.label_Va.Text = m_Phasors[0].Name;

                m_Metering = new MeteringBox[m_Phasors.Count];
                for (int i = 0; i < m_Phasors.Count; i++)
                {
                    CPhasorVector p = m_Phasors[i];
                    // Items are added in phasor order, so menu item i stands for phasor i;
                    // tool_Reference_Click and DisableChannel index the menu on that basis.
                    ToolStripMenuItem m = new ToolStripMenuItem(p.Name);
                    m.Padding = new Padding(0);
                    m.ForeColor = p.Color;
                    m.CheckOnClick = true;
                    m.Click += new EventHandler(this.tool_Reference_Click);
                    this._tool_Reference.DropDownItems.Add(m);

                    metering.ForeColor = p.Color;
                    m_Metering[i] = metering;
                    metering = metering.Next;
                }

                m_Reference = m_Phasors[0];

                // Phasors
                m_DataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as CCommDataFlow;
                if (null != m_DataFlow)
                {
                    CSetpoint sp = CDataSet.DataSet.SetpointsSet["METER"]["PHASOR"];
                    // The data flow's Lock is held around ResetData, as it is in FormClosed and
                    // MenuItem_Freeze_Click around task changes.
                    m_DataFlow.Lock = true;

                    m_DataFlow.Protocol.ResetData(sp.Next.Register);

                    m_DataFlow.Lock = false;

                    // Reads 30 registers starting at the PHASOR setpoint's register, which gives
                    // 15 word pairs, one per PHASOR_COUNT phasor; each reply is delivered to
                    // OnMeteringValue.
                    m_DataFlow.CommTask.AddReadTask("PHASOR", sp.Register, 30,
                                                    new Delegate_CommunicationTask(OnMeteringValue), this);

                    // The reset task targets the register of the setpoint after PHASOR, the same
                    // register cleared by ResetData above.
                    m_DataFlow.CommTask.AddResetTask("PRESET", sp.Next.Register, null, this);

                    m_DataFlow.CommTask.EnableTask("PHASOR", true);
                    m_DataFlow.CommTask.EnableTask("PRESET", true);
                }

                // Disable Winding3 phasors if Winding3 is disabled
                if (CWindingInformation.Winding.IsWindingDisabled(2))
                {
                    // Unchecking raises checkBox3_CheckedChanged, which turns the W3 phasors off
                    // through EnablePhasor; DisableChannel runs afterwards, so its grey colours
                    // and disabled menu items are the final state.
                    this.checkBox_W3.Checked = false;
                    this.checkBox_W3.Enabled = false;
                    DisableChannel(10, false);
                    DisableChannel(11, false);
                    DisableChannel(12, false);
                    DisableChannel(14, false);
                    DisableChannel(16, false);
                    label11.Enabled = false;
                    label10.Enabled = false;
                    label9.Enabled = false;
                    label17.Enabled = false;
                    label18.Enabled = false;
                   
                }

                // Disable voltages if Voltages are disabled
                OnSetpointsChanged(null,null);
            }
            catch
            {
                // BeginInvoke posts the close, so it runs only after Load has returned instead of
                // closing the form from inside its own Load handler.
                BeginInvoke(new MethodInvoker(Close));
            }
        }

        // Handle setpoints onchage event
        private bool OnSetpointsChanged(CSetpoints setpoints, string id)
        {
            // Disable voltages if Voltages are disabled
            try
            {
                // Three cases: no voltages (grey out channels 0..3), all voltages (name channels
                // 0..2 by VT wiring), or some voltages (disable channels 1 and 2 and name 0 and 3
                // from the lookup tables).
                if (CWindingInformation.Winding.IsAllVoltageDisabled)
                {
                    // Unchecking raises checkBox5_CheckedChanged only when the box was still
                    // checked; the DisableChannel calls after it set the final state either way.
                    checkBox_V.Checked = false;
                    this.checkBox_V.Enabled = false;
                    DisableChannel(0, false);
                    DisableChannel(1, false);
                    DisableChannel(2, false);
                    DisableChannel(3, false);
                    this.label_Va.Enabled = false;
                    this.label_Vb.Enabled = false;
                    this.label_Vc.Enabled = false;
                    this.label_Vx.Enabled = false;
                }
                else if (CWindingInformation.Winding.IsAllVoltageEnabled)
                {
                    // VTCONFIG value 0 selects line-to-line names for the first three channels;
                    // any other value selects phase names.
                    if (m_SystemSetpoints["VTCONFIG"].Value == 0)
                    {
                        label_Va.Text = "VAB";
                        label_Vb.Text = "VBC";
                        label_Vc.Text = "VCA";

                        _tool_Reference.DropDownItems[0].Text = "VAB";
                        _tool_Reference.DropDownItems[1].Text = "VBC";
                        _tool_Reference.DropDownItems[2].Text = "VCA";
                    }
                    else
                    {
                        label_Va.Text = "VA";
                        label_Vb.Text = "VB";
                        label_Vc.Text = "VC";
                        _tool_Reference.DropDownItems[0].Text = "VA";
                        _tool_Reference.DropDownItems[1].Text = "VB";
                        _tool_Reference.DropDownItems[2].Text = "VC";
                    }
                }
                else
                {
                    // In the partial case only channels 0 and 3 stay active, so only menu items 0
                    // and 3 are renamed.
                    DisableChannel(1, false);
                    DisableChannel(2, false);

                    label_Vb.Text = "";
                    label_Vc.Text = "";
                    // Example: a VTPhaseConfig value of 3 selects "VAB" and a VTXConfig value of 1
                    // selects "VBC".
                    label_Va.Text = VTName[CWindingInformation.Winding.VTPhaseConfig.Value];
                    label_Vx.Text = VXName[CWindingInformation.Winding.VTXConfig.Value];

                    _tool_Reference.DropDownItems[0].Text = label_Va.Text;
                    _tool_Reference.DropDownItems[3].Text = label_Vx.Text;
                }
            }
            catch { }

            // Always reports true, including when the catch above swallowed an exception.
            return true;
        }

        // Change the color to indicate the metering if destroyed
        private void DisableChannel(int index, bool disabled)
        {
            // Called here only with false, which turns the phasor off, greys its box and disables
            // its reference menu item at the same index.
            m_Phasors[index].Enable = disabled;
            m_Metering[index].ForeColor = System.Drawing.Color.Gray;
            m_Metering[index].BackColor = System.Drawing.Color.LightGray;
            _tool_Reference.DropDownItems[index].Enabled = disabled;
        }

        // Select a reference phasor
        void tool_Reference_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_Phasors.Count; i++)
                {
                    // Assumes the menu holds exactly one item per phasor, in the order Load added
                    // them.
                    ToolStripMenuItem m = (ToolStripMenuItem)_tool_Reference.DropDownItems[i];

                    // Every item except the clicked one is unchecked; the clicked item keeps the
                    // check that CheckOnClick gave it, so the items behave like a single choice.
                    if (m != (ToolStripMenuItem)sender)
                    {
                        m.Checked = false;
                        continue;
                    }

                    m_Reference = m_Phasors[i];
                    m_VectorGraph.SetReference(m_Reference.Vector);
                }

                // The graph values and phasors are rebuilt against the new reference, and the
                // boxes are rewritten so their angles follow it.
                m_VectorGraph.UpdateValue();
                this._Graph.Invalidate();
                m_VectorGraph.UpdatePhasors();

                UpdateValue();
            }

            catch { }
        }
        void tool_HidePhasor_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_Phasors.Count; i++)
                {
                    ToolStripMenuItem m = (ToolStripMenuItem)_tool_HidePhasor.DropDownItems[i];
                    if (m != (ToolStripMenuItem)sender)
                    {
                        continue;
                    }

                    // The vector's visibility is set to the inverse of the item's Checked state.
                    m_VectorGraph.EnalbeVector(i, !m.Checked);
                }
                m_VectorGraph.UpdatePhasors();

                this._Graph.Invalidate();
            }
            catch { }
        }
        // Parameter ID changed
        private void OnUpdateName(CDeviceBase device, object id)
        {
        }

        private void FormPhaseDiagram_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a new delegate works because delegate equality compares the target and the
            // method, so it matches the handler added in Load.
            CSetpoints sp = m_SystemSetpoints;
            if (null != sp)
                sp.OnSetpointsChanged -= new Setpoints_Event(OnSetpointsChanged);

            // Phasors
            if (null != m_DataFlow)
            {
                m_DataFlow.Lock = true;

                // Both tasks are disabled under the data flow's Lock so polling stops for this
                // form.
                m_DataFlow.CommTask.EnableTask("PHASOR", false);
                m_DataFlow.CommTask.EnableTask("PRESET", false);

                m_DataFlow.Lock = false;
            }
            // Clearing the instance lets ShowForm create a fresh form next time.
            m_Instance = null;
        }

        // Receive Polling data 
        private void OnMeteringValue(string id, int[] buffer)
        {
            // Phasor i takes buffer words 2i and 2i+1; for example phasor 3 uses buffer[6] and
            // buffer[7]. Phasor 15 is then set to the component sum of phasors 7, 8 and 9, and
            // phasor 16 to the sum of 10, 11 and 12.
            for (int i = 0; i < PHASOR_COUNT; i++)
                m_Phasors[i].SetRawData(buffer[i + i], buffer[i + i + 1]);

            // Calculate 3I0 Winding2;
            m_Phasors[PHASOR_COUNT].Vector.Set(m_Phasors[7].Vector.R + m_Phasors[8].Vector.R + m_Phasors[9].Vector.R,
                                     m_Phasors[7].Vector.I + m_Phasors[8].Vector.I + m_Phasors[9].Vector.I);
            // Calculate 3I0 Winding3;
            m_Phasors[16].Vector.Set(m_Phasors[10].Vector.R + m_Phasors[11].Vector.R + m_Phasors[12].Vector.R,
                                     m_Phasors[10].Vector.I + m_Phasors[11].Vector.I + m_Phasors[12].Vector.I);
            
            // The reference is applied again because its vector object has just received new data.
            m_VectorGraph.SetReference(m_Reference.Vector);
            m_VectorGraph.UpdateValue();
            m_VectorGraph.UpdatePhasors();

            this._Graph.Invalidate();

            UpdateValue();
        }

        // Update phasors
        private void UpdateValue()
        {
            // Each box shows the magnitude in the phasor's FormatString, three spaces, the angle
            // rounded with "F0", then the graph's CharOfDegree; for example a magnitude of 120.5
            // with "F2" and an angle of 29.6 give "120.50   30" followed by that character.
            for (int i = 0; i < m_Phasors.Count; i++)
            {
                m_Metering[i].Text = m_Phasors[i].Vector.Magnitude.ToString(m_Phasors[i].FormatString) + 
                         "   " + m_Phasors[i].Vector.Angle.ToString("F0") + m_VectorGraph.CharOfDegree;
            }
        }
        private void MenuItem_Freeze_Click(object sender, EventArgs e)
        {
            if (null == m_DataFlow)
                return;

            // With CheckOnClick, Checked has already toggled when Click fires, so a pressed Freeze
            // gives false and disables both tasks, and releasing it enables them again.
            bool flag = !MenuItem_Freeze.Checked;

            this.m_DataFlow.Lock = true;

            m_DataFlow.CommTask.EnableTask("PHASOR", flag);
            m_DataFlow.CommTask.EnableTask("PRESET", flag);

            this.m_DataFlow.Lock = false;
        }

        private void combo_ZeroSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Zero on Top" and sets ZeroDirectionUp; index 1, "Zero on Right", clears
            // it.
            m_VectorGraph.ZeroDirectionUp = (combo_ZeroSelect.SelectedIndex == 0);
            m_ZeroAxisSelection = combo_ZeroSelect.SelectedIndex;
            m_VectorGraph.Refresh();
            _Graph.Invalidate();
        }

        private void _List_Vector_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                int i = e.Index;

                // Rebuilds the graph's phasors and schedules a repaint; exceptions are swallowed.
                m_VectorGraph.UpdatePhasors();
                _Graph.Invalidate();
            }
            catch { }
        }
        private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Redraw and layout are suspended while CAutoSize moves the controls, then Panel2
                // is repainted once.
                CAutoSize.EnableRedraw(this.split.Panel2, false);
                this.split.Panel2.SuspendLayout();
                m_AutoSize.ChangeSize();
                this.split.Panel2.ResumeLayout();
                CAutoSize.EnableRedraw(this.split.Panel2, true);
                this.split.Panel2.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Array.IndexOf returns -1 for a box that is not in m_Metering.
        /// </summary>
        private void meteringBox_Click(object sender, EventArgs e)
        {
            // The selected vector is the box's position in m_Metering, which follows the Next
            // chain built in Load.
            m_VectorGraph.SelectedIndex = Array.IndexOf(m_Metering, (MeteringBox)sender);
            m_VectorGraph.Refresh();
            _Graph.Invalidate();
        }

        private void EnablePhasor(int index, bool enabled)
        {
            // The box colour follows the phasor's own colour when enabled and turns LightGray when
            // disabled.
            m_Phasors[index].Enable = enabled;
            // Change the color to indicate the metering if destroyed
            m_Metering[index].ForeColor = (enabled) ? m_Phasors[index].Color : System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// The Voltage box switches phasors 0..3, which are the four voltage boxes.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            bool checked_ = ((CheckBox)sender).Checked;

            EnablePhasor(0, checked_);
            EnablePhasor(1, checked_);
            EnablePhasor(2, checked_);
            EnablePhasor(3, checked_);

            _Graph.Invalidate();
        }

        /// <summary>
        /// The W1 box switches phasors 4..6, the IA, IB and IC boxes of the first current group.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool checked_ = ((CheckBox)sender).Checked;

            EnablePhasor(4, checked_);
            EnablePhasor(5, checked_);
            EnablePhasor(6, checked_);
        }

        /// <summary>
        /// The W2 box switches phasors 7..9 (IA, IB, IC), 13 (IG) and 15 (the computed 3I0),
        /// matching the boxes under that checkbox.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            bool checked_ = ((CheckBox)sender).Checked;

            EnablePhasor(7, checked_);
            EnablePhasor(8, checked_);
            EnablePhasor(9, checked_);
            EnablePhasor(13, checked_);
            EnablePhasor(PHASOR_COUNT, checked_);

            _Graph.Invalidate();
        }

        /// <summary>
        /// The W3 box switches phasors 10..12 (IA, IB, IC), 14 (IG) and 16 (the computed 3I0).
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            bool checked_ = ((CheckBox)sender).Checked;

            EnablePhasor(10, checked_);
            EnablePhasor(11, checked_);
            EnablePhasor(12, checked_);
            EnablePhasor(14, checked_);
            EnablePhasor(16, checked_);

            _Graph.Invalidate();
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it releases
            // that tip before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhaseDiagram));
            this._toolbar = new System.Windows.Forms.ToolStrip();
            this._tool_Reference = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._tool_HidePhasor = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuItem_Freeze = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.combo_ZeroSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this._tips = new System.Windows.Forms.ToolTip(this.components);
            this._Graph = new System.Windows.Forms.PictureBox();
            this.split = new System.Windows.Forms.SplitContainer();
            this.label_Vc = new System.Windows.Forms.Label();
            this.meteringBox11 = new M3311B.MeteringBox();
            this.meteringBoxVg = new M3311B.MeteringBox();
            this.meteringBoxIA1 = new M3311B.MeteringBox();
            this.meteringBox2 = new M3311B.MeteringBox();
            this.meteringBox3 = new M3311B.MeteringBox();
            this.meteringBox4 = new M3311B.MeteringBox();
            this.meteringBox5 = new M3311B.MeteringBox();
            this.meteringBox6 = new M3311B.MeteringBox();
            this.meteringBox7 = new M3311B.MeteringBox();
            this.meteringBox8 = new M3311B.MeteringBox();
            this.meteringBox9 = new M3311B.MeteringBox();
            this.meteringBox13 = new M3311B.MeteringBox();
            this.meteringBox14 = new M3311B.MeteringBox();
            this.meteringBox1 = new M3311B.MeteringBox();
            this.meteringBox16 = new M3311B.MeteringBox();
            this.label_Vb = new System.Windows.Forms.Label();
            this.meteringBox10 = new M3311B.MeteringBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Vx = new System.Windows.Forms.Label();
            this.label_Va = new System.Windows.Forms.Label();
            this.meteringBoxVa = new M3311B.MeteringBox();
            this.checkBox_V = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_W1 = new System.Windows.Forms.CheckBox();
            this.checkBox_W2 = new System.Windows.Forms.CheckBox();
            this.checkBox_W3 = new System.Windows.Forms.CheckBox();
            this._toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).BeginInit();
            this.split.Panel1.SuspendLayout();
            this.split.Panel2.SuspendLayout();
            this.split.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolbar
            // 
            this._toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tool_Reference,
            this.toolStripSeparator1,
            this._tool_HidePhasor,
            this.MenuItem_Freeze,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.combo_ZeroSelect});
            this._toolbar.Location = new System.Drawing.Point(0, 0);
            this._toolbar.Name = "_toolbar";
            this._toolbar.Size = new System.Drawing.Size(597, 25);
            this._toolbar.TabIndex = 1;
            this._toolbar.Text = "toolStrip1";
            // 
            // _tool_Reference
            // 
            this._tool_Reference.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_Reference.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tool_Reference.Name = "_tool_Reference";
            this._tool_Reference.Size = new System.Drawing.Size(70, 22);
            this._tool_Reference.Text = "Reference";
            this._tool_Reference.ToolTipText = "Select a reference";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // _tool_HidePhasor
            // 
            this._tool_HidePhasor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_HidePhasor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tool_HidePhasor.Name = "_tool_HidePhasor";
            this._tool_HidePhasor.Size = new System.Drawing.Size(77, 22);
            this._tool_HidePhasor.Text = "Hide Phasor";
            this._tool_HidePhasor.ToolTipText = "Hide phasors ";
            this._tool_HidePhasor.Visible = false;
            // 
            // MenuItem_Freeze
            // 
            this.MenuItem_Freeze.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MenuItem_Freeze.CheckOnClick = true;
            this.MenuItem_Freeze.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_Freeze.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItem_Freeze.Name = "MenuItem_Freeze";
            this.MenuItem_Freeze.Size = new System.Drawing.Size(53, 22);
            this.MenuItem_Freeze.Text = " Freeze  ";
            this.MenuItem_Freeze.ToolTipText = "Suspend updating phasors  ";
            this.MenuItem_Freeze.Click += new System.EventHandler(this.MenuItem_Freeze_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // combo_ZeroSelect
            // 
            this.combo_ZeroSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_ZeroSelect.Items.AddRange(new object[] {
            "Zero on Top",
            "Zero on Right"});
            this.combo_ZeroSelect.Name = "combo_ZeroSelect";
            this.combo_ZeroSelect.Size = new System.Drawing.Size(100, 25);
            this.combo_ZeroSelect.SelectedIndexChanged += new System.EventHandler(this.combo_ZeroSelect_SelectedIndexChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            // 
            // _Graph
            // 
            this._Graph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._Graph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Graph.Location = new System.Drawing.Point(0, 0);
            this._Graph.Name = "_Graph";
            this._Graph.Size = new System.Drawing.Size(445, 427);
            this._Graph.TabIndex = 5;
            this._Graph.TabStop = false;
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split.IsSplitterFixed = true;
            this.split.Location = new System.Drawing.Point(0, 25);
            this.split.Name = "split";
            // 
            // split.Panel1
            // 
            this.split.Panel1.Controls.Add(this._Graph);
            // 
            // split.Panel2
            // 
            this.split.Panel2.Controls.Add(this.label_Vc);
            this.split.Panel2.Controls.Add(this.meteringBox11);
            this.split.Panel2.Controls.Add(this.label_Vb);
            this.split.Panel2.Controls.Add(this.meteringBox10);
            this.split.Panel2.Controls.Add(this.label18);
            this.split.Panel2.Controls.Add(this.meteringBox16);
            this.split.Panel2.Controls.Add(this.label2);
            this.split.Panel2.Controls.Add(this.meteringBox1);
            this.split.Panel2.Controls.Add(this.label17);
            this.split.Panel2.Controls.Add(this.label16);
            this.split.Panel2.Controls.Add(this.label9);
            this.split.Panel2.Controls.Add(this.label10);
            this.split.Panel2.Controls.Add(this.label11);
            this.split.Panel2.Controls.Add(this.label6);
            this.split.Panel2.Controls.Add(this.label7);
            this.split.Panel2.Controls.Add(this.label8);
            this.split.Panel2.Controls.Add(this.label5);
            this.split.Panel2.Controls.Add(this.label4);
            this.split.Panel2.Controls.Add(this.label_Vx);
            this.split.Panel2.Controls.Add(this.label_Va);
            this.split.Panel2.Controls.Add(this.meteringBox14);
            this.split.Panel2.Controls.Add(this.meteringBox13);
            this.split.Panel2.Controls.Add(this.meteringBoxVg);
            this.split.Panel2.Controls.Add(this.meteringBoxVa);
            this.split.Panel2.Controls.Add(this.checkBox_V);
            this.split.Panel2.Controls.Add(this.label1);
            this.split.Panel2.Controls.Add(this.meteringBox9);
            this.split.Panel2.Controls.Add(this.meteringBox8);
            this.split.Panel2.Controls.Add(this.meteringBox7);
            this.split.Panel2.Controls.Add(this.meteringBox6);
            this.split.Panel2.Controls.Add(this.meteringBox5);
            this.split.Panel2.Controls.Add(this.meteringBox4);
            this.split.Panel2.Controls.Add(this.meteringBox3);
            this.split.Panel2.Controls.Add(this.meteringBox2);
            this.split.Panel2.Controls.Add(this.meteringBoxIA1);
            this.split.Panel2.Controls.Add(this.checkBox_W1);
            this.split.Panel2.Controls.Add(this.checkBox_W2);
            this.split.Panel2.Controls.Add(this.checkBox_W3);
            this.split.Panel2.SizeChanged += new System.EventHandler(this.splitContainer1_Panel2_SizeChanged);
            this.split.Size = new System.Drawing.Size(597, 427);
            this.split.SplitterDistance = 445;
            this.split.SplitterWidth = 1;
            this.split.TabIndex = 6;
            // 
            // label_Vc
            // 
            this.label_Vc.AutoSize = true;
            this.label_Vc.Location = new System.Drawing.Point(19, 65);
            this.label_Vc.Name = "label_Vc";
            this.label_Vc.Size = new System.Drawing.Size(28, 13);
            this.label_Vc.TabIndex = 83;
            this.label_Vc.Text = "VCA";
            // 
            // meteringBox11
            // 
            this.meteringBox11.BackColor = System.Drawing.Color.White;
            this.meteringBox11.FormatString = "D";
            this.meteringBox11.Location = new System.Drawing.Point(53, 63);
            this.meteringBox11.Name = "meteringBox11";
            this.meteringBox11.Next = this.meteringBoxVg;
            this.meteringBox11.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox11.RatioForPrimary = 1F;
            this.meteringBox11.Size = new System.Drawing.Size(84, 19);
            this.meteringBox11.TabIndex = 82;
            this.meteringBox11.Text = "0";
            this.meteringBox11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox11.ValueScale = 1;
            // 
            // meteringBoxVg
            // 
            this.meteringBoxVg.BackColor = System.Drawing.Color.White;
            this.meteringBoxVg.FormatString = "F2";
            this.meteringBoxVg.Location = new System.Drawing.Point(53, 82);
            this.meteringBoxVg.Name = "meteringBoxVg";
            this.meteringBoxVg.Next = this.meteringBoxIA1;
            this.meteringBoxVg.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBoxVg.RatioForPrimary = 1F;
            this.meteringBoxVg.Size = new System.Drawing.Size(84, 19);
            this.meteringBoxVg.TabIndex = 51;
            this.meteringBoxVg.Text = "0";
            this.meteringBoxVg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBoxVg.ValueScale = 1;
            this.meteringBoxVg.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBoxIA1
            // 
            this.meteringBoxIA1.BackColor = System.Drawing.Color.White;
            this.meteringBoxIA1.FormatString = "D";
            this.meteringBoxIA1.Location = new System.Drawing.Point(53, 126);
            this.meteringBoxIA1.Name = "meteringBoxIA1";
            this.meteringBoxIA1.Next = this.meteringBox2;
            this.meteringBoxIA1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBoxIA1.RatioForPrimary = 1F;
            this.meteringBoxIA1.Size = new System.Drawing.Size(84, 19);
            this.meteringBoxIA1.TabIndex = 52;
            this.meteringBoxIA1.Text = "0";
            this.meteringBoxIA1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBoxIA1.ValueScale = 1;
            this.meteringBoxIA1.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox2
            // 
            this.meteringBox2.BackColor = System.Drawing.Color.White;
            this.meteringBox2.FormatString = "F2";
            this.meteringBox2.Location = new System.Drawing.Point(53, 145);
            this.meteringBox2.Name = "meteringBox2";
            this.meteringBox2.Next = this.meteringBox3;
            this.meteringBox2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox2.RatioForPrimary = 1F;
            this.meteringBox2.Size = new System.Drawing.Size(84, 19);
            this.meteringBox2.TabIndex = 53;
            this.meteringBox2.Text = "0";
            this.meteringBox2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox2.ValueScale = 1;
            this.meteringBox2.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox3
            // 
            this.meteringBox3.BackColor = System.Drawing.Color.White;
            this.meteringBox3.FormatString = "F2";
            this.meteringBox3.Location = new System.Drawing.Point(53, 164);
            this.meteringBox3.Name = "meteringBox3";
            this.meteringBox3.Next = this.meteringBox4;
            this.meteringBox3.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox3.RatioForPrimary = 1F;
            this.meteringBox3.Size = new System.Drawing.Size(84, 19);
            this.meteringBox3.TabIndex = 54;
            this.meteringBox3.Text = "0";
            this.meteringBox3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox3.ValueScale = 1;
            this.meteringBox3.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox4
            // 
            this.meteringBox4.BackColor = System.Drawing.Color.White;
            this.meteringBox4.FormatString = "F2";
            this.meteringBox4.Location = new System.Drawing.Point(53, 206);
            this.meteringBox4.Name = "meteringBox4";
            this.meteringBox4.Next = this.meteringBox5;
            this.meteringBox4.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox4.RatioForPrimary = 1F;
            this.meteringBox4.Size = new System.Drawing.Size(84, 19);
            this.meteringBox4.TabIndex = 55;
            this.meteringBox4.Text = "0";
            this.meteringBox4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox4.ValueScale = 1;
            this.meteringBox4.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox5
            // 
            this.meteringBox5.BackColor = System.Drawing.Color.White;
            this.meteringBox5.FormatString = "F2";
            this.meteringBox5.Location = new System.Drawing.Point(53, 225);
            this.meteringBox5.Name = "meteringBox5";
            this.meteringBox5.Next = this.meteringBox6;
            this.meteringBox5.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox5.RatioForPrimary = 1F;
            this.meteringBox5.Size = new System.Drawing.Size(84, 19);
            this.meteringBox5.TabIndex = 56;
            this.meteringBox5.Text = "0";
            this.meteringBox5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox5.ValueScale = 1;
            this.meteringBox5.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox6
            // 
            this.meteringBox6.BackColor = System.Drawing.Color.White;
            this.meteringBox6.FormatString = "F2";
            this.meteringBox6.Location = new System.Drawing.Point(53, 244);
            this.meteringBox6.Name = "meteringBox6";
            this.meteringBox6.Next = this.meteringBox7;
            this.meteringBox6.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox6.RatioForPrimary = 1F;
            this.meteringBox6.Size = new System.Drawing.Size(84, 19);
            this.meteringBox6.TabIndex = 57;
            this.meteringBox6.Text = "0";
            this.meteringBox6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox6.ValueScale = 1;
            this.meteringBox6.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox7
            // 
            this.meteringBox7.BackColor = System.Drawing.Color.White;
            this.meteringBox7.FormatString = "F2";
            this.meteringBox7.Location = new System.Drawing.Point(53, 324);
            this.meteringBox7.Name = "meteringBox7";
            this.meteringBox7.Next = this.meteringBox8;
            this.meteringBox7.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox7.RatioForPrimary = 1F;
            this.meteringBox7.Size = new System.Drawing.Size(84, 19);
            this.meteringBox7.TabIndex = 58;
            this.meteringBox7.Text = "0";
            this.meteringBox7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox7.ValueScale = 1;
            this.meteringBox7.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox8
            // 
            this.meteringBox8.BackColor = System.Drawing.Color.White;
            this.meteringBox8.FormatString = "F2";
            this.meteringBox8.Location = new System.Drawing.Point(53, 343);
            this.meteringBox8.Name = "meteringBox8";
            this.meteringBox8.Next = this.meteringBox9;
            this.meteringBox8.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox8.RatioForPrimary = 1F;
            this.meteringBox8.Size = new System.Drawing.Size(84, 19);
            this.meteringBox8.TabIndex = 59;
            this.meteringBox8.Text = "0";
            this.meteringBox8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox8.ValueScale = 1;
            this.meteringBox8.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox9
            // 
            this.meteringBox9.BackColor = System.Drawing.Color.White;
            this.meteringBox9.FormatString = "F2";
            this.meteringBox9.Location = new System.Drawing.Point(53, 362);
            this.meteringBox9.Name = "meteringBox9";
            this.meteringBox9.Next = this.meteringBox13;
            this.meteringBox9.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox9.RatioForPrimary = 1F;
            this.meteringBox9.Size = new System.Drawing.Size(84, 19);
            this.meteringBox9.TabIndex = 60;
            this.meteringBox9.Text = "0";
            this.meteringBox9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox9.ValueScale = 1;
            this.meteringBox9.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox13
            // 
            this.meteringBox13.BackColor = System.Drawing.Color.White;
            this.meteringBox13.FormatString = "F2";
            this.meteringBox13.Location = new System.Drawing.Point(53, 263);
            this.meteringBox13.Name = "meteringBox13";
            this.meteringBox13.Next = this.meteringBox14;
            this.meteringBox13.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox13.RatioForPrimary = 1F;
            this.meteringBox13.Size = new System.Drawing.Size(84, 19);
            this.meteringBox13.TabIndex = 64;
            this.meteringBox13.Text = "0";
            this.meteringBox13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox13.ValueScale = 1;
            this.meteringBox13.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox14
            // 
            this.meteringBox14.BackColor = System.Drawing.Color.White;
            this.meteringBox14.FormatString = "F2";
            this.meteringBox14.Location = new System.Drawing.Point(53, 381);
            this.meteringBox14.Name = "meteringBox14";
            this.meteringBox14.Next = this.meteringBox1;
            this.meteringBox14.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox14.RatioForPrimary = 1F;
            this.meteringBox14.Size = new System.Drawing.Size(84, 19);
            this.meteringBox14.TabIndex = 65;
            this.meteringBox14.Text = "0";
            this.meteringBox14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox14.ValueScale = 1;
            this.meteringBox14.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox1
            // 
            this.meteringBox1.BackColor = System.Drawing.Color.White;
            this.meteringBox1.FormatString = "F2";
            this.meteringBox1.Location = new System.Drawing.Point(53, 282);
            this.meteringBox1.Name = "meteringBox1";
            this.meteringBox1.Next = this.meteringBox16;
            this.meteringBox1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox1.RatioForPrimary = 1F;
            this.meteringBox1.Size = new System.Drawing.Size(84, 19);
            this.meteringBox1.TabIndex = 67;
            this.meteringBox1.Text = "0";
            this.meteringBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox1.ValueScale = 1;
            this.meteringBox1.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // meteringBox16
            // 
            this.meteringBox16.BackColor = System.Drawing.Color.White;
            this.meteringBox16.FormatString = "F2";
            this.meteringBox16.Location = new System.Drawing.Point(53, 400);
            this.meteringBox16.Name = "meteringBox16";
            this.meteringBox16.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox16.RatioForPrimary = 1F;
            this.meteringBox16.Size = new System.Drawing.Size(84, 19);
            this.meteringBox16.TabIndex = 68;
            this.meteringBox16.Text = "0";
            this.meteringBox16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox16.ValueScale = 1;
            this.meteringBox16.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // label_Vb
            // 
            this.label_Vb.AutoSize = true;
            this.label_Vb.Location = new System.Drawing.Point(19, 46);
            this.label_Vb.Name = "label_Vb";
            this.label_Vb.Size = new System.Drawing.Size(28, 13);
            this.label_Vb.TabIndex = 81;
            this.label_Vb.Text = "VBC";
            // 
            // meteringBox10
            // 
            this.meteringBox10.BackColor = System.Drawing.Color.White;
            this.meteringBox10.FormatString = "D";
            this.meteringBox10.Location = new System.Drawing.Point(53, 44);
            this.meteringBox10.Name = "meteringBox10";
            this.meteringBox10.Next = this.meteringBox11;
            this.meteringBox10.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBox10.RatioForPrimary = 1F;
            this.meteringBox10.Size = new System.Drawing.Size(84, 19);
            this.meteringBox10.TabIndex = 80;
            this.meteringBox10.Text = "0";
            this.meteringBox10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBox10.ValueScale = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(23, 402);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(22, 13);
            this.label18.TabIndex = 79;
            this.label18.Text = "3I0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 77;
            this.label2.Text = "3I0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 383);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 13);
            this.label17.TabIndex = 75;
            this.label17.Text = "IG";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(27, 265);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 13);
            this.label16.TabIndex = 74;
            this.label16.Text = "IG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 364);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "IC";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 345);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 13);
            this.label10.TabIndex = 68;
            this.label10.Text = "IB";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 327);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 13);
            this.label11.TabIndex = 67;
            this.label11.Text = "IA";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 66;
            this.label6.Text = "IC";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 227);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "IB";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 209);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 13);
            this.label8.TabIndex = 64;
            this.label8.Text = "IA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "IC";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "IB";
            // 
            // label_Vx
            // 
            this.label_Vx.AutoSize = true;
            this.label_Vx.Location = new System.Drawing.Point(20, 84);
            this.label_Vx.Name = "label_Vx";
            this.label_Vx.Size = new System.Drawing.Size(22, 13);
            this.label_Vx.TabIndex = 61;
            this.label_Vx.Text = "VG";
            // 
            // label_Va
            // 
            this.label_Va.AutoSize = true;
            this.label_Va.Location = new System.Drawing.Point(19, 27);
            this.label_Va.Name = "label_Va";
            this.label_Va.Size = new System.Drawing.Size(28, 13);
            this.label_Va.TabIndex = 60;
            this.label_Va.Text = "VAB";
            // 
            // meteringBoxVa
            // 
            this.meteringBoxVa.BackColor = System.Drawing.Color.White;
            this.meteringBoxVa.FormatString = "D";
            this.meteringBoxVa.Location = new System.Drawing.Point(53, 25);
            this.meteringBoxVa.Name = "meteringBoxVa";
            this.meteringBoxVa.Next = this.meteringBox10;
            this.meteringBoxVa.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.meteringBoxVa.RatioForPrimary = 1F;
            this.meteringBoxVa.Size = new System.Drawing.Size(84, 19);
            this.meteringBoxVa.TabIndex = 50;
            this.meteringBoxVa.Text = "0";
            this.meteringBoxVa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.meteringBoxVa.ValueScale = 1;
            this.meteringBoxVa.Click += new System.EventHandler(this.meteringBox_Click);
            // 
            // checkBox_V
            // 
            this.checkBox_V.Checked = true;
            this.checkBox_V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_V.ForeColor = System.Drawing.Color.Red;
            this.checkBox_V.Location = new System.Drawing.Point(7, 5);
            this.checkBox_V.Name = "checkBox_V";
            this.checkBox_V.Size = new System.Drawing.Size(72, 17);
            this.checkBox_V.TabIndex = 54;
            this.checkBox_V.Text = "Voltage";
            this.checkBox_V.UseVisualStyleBackColor = true;
            this.checkBox_V.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "IA";
            // 
            // checkBox_W1
            // 
            this.checkBox_W1.Checked = true;
            this.checkBox_W1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_W1.ForeColor = System.Drawing.Color.Blue;
            this.checkBox_W1.Location = new System.Drawing.Point(7, 106);
            this.checkBox_W1.Name = "checkBox_W1";
            this.checkBox_W1.Size = new System.Drawing.Size(48, 17);
            this.checkBox_W1.TabIndex = 33;
            this.checkBox_W1.Text = "W1";
            this.checkBox_W1.UseVisualStyleBackColor = true;
            this.checkBox_W1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox_W2
            // 
            this.checkBox_W2.Checked = true;
            this.checkBox_W2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_W2.ForeColor = System.Drawing.Color.ForestGreen;
            this.checkBox_W2.Location = new System.Drawing.Point(9, 186);
            this.checkBox_W2.Name = "checkBox_W2";
            this.checkBox_W2.Size = new System.Drawing.Size(48, 17);
            this.checkBox_W2.TabIndex = 34;
            this.checkBox_W2.Text = "W2";
            this.checkBox_W2.UseVisualStyleBackColor = true;
            this.checkBox_W2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox_W3
            // 
            this.checkBox_W3.Checked = true;
            this.checkBox_W3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_W3.ForeColor = System.Drawing.Color.Purple;
            this.checkBox_W3.Location = new System.Drawing.Point(7, 304);
            this.checkBox_W3.Name = "checkBox_W3";
            this.checkBox_W3.Size = new System.Drawing.Size(48, 17);
            this.checkBox_W3.TabIndex = 35;
            this.checkBox_W3.Text = "W3";
            this.checkBox_W3.UseVisualStyleBackColor = true;
            this.checkBox_W3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // FormPhaseDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(597, 452);
            this.Controls.Add(this.split);
            this.Controls.Add(this._toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormPhaseDiagram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phasor Diagram";
            this.Load += new System.EventHandler(this.FormPhaseDiagram_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPhaseDiagram_FormClosed);
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).EndInit();
            this.split.Panel1.ResumeLayout(false);
            this.split.Panel2.ResumeLayout(false);
            this.split.Panel2.PerformLayout();
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
