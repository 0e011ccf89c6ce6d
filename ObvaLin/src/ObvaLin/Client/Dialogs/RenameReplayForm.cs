/*
 * Shows a replay's current name for editing and returns it trimmed through ReplayName; OK is
 * enabled only while the trimmed name is non-empty and holds no invalid file-name character.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObvaLin.Client.Dialogs
{
    /// <summary>
    /// Asks for a replay's new name (without extension).
    /// </summary>
    public class RenameReplayForm : Form
    {
        public RenameReplayForm(string name)
        {
            InitializeComponent();
            // InitializeComponent has already attached the TextChanged handler, so a changed text
            // here runs the check.
            txtName.Text = name;
        }

        public string ReplayName
        {
            get { return txtName.Text.Trim(); }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // A name must be a valid file name.
            btnOK.Enabled = ReplayName.Length > 0 && ReplayName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "新名称:";
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.Location = new System.Drawing.Point(65, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(315, 21);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RenameReplayForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 83);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameReplayForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "重命名录像";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblName;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;
    }
}
