namespace M3311B
{
    partial class FormFunctionStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BasicControls.FunctionStatus m_Functions;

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
            this._Save = new System.Windows.Forms.Button();
            this.m_Functions = new BasicControls.FunctionStatus();
            this.SuspendLayout();
            // 
            // _Save
            // 
            this._Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._Save.Location = new System.Drawing.Point(435, 273);
            this._Save.Name = "_Save";
            this._Save.Size = new System.Drawing.Size(84, 24);
            this._Save.TabIndex = 11;
            this._Save.Text = "&OK";
            this._Save.UseVisualStyleBackColor = true;
            // 
            // m_Functions
            // 
            this.m_Functions.Location = new System.Drawing.Point(8, 3);
            this.m_Functions.Name = "m_Functions";
            this.m_Functions.Size = new System.Drawing.Size(511, 264);
            this.m_Functions.TabIndex = 12;
            this.m_Functions.TabStop = false;
            this.m_Functions.Text = "Functions";
            // 
            // FormFunctionStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(528, 303);
            this.Controls.Add(this.m_Functions);
            this.Controls.Add(this._Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFunctionStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Function Status";
            this.Load += new System.EventHandler(this.FormFunctionStatus_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _Save;
    }
}
