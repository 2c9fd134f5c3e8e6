/*
 * Shows an edit file name and a source file name and lets the user choose between them: Swap
 * closes with DialogResult.OK and Continue closes with DialogResult.Cancel. FileEdit and
 * FileSource must be set before the form is shown, because the labels are copied from them only
 * when the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utility
{
	public class FormSwapFiles : System.Windows.Forms.Form
	{
        public string FileSource
        {
            get { return m_fileSource; }
            set { m_fileSource = value; }
        }

        public string FileEdit
        {
            get { return m_fileEdit; }
            set { m_fileEdit = value; }
        }


        public string m_fileSource = "fileSource";
        public string m_fileEdit = "fileEdit";
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonContinue;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelEdit;
        private System.Windows.Forms.Label labelSource;

		public FormSwapFiles()
		{
			InitializeComponent();
		}

        private void FormSwapFiles_Load(object sender, System.EventArgs e)
        {
            this.labelEdit.Text = this.FileEdit;
            this.labelSource.Text = this.FileSource;

        }
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonContinue = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelEdit = new System.Windows.Forms.Label();
            this.labelSource = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // buttonContinue
            //
            this.buttonContinue.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonContinue.Location = new System.Drawing.Point(123, 139);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(114, 23);
            this.buttonContinue.TabIndex = 0;
            this.buttonContinue.Text = "Continue";
            this.buttonContinue.UseVisualStyleBackColor = true;
            //
            // button2
            //
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(289, 139);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(114, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Swap";
            this.button2.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Edit:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Source:";
            //
            // labelEdit
            //
            this.labelEdit.AutoSize = true;
            this.labelEdit.Location = new System.Drawing.Point(105, 51);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(35, 13);
            this.labelEdit.TabIndex = 4;
            this.labelEdit.Text = "label3";
            //
            // labelSource
            //
            this.labelSource.AutoSize = true;
            this.labelSource.Location = new System.Drawing.Point(105, 91);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(35, 13);
            this.labelSource.TabIndex = 5;
            this.labelSource.Text = "label3";
            //
            // FormSwapFiles
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 174);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.labelEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonContinue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSwapFiles";
            this.ShowIcon = false;
            this.Text = "Choose Source and Edit Files";
            this.Load += new System.EventHandler(this.FormSwapFiles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
