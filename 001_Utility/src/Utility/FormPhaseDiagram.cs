/*
 * Shows a single MDI child window that draws the device's phasor vectors as a diagram beside a
 * list, refreshed by periodic register reads. ShowForm creates or reuses the one instance and
 * subscribes to device data updates. Load builds the graph and the Reference and Hide drop-downs,
 * then registers a read task and a reset task on the shared data flow. Each reading reaches
 * OnMeteringValue, which stores raw values in the device's vectors, reapplies the chosen reference
 * and redraws. Freeze and FormClosed switch the same two tasks while the data flow is locked, and
 * FormClosed also unsubscribes and clears the static instance.
 */
namespace Utility
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using BasicControls;

	/// <summary>
	/// 相位圖表.
	/// </summary>
	public class FormPhaseDiagram:Form
	{
		/// <summary>
		/// The single open instance. ShowForm reuses it, and FormClosed clears it so the next call
		/// builds a new window.
		/// </summary>
		private static FormPhaseDiagram m_Instance = null;			//實體
		/// <summary>
		/// Static, so the zero-direction choice survives closing and reopening the window. 0 means
		/// zero on top, 1 means zero on right.
		/// </summary>
		private static int m_ZeroAxisSelection=0;
		/// <summary>
		/// Null when the data set's flow is not a CCommDataFlow. In that case no tasks are
		/// registered, Freeze returns at once, and FormClosed skips task shutdown.
		/// </summary>
		private DeviceDataSet.CCommDataFlow m_DataFlow;
		private Utility.CVectorsGraph m_VectorGraph; 
		/// <summary>
		/// Angles are shown relative to this vector. Load sets it to the first vector, a Reference
		/// click replaces it, and OnMeteringValue reapplies it on every reading.
		/// </summary>
		private DeviceDataSet.CPhasorVector m_Reference = null;
		#region เครื่องฟอร์ม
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
		private ColumnHeader Items;
		private ColumnHeader Magnitude;
		private ColumnHeader Angle;
		private ToolStripComboBox combo_ZeroSelect;
		private ExListView _List_Vector;
		#endregion        

        #region สิ่งอำนวยความสะดวก
        public FormPhaseDiagram()
        {
            InitializeComponent();

            // Load passes this Font on to the graph as PannelFont, so the graph text uses the
            // device context's system font.
            Font = DeviceDataSet.CDeviceContext.SystemFont;
        }
        #endregion
        public static void ShowForm(Form parent)
        {
            // 表單:是否已經建立
            if (m_Instance == null)
            {
                // 建立表單實體
                m_Instance = new FormPhaseDiagram();
                // Subscribes only when a device exists. FormClosed makes the same check before
                // unsubscribing, so the two stay paired.
                if (DeviceDataSet.CDataSet.DataSet.Device != null)
                {
                    DeviceDataSet.CDataSet.DataSet.Device.OnUpdataeDeviceData += m_Instance.OnUpdateName;
                }
                // Set before Show so the window opens inside the parent's MDI area.
                m_Instance.MdiParent = parent;
                // 立即顯示
                m_Instance.Show();
            }

            // Runs for both a new and an existing instance, so a repeated ShowForm call only
            // brings the open window to the front.
            m_Instance.BringToFront();
        }

        /// <summary>
        /// Sets up the graph, builds one Reference item and one Hide item per phasor, and starts
        /// polling.
        /// </summary>
        private void FormPhaseDiagram_Load(object sender, EventArgs e)
        {
            try
            {
                // zero direction up 
                m_VectorGraph = new Utility.CVectorsGraph(DeviceDataSet.CDataSet.DataSet.Device == null ? null : DeviceDataSet.CDataSet.DataSet.Device.PhasorVectors);
                m_VectorGraph.FixedXYRatio = true;
                m_VectorGraph.Canvas = _Graph;
                m_VectorGraph.PannelFont = Font;
                m_VectorGraph.CanvasSize = _Graph.Size;
                m_VectorGraph.ListVectors = _List_Vector;

                // This must come after m_VectorGraph is created, because setting the index raises
                // SelectedIndexChanged, whose handler uses the graph.
                combo_ZeroSelect.SelectedIndex = m_ZeroAxisSelection;

                // If Device is null, the graph was built with null vectors and the loop below
                // throws, so the catch closes the window.
                DeviceDataSet.CDeviceBase device = DeviceDataSet.CDataSet.DataSet.Device;
                // Items are added in PhasorVectors order, so drop-down index i is vector i. The
                // click handlers and OnUpdateName rely on this.
                for (int i = 0; i < device.PhasorVectors.Count; i++)
                {
                    DeviceDataSet.CPhasorVector vector = device.PhasorVectors[i];
                    ToolStripMenuItem item = new ToolStripMenuItem(vector.Name);
                    item.Padding = new Padding(0);
                    item.ForeColor = vector.Color;
                    // CheckOnClick toggles only the clicked item. tool_Reference_Click unchecks
                    // the other items itself.
                    item.CheckOnClick = true;
                    item.Click += new EventHandler(tool_Reference_Click);
                    _tool_Reference.DropDownItems.Add(item);

                    ToolStripMenuItem item2 = new ToolStripMenuItem(vector.Name);
                    // A checked Hide item means the vector is hidden, so it starts checked for
                    // disabled vectors.
                    item2.Checked = !vector.Enable;
                    item2.Padding = new Padding(0);
                    item2.ForeColor = vector.Color;
                    item2.CheckOnClick = true;
                    item2.Click += new EventHandler(tool_HidePhasor_Click);
                    _tool_HidePhasor.DropDownItems.Add(item2);
                }
                // Until the user picks one, the first phasor is the reference.
                m_Reference = device.PhasorVectors[0];

                // 通道
                m_DataFlow = DeviceDataSet.CDataSet.DataSet.DataFlow as DeviceDataSet.CCommDataFlow;

                if (m_DataFlow != null)
                {
                    // The read task starts at cmd.Register, and the reset task and ResetData both
                    // use cmd.Next.Register.
                    Setpoint.CSetpoint cmd = DeviceDataSet.CDataSet.DataSet.SetpointsSet["METER"]["PHASOR"];

                    // The data flow is locked while protocol data or tasks are changed, and
                    // unlocked right after.
                    m_DataFlow.Lock = true;
                    m_DataFlow.Protocol.ResetData(cmd.Next.Register);
                    m_DataFlow.Lock = false;
                    // Each phasor takes two registers, so the read length is Count * 2. With 4
                    // phasors, 8 registers are read.
                    m_DataFlow.CommTask.AddReadTask("PHASOR", cmd.Register, device.PhasorVectors.Count * 2, new DeviceDataSet.Delegate_CommunicationTask(OnMeteringValue), this);
                    // The reset task has no callback, so only the PHASOR read delivers data to
                    // this form.
                    m_DataFlow.CommTask.AddResetTask("PRESET", cmd.Next.Register, null, this);
                    // Freeze and FormClosed switch the tasks by these same names, so the strings
                    // must match in all three places.
                    m_DataFlow.CommTask.EnableTask("PHASOR", true);
                    m_DataFlow.CommTask.EnableTask("PRESET", true);
                }

            }
            catch
            {
                // The close is posted rather than called so that it runs after Load returns.
                // FormClosed then disables any tasks that were added and clears m_Instance.
                BeginInvoke(new MethodInvoker(Close));
            }
        }
        /// <summary>
        /// Acts like a radio group: every item except the clicked one is unchecked, and the clicked
        /// vector becomes the reference and is selected in the list.
        /// </summary>
        private void tool_Reference_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceDataSet.CDeviceBase device = DeviceDataSet.CDataSet.DataSet.Device;
                for (int i = 0; i < device.PhasorVectors.Count; i++)
                {
                    // The cast assumes the drop-down holds only the items built in Load, one per
                    // vector, in vector order.
                    ToolStripMenuItem item = (ToolStripMenuItem)_tool_Reference.DropDownItems[i];

                    if (item != (ToolStripMenuItem)sender)
                    {
                        item.Checked = false;
                    }
                    else
                    {
                        m_Reference = device.PhasorVectors[i];
                        m_VectorGraph.SetReference(m_Reference.Vector);
                        // List row i is taken to be vector i, the same index order the drop-downs
                        // use.
                        _List_Vector.Items[i].Selected = true;
                    }
                }

                m_VectorGraph.UpdateValue();
                _Graph.Invalidate();
                m_VectorGraph.UpdatePhasors();
            }
            catch { }
        }

        /// <summary>
        /// Finds the index of the clicked Hide item and passes it to the graph. Other items are
        /// left unchanged, so several vectors can be hidden at once.
        /// </summary>
        private void tool_HidePhasor_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceDataSet.CDeviceBase device = DeviceDataSet.CDataSet.DataSet.Device;
                for (int i = 0; i < device.PhasorVectors.Count; i++)
                {
                    ToolStripMenuItem item2 = (ToolStripMenuItem)_tool_HidePhasor.DropDownItems[i];
                    if (item2 == (ToolStripMenuItem)sender)
                    {
                        // Checked on the Hide item means the vector is disabled, hence the
                        // negation.
                        m_VectorGraph.EnalbeVector(i, !item2.Checked);
                    }
                }
                m_VectorGraph.UpdatePhasors();
                _Graph.Invalidate();

            }
            catch { }
        }
        #region 
        // 事件
        private void OnUpdateName(DeviceDataSet.CDeviceBase device, object id)
        {
            string devName = (string)id;
            // Only the "Vx" update renames entries. The list and both drop-downs are relabeled by
            // index.
            if (devName != "Vx")
            {
                return;
            }
            // Because relabeling is by index, the list and both drop-downs must each have at least
            // PhasorVectors.Count entries.
            for (int i = 0; i < device.PhasorVectors.Count; i++)
            {
                _List_Vector.Items[i].Text = device.PhasorVectors[i].Name;
                _tool_Reference.DropDownItems[i].Text = device.PhasorVectors[i].Name;
                _tool_HidePhasor.DropDownItems[i].Text = device.PhasorVectors[i].Name;
            }
        }
        /// <summary>
        /// Undoes the setup done in ShowForm and Load: unsubscribes from device updates, disables
        /// both tasks, and releases the single-instance slot.
        /// </summary>
        private void FormPhaseDiagram_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DeviceDataSet.CDataSet.DataSet.Device != null)
            {
                DeviceDataSet.CDataSet.DataSet.Device.OnUpdataeDeviceData -= OnUpdateName;
            }
            if (m_DataFlow != null)
            {
                // Same lock pattern as Freeze, so the task switch happens while the data flow is
                // locked.
                m_DataFlow.Lock = true;
                m_DataFlow.CommTask.EnableTask("PHASOR", false);
                m_DataFlow.CommTask.EnableTask("PRESET", false);
                m_DataFlow.Lock = false;
            }

            m_Instance = null;
        }

        /// <summary>
        /// The buffer holds two values per vector in order. Vector i reads buffer[2i] and
        /// buffer[2i+1], so vector 2 uses buffer[4] and buffer[5].
        /// </summary>
        private void OnMeteringValue(string id, int[] buffer)
        {
            // The buffer comes from the PHASOR read task, which requested Count * 2 registers in
            // Load. That is exactly the length this loop reads.
            Setpoint.CCollection<DeviceDataSet.CPhasorVector> vectors = DeviceDataSet.CDataSet.DataSet.Device.PhasorVectors;
            for (int i = 0; i < vectors.Count; i++)
            {
                vectors[i].SetRawData(buffer[i + i], buffer[i + i + 1]);
            }
            // The reference is set again on each fresh reading, so angles stay relative to the
            // chosen vector.
            m_VectorGraph.SetReference(m_Reference.Vector);
            // Values are updated first, then the phasors are rebuilt from them, and finally the
            // canvas is invalidated to repaint.
            m_VectorGraph.UpdateValue();
            m_VectorGraph.UpdatePhasors();
            _Graph.Invalidate();
        }
        #endregion

        private void MenuItem_Freeze_Click(object sender, EventArgs e)
        {
            if (m_DataFlow == null)
            {
                return;
            }
            // CheckOnClick has already toggled Checked before Click fires. Checked means frozen,
            // so both tasks are enabled only when unchecked.
            bool lockPhasor = !MenuItem_Freeze.Checked;

            // Both tasks are switched together, so the reset task never runs while reads are
            // frozen.
            m_DataFlow.Lock = true;
            m_DataFlow.CommTask.EnableTask("PHASOR", lockPhasor);
            m_DataFlow.CommTask.EnableTask("PRESET", lockPhasor);
            m_DataFlow.Lock = false;
		}
		/// <summary>
		/// 清除正在使用的任何資源.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. That is the only path that
			// releases the designer components; the finalizer path goes straight to the base
			// class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer 生成的程式碼
		/// <summary>
		/// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容.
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
            this._List_Vector = new BasicControls.ExListView();
            this.Items = new System.Windows.Forms.ColumnHeader();
            this.Magnitude = new System.Windows.Forms.ColumnHeader();
            this.Angle = new System.Windows.Forms.ColumnHeader();
            this._Graph = new System.Windows.Forms.PictureBox();
            this._toolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).BeginInit();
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
            this._toolbar.Size = new System.Drawing.Size(507, 25);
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
            // 
            // _tool_HidePhasor
            // 
            this._tool_HidePhasor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._tool_HidePhasor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._tool_HidePhasor.Name = "_tool_HidePhasor";
            this._tool_HidePhasor.Size = new System.Drawing.Size(77, 22);
            this._tool_HidePhasor.Text = "Hide Phasor";
            this._tool_HidePhasor.ToolTipText = "Hide phasors ";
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
            // _List_Vector
            // 
            this._List_Vector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._List_Vector.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Items,
            this.Magnitude,
            this.Angle});
            this._List_Vector.Dock = System.Windows.Forms.DockStyle.Left;
            this._List_Vector.FullRowSelect = true;
            this._List_Vector.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._List_Vector.HideSelection = false;
            this._List_Vector.Location = new System.Drawing.Point(0, 25);
            this._List_Vector.MultiSelect = false;
            this._List_Vector.Name = "_List_Vector";
            this._List_Vector.Size = new System.Drawing.Size(184, 296);
            this._List_Vector.TabIndex = 4;
            this._tips.SetToolTip(this._List_Vector, "Show phasor magnitudes and phase angles");
            this._List_Vector.UseCompatibleStateImageBehavior = false;
            this._List_Vector.View = System.Windows.Forms.View.Details;
            // 
            // Items
            // 
            this.Items.Text = "Item";
            this.Items.Width = 50;
            // 
            // Magnitude
            // 
            this.Magnitude.Text = "Magnitude";
            this.Magnitude.Width = 64;
            // 
            // Angle
            // 
            this.Angle.Text = "Angle";
            this.Angle.Width = 45;
            // 
            // _Graph
            // 
            this._Graph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Graph.Location = new System.Drawing.Point(184, 25);
            this._Graph.MinimumSize = new System.Drawing.Size(320, 240);
            this._Graph.Name = "_Graph";
            this._Graph.Size = new System.Drawing.Size(323, 296);
            this._Graph.TabIndex = 5;
            this._Graph.TabStop = false;
            // 
            // FormPhaseDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(507, 321);
            this.Controls.Add(this._Graph);
            this.Controls.Add(this._List_Vector);
            this.Controls.Add(this._toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPhaseDiagram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phasor Diagram";
            this.Load += new System.EventHandler(this.FormPhaseDiagram_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPhaseDiagram_FormClosed);
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Graph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


		/// <summary>
		/// Also fires when Load assigns SelectedIndex, which is why Load creates the graph first.
		/// Index 0 ("Zero on Top") sets ZeroDirectionUp to true, and index 1 ("Zero on Right") sets
		/// it to false.
		/// </summary>
		private void combo_ZeroSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_VectorGraph.ZeroDirectionUp = ( combo_ZeroSelect.SelectedIndex == 0 );
			// Stored in the static field so the next window opened by ShowForm starts with the
			// same choice.
			m_ZeroAxisSelection = combo_ZeroSelect.SelectedIndex;
			// The graph is refreshed for the new axis first, then the picture box is invalidated
			// to repaint it.
			m_VectorGraph.Refresh();
			_Graph.Invalidate();
		}
	}
}
