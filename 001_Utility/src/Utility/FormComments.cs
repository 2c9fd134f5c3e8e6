using System.Windows.Forms;
using DeviceDataSet;

namespace Utility
{
    /// <summary>
    /// Asks for a free comment text (the target report's comment): OK keeps the edited text in
    /// Comments, Cancel leaves the caller's text as it was.
    /// </summary>
    public class FormComments : Form
    {
        private TextBox edit_Comments;
        private Button button_OK;
        private Button button_Cancel;

        public FormComments()
        {
            InitializeComponent();
            if (CDeviceContext.SystemFont != null) Font = CDeviceContext.SystemFont;
        }

        public string Comments
        {
            get { return edit_Comments.Text; }
            set { edit_Comments.Text = value; }
        }

        private void InitializeComponent()
        {
            this.edit_Comments = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edit_Comments
            // 
            this.edit_Comments.AcceptsReturn = true;
            this.edit_Comments.ForeColor = System.Drawing.Color.Blue;
            this.edit_Comments.Location = new System.Drawing.Point(8, 8);
            this.edit_Comments.Multiline = true;
            this.edit_Comments.Name = "edit_Comments";
            this.edit_Comments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edit_Comments.Size = new System.Drawing.Size(376, 120);
            this.edit_Comments.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(210, 136);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(84, 24);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(300, 136);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(84, 24);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            // 
            // FormComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(392, 168);
            this.Controls.Add(this.edit_Comments);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComments";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comments";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
