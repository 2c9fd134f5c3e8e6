namespace Utility
{
    partial class FormTarget
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip _Tools;
        private System.Windows.Forms.ToolStripButton tool_Comment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton Toolbar_Save;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Print;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_PrintPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTarget));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("IA W1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("IB W1");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("IC W1");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("IA W2");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("IB W2");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("IC W2");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("IG W2");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("IA W3");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("IB W3");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("IC W3");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("IG W3");
            this._Tools = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_Comment = new System.Windows.Forms.ToolStripButton();
            this.group_Target = new System.Windows.Forms.GroupBox();
            this.functionList = new BasicControls.ExListView();
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.meterList = new BasicControls.ExListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.outputs1 = new BasicControls.Outputs();
            this.inputs1 = new BasicControls.Inputs();
            this.targetList = new BasicControls.ExListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._Tools.SuspendLayout();
            this.group_Target.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Tools
            // 
            this._Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.Toolbar_Save,
            this.toolStripSeparator3,
            this.MenuItem_Print,
            this.toolStripSeparator2,
            this.MenuItem_PrintPreview,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.tool_Comment});
            this._Tools.Location = new System.Drawing.Point(0, 0);
            this._Tools.Name = "_Tools";
            this._Tools.Size = new System.Drawing.Size(468, 25);
            this._Tools.TabIndex = 0;
            this._Tools.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Toolbar_Save
            // 
            this.Toolbar_Save.Image = ((System.Drawing.Image)(resources.GetObject("Toolbar_Save.Image")));
            this.Toolbar_Save.ImageTransparentColor = System.Drawing.Color.Black;
            this.Toolbar_Save.Name = "Toolbar_Save";
            this.Toolbar_Save.Size = new System.Drawing.Size(51, 22);
            this.Toolbar_Save.Text = "&Save";
            this.Toolbar_Save.Click += new System.EventHandler(this.Toolbar_Save_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Print.Image")));
            this.MenuItem_Print.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItem_Print.Size = new System.Drawing.Size(57, 25);
            this.MenuItem_Print.Text = "&Print";
            this.MenuItem_Print.Click += new System.EventHandler(this.MenuItem_Print_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // MenuItem_PrintPreview
            // 
            this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
            this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
            this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
            this.MenuItem_PrintPreview.Size = new System.Drawing.Size(98, 25);
            this.MenuItem_PrintPreview.Text = "Print Pre&view";
            this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_PrintPreview_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(37, 22);
            this.toolStripButton1.Text = "Close";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tool_Comment
            // 
            this.tool_Comment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tool_Comment.Image = ((System.Drawing.Image)(resources.GetObject("tool_Comment.Image")));
            this.tool_Comment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Comment.Name = "tool_Comment";
            this.tool_Comment.Size = new System.Drawing.Size(56, 22);
            this.tool_Comment.Text = "&Comment";
            this.tool_Comment.Click += new System.EventHandler(this.tool_Comment_Click);
            // 
            // group_Target
            // 
            this.group_Target.Controls.Add(this.functionList);
            this.group_Target.Controls.Add(this.meterList);
            this.group_Target.Controls.Add(this.outputs1);
            this.group_Target.Controls.Add(this.inputs1);
            this.group_Target.Location = new System.Drawing.Point(194, 28);
            this.group_Target.Name = "group_Target";
            this.group_Target.Size = new System.Drawing.Size(267, 422);
            this.group_Target.TabIndex = 2;
            this.group_Target.TabStop = false;
            this.group_Target.Text = "Target #1";
            // 
            // functionList
            // 
            this.functionList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.functionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader4});
            this.functionList.FullRowSelect = true;
            this.functionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.functionList.Location = new System.Drawing.Point(9, 198);
            this.functionList.MultiSelect = false;
            this.functionList.Name = "functionList";
            this.functionList.Size = new System.Drawing.Size(248, 121);
            this.functionList.TabIndex = 26;
            this.functionList.UseCompatibleStateImageBehavior = false;
            this.functionList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Function";
            this.columnHeader6.Width = 78;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Picked Up";
            this.columnHeader7.Width = 72;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Operated";
            this.columnHeader4.Width = 77;
            // 
            // meterList
            // 
            this.meterList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.meterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5});
            this.meterList.ForeColor = System.Drawing.Color.Navy;
            this.meterList.FullRowSelect = true;
            this.meterList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.StateImageIndex = 0;
            listViewItem11.StateImageIndex = 0;
            this.meterList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.meterList.Location = new System.Drawing.Point(9, 17);
            this.meterList.Margin = new System.Windows.Forms.Padding(1);
            this.meterList.MultiSelect = false;
            this.meterList.Name = "meterList";
            this.meterList.Scrollable = false;
            this.meterList.Size = new System.Drawing.Size(248, 177);
            this.meterList.TabIndex = 25;
            this.meterList.UseCompatibleStateImageBehavior = false;
            this.meterList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 79;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Magnitude (A)";
            this.columnHeader5.Width = 147;
            // 
            // outputs1
            // 
            this.outputs1.EnableEmptyWarning = false;
            this.outputs1.Location = new System.Drawing.Point(9, 372);
            this.outputs1.Name = "outputs1";
            this.outputs1.Size = new System.Drawing.Size(248, 42);
            this.outputs1.TabIndex = 24;
            // 
            // inputs1
            // 
            this.inputs1.Caption = "Inputs";
            this.inputs1.CountPerRow = 6;
            this.inputs1.Location = new System.Drawing.Point(9, 323);
            this.inputs1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.inputs1.Name = "inputs1";
            this.inputs1.RightMargin = 60;
            this.inputs1.Size = new System.Drawing.Size(248, 43);
            this.inputs1.TabIndex = 23;
            // 
            // targetList
            // 
            this.targetList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.targetList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.targetList.FullRowSelect = true;
            this.targetList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.targetList.Location = new System.Drawing.Point(6, 33);
            this.targetList.MultiSelect = false;
            this.targetList.Name = "targetList";
            this.targetList.ShowGroups = false;
            this.targetList.Size = new System.Drawing.Size(182, 417);
            this.targetList.TabIndex = 1;
            this.targetList.UseCompatibleStateImageBehavior = false;
            this.targetList.View = System.Windows.Forms.View.Details;
            this.targetList.SelectedIndexChanged += new System.EventHandler(this.targetList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 37;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date";
            this.columnHeader2.Width = 129;
            // 
            // FormTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(468, 457);
            this.Controls.Add(this.group_Target);
            this.Controls.Add(this.targetList);
            this.Controls.Add(this._Tools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTarget";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "View Targets";
            this.Load += new System.EventHandler(this.FormTarget_Load);
            this.Shown += new System.EventHandler(this.FormTarget_Shown);
            this._Tools.ResumeLayout(false);
            this._Tools.PerformLayout();
            this.group_Target.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BasicControls.ExListView targetList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox group_Target;
        private BasicControls.Outputs outputs1;
        private BasicControls.Inputs inputs1;
        private BasicControls.ExListView meterList;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private BasicControls.ExListView functionList;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
