namespace M3311
{
	partial class FormAllSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllSettings));
			this._Tools = new System.Windows.Forms.ToolStrip();
			this.MenuItem_Reload = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.browser = new System.Windows.Forms.WebBrowser();
			this._Tools.SuspendLayout();
			this.SuspendLayout();
			// 
			// _Tools
			// 
			this._Tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItem_Reload,
			this.toolStripSeparator1,
			this.MenuItem_Print,
			this.MenuItem_PrintPreview,
			this.toolStripButton2});
			this._Tools.Location = new System.Drawing.Point(0, 0);
			this._Tools.Name = "_Tools";
			this._Tools.Size = new System.Drawing.Size(764, 25);
			this._Tools.TabIndex = 0;
			this._Tools.Text = "toolStrip1";
			// 
			// MenuItem_Reload
			// 
			this.MenuItem_Reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.MenuItem_Reload.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Reload.Image")));
			this.MenuItem_Reload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.MenuItem_Reload.Name = "MenuItem_Reload";
			this.MenuItem_Reload.Size = new System.Drawing.Size(44, 22);
			this.MenuItem_Reload.Text = "Reload";
			this.MenuItem_Reload.Visible = false;
			this.MenuItem_Reload.Click += new System.EventHandler(this.MenuItem_Reload_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
			// MenuItem_PrintPreview
			// 
			this.MenuItem_PrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_PrintPreview.Image")));
			this.MenuItem_PrintPreview.ImageTransparentColor = System.Drawing.Color.Black;
			this.MenuItem_PrintPreview.Name = "MenuItem_PrintPreview";
			this.MenuItem_PrintPreview.Size = new System.Drawing.Size(98, 25);
			this.MenuItem_PrintPreview.Text = "Print Pre&view";
			this.MenuItem_PrintPreview.Click += new System.EventHandler(this.MenuItem_PrintPreview_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(37, 22);
			this.toolStripButton2.Text = "Close";
			this.toolStripButton2.Visible = false;
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// browser
			// 
			this.browser.AllowNavigation = false;
			this.browser.AllowWebBrowserDrop = false;
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.IsWebBrowserContextMenuEnabled = false;
			this.browser.Location = new System.Drawing.Point(0, 25);
			this.browser.MinimumSize = new System.Drawing.Size(400, 200);
			this.browser.Name = "browser";
			this.browser.ScriptErrorsSuppressed = true;
			this.browser.Size = new System.Drawing.Size(764, 499);
			this.browser.TabIndex = 1;
			this.browser.WebBrowserShortcutsEnabled = false;
			// 
			// FormAllSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(764, 524);
			this.Controls.Add(this.browser);
			this.Controls.Add(this._Tools);
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "FormAllSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "All Setpoints";
			this.Load += new System.EventHandler(this.FormAllSettings_Load);
			this._Tools.ResumeLayout(false);
			this._Tools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip _Tools;
		private System.Windows.Forms.WebBrowser browser;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_Print;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_PrintPreview;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton MenuItem_Reload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
