namespace BasicControls
{
    partial class Radiosbase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel m_Panel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_Panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_Panel
            // 
            this.m_Panel.Location = new System.Drawing.Point(1, 2);
            this.m_Panel.Name = "m_Panel";
            this.m_Panel.Size = new System.Drawing.Size(123, 44);
            this.m_Panel.TabIndex = 0;
            this.m_Panel.SizeChanged += new System.EventHandler(this.Radiosbase_Resize);
            // 
            // Radiosbase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_Panel);
            this.Name = "Radiosbase";
            this.Size = new System.Drawing.Size(130, 52);
            this.Resize += new System.EventHandler(this.Radiosbase_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
