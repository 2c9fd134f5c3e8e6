namespace BasicControls
{
    partial class RadiobaseGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.GroupBox m_Group;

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
            this.m_Group = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // m_Group
            // 
            this.m_Group.Location = new System.Drawing.Point(0, -1);
            this.m_Group.Name = "m_Group";
            this.m_Group.Size = new System.Drawing.Size(105, 53);
            this.m_Group.TabIndex = 0;
            this.m_Group.TabStop = false;
            // 
            // RadiobaseGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_Group);
            this.Name = "RadiobaseGroup";
            this.Size = new System.Drawing.Size(115, 58);
            this.Resize += new System.EventHandler(this.Radiosbase_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
