/*
 * Lets the user choose the game folder on first start and saves it to the settings. The
 * constructor fills the text box from the stored setting or, when that is empty, from a registry
 * lookup, and Browse replaces the text with a folder picked in a dialog. OK trims the text and
 * passes it to SetWar3Path. A refusal shows its message and keeps the dialog open; a success sets
 * the ok flag and closes. Callers read OK after the dialog closes, and Cancel, Escape and the
 * close box all leave it false.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;

namespace ObvaLin.Client.Dialogs
{
    /// <summary>
    /// First-start setup: asks for the Warcraft III folder (the one holding war3.exe), stores it
    /// in ClientSettings.War3Path and saves the settings. OK is false when the user gave up.
    /// </summary>
    public class FirstRunForm : Form
    {
        private bool ok = false;

        public FirstRunForm()
        {
            // InitializeComponent creates txtPath, so it has to run before the text box is filled
            // below.
            InitializeComponent();
            // The stored folder comes first; a first start takes the game's own registry entry.
            string path = ClientSettings.GetString("war3-dir");
            if (string.IsNullOrEmpty(path))
                path = ReplayStarter.GetWar3PathFromRegistry();
            txtPath.Text = path;
        }

        public bool OK
        {
            get { return ok; }
        }

        /// <summary>
        /// Stores the folder and saves the settings. A folder without war3.exe is refused: nothing
        /// is stored and the reason is returned; null means stored.
        /// </summary>
        internal string SetWar3Path(string path)
        {
            try
            {
                ClientSettings.War3Path = path;
            }
            catch (PathSettingException ex)
            {
                return ex.Message;
            }
            // Save is reached only when the setter did not throw, so a refused folder is not
            // saved.
            ClientSettings.Save();
            return null;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (Vista_Api.FolderBrowserDialog dialog = new Vista_Api.FolderBrowserDialog())
            {
                dialog.Description = "选择魔兽争霸III的安装目录";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Picking a folder only fills the text box; nothing is stored until OK is
                    // pressed.
                    txtPath.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = SetWar3Path(txtPath.Text.Trim());
            if (error != null)
            {
                MessageBox.Show(this, error, "ObvaLin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The flag is set before Close so that it already holds when the caller regains
            // control.
            ok = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(368, 36);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "欢迎使用ObvaLin! 请选择魔兽争霸III的安装目录(war3.exe所在的目录):";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(12, 52);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(282, 21);
            this.txtPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(300, 51);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览(&B)...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(224, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FirstRunForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 127);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstRunForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObvaLin 初次运行设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblMessage;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
    }
}
