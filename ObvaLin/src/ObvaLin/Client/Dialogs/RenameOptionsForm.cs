/*
 * Shows a RenameOptions in six controls and builds a new one from them each time Options is read.
 * Import loads a file with RenameOptions.LoadFromFile and, when it returns options, shows them; a
 * null result raises an error alert. Export saves whatever the controls currently hold, through
 * Options, to the chosen file. IOException and UnauthorizedAccessException from either path are
 * logged and alerted instead of being thrown, and the controls keep their values. OK and Cancel
 * only set DialogResult, so the caller reads Options after an OK result.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObvaLin.Client.Dialogs
{
    /// <summary>
    /// Edits the rename templates; they can also be exported to a file and imported from one.
    /// </summary>
    internal class RenameOptionsForm : Form
    {
        public RenameOptionsForm(RenameOptions options)
        {
            InitializeComponent();
            ShowOptions(options);
        }

        /// <summary>
        /// The templates as they stand in the dialog.
        /// </summary>
        public RenameOptions Options
        {
            get
            {
                // A fresh object on every read: changing the returned options does not touch the
                // dialog, and two reads give two distinct objects.
                RenameOptions options = new RenameOptions();
                options.PlayerTemplate = txtPlayerTemplate.Text;
                options.PlayerCat = txtPlayerCat.Text;
                options.TeamCat = txtTeamCat.Text;
                options.ReplayTemplate = txtReplayTemplate.Text;
                options.WinnerFirst = chkWinnerFirst.Checked;
                options.SubDirIncluded = chkSubDirIncluded.Checked;
                return options;
            }
        }

        /// <summary>
        /// All six controls are overwritten, so both the constructor and an import replace every
        /// field.
        /// </summary>
        private void ShowOptions(RenameOptions options)
        {
            txtPlayerTemplate.Text = options.PlayerTemplate;
            txtPlayerCat.Text = options.PlayerCat;
            txtTeamCat.Text = options.TeamCat;
            txtReplayTemplate.Text = options.ReplayTemplate;
            chkWinnerFirst.Checked = options.WinnerFirst;
            chkSubDirIncluded.Checked = options.SubDirIncluded;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "改名设置(*.txt)|*.txt|所有文件(*.*)|*.*";
                // A cancelled file dialog leaves the controls unchanged.
                if (dialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    RenameOptions options = RenameOptions.LoadFromFile(dialog.FileName);
                    // A null result means the file held no rename settings; the controls keep
                    // their values.
                    if (options == null)
                        Alerter.Alert("文件中没有改名设置.", AlertType.Error);
                    else
                        ShowOptions(options);
                }
                catch (IOException ex)
                {
                    Logger.Instance.Exception(ex);
                    Alerter.Alert(ex.Message, AlertType.Error);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Logger.Instance.Exception(ex);
                    Alerter.Alert(ex.Message, AlertType.Error);
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "改名设置(*.txt)|*.txt|所有文件(*.*)|*.*";
                dialog.FileName = "改名设置.txt";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    // This exports the edited dialog values, not the options passed to the
                    // constructor.
                    Options.SaveToFile(dialog.FileName);
                }
                catch (IOException ex)
                {
                    Logger.Instance.Exception(ex);
                    Alerter.Alert(ex.Message, AlertType.Error);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Logger.Instance.Exception(ex);
                    Alerter.Alert(ex.Message, AlertType.Error);
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblPlayerTemplate = new Label();
            this.txtPlayerTemplate = new TextBox();
            this.lblPlayerCat = new Label();
            this.txtPlayerCat = new TextBox();
            this.lblTeamCat = new Label();
            this.txtTeamCat = new TextBox();
            this.lblReplayTemplate = new Label();
            this.txtReplayTemplate = new TextBox();
            this.chkWinnerFirst = new CheckBox();
            this.chkSubDirIncluded = new CheckBox();
            this.lblHelp = new Label();
            this.btnImport = new Button();
            this.btnExport = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPlayerTemplate
            // 
            this.lblPlayerTemplate.AutoSize = true;
            this.lblPlayerTemplate.Location = new System.Drawing.Point(12, 15);
            this.lblPlayerTemplate.Name = "lblPlayerTemplate";
            this.lblPlayerTemplate.Text = "玩家格式:";
            // 
            // txtPlayerTemplate
            // 
            this.txtPlayerTemplate.Location = new System.Drawing.Point(95, 12);
            this.txtPlayerTemplate.Name = "txtPlayerTemplate";
            this.txtPlayerTemplate.Size = new System.Drawing.Size(285, 21);
            this.txtPlayerTemplate.TabIndex = 0;
            // 
            // lblPlayerCat
            // 
            this.lblPlayerCat.AutoSize = true;
            this.lblPlayerCat.Location = new System.Drawing.Point(12, 42);
            this.lblPlayerCat.Name = "lblPlayerCat";
            this.lblPlayerCat.Text = "玩家分隔符:";
            // 
            // txtPlayerCat
            // 
            this.txtPlayerCat.Location = new System.Drawing.Point(95, 39);
            this.txtPlayerCat.Name = "txtPlayerCat";
            this.txtPlayerCat.Size = new System.Drawing.Size(90, 21);
            this.txtPlayerCat.TabIndex = 1;
            // 
            // lblTeamCat
            // 
            this.lblTeamCat.AutoSize = true;
            this.lblTeamCat.Location = new System.Drawing.Point(200, 42);
            this.lblTeamCat.Name = "lblTeamCat";
            this.lblTeamCat.Text = "队伍分隔符:";
            // 
            // txtTeamCat
            // 
            this.txtTeamCat.Location = new System.Drawing.Point(290, 39);
            this.txtTeamCat.Name = "txtTeamCat";
            this.txtTeamCat.Size = new System.Drawing.Size(90, 21);
            this.txtTeamCat.TabIndex = 2;
            // 
            // lblReplayTemplate
            // 
            this.lblReplayTemplate.AutoSize = true;
            this.lblReplayTemplate.Location = new System.Drawing.Point(12, 69);
            this.lblReplayTemplate.Name = "lblReplayTemplate";
            this.lblReplayTemplate.Text = "录像格式:";
            // 
            // txtReplayTemplate
            // 
            this.txtReplayTemplate.Location = new System.Drawing.Point(95, 66);
            this.txtReplayTemplate.Name = "txtReplayTemplate";
            this.txtReplayTemplate.Size = new System.Drawing.Size(285, 21);
            this.txtReplayTemplate.TabIndex = 3;
            // 
            // chkWinnerFirst
            // 
            this.chkWinnerFirst.AutoSize = true;
            this.chkWinnerFirst.Location = new System.Drawing.Point(95, 93);
            this.chkWinnerFirst.Name = "chkWinnerFirst";
            this.chkWinnerFirst.TabIndex = 4;
            this.chkWinnerFirst.Text = "胜方在前";
            this.chkWinnerFirst.UseVisualStyleBackColor = true;
            // 
            // chkSubDirIncluded
            // 
            this.chkSubDirIncluded.AutoSize = true;
            this.chkSubDirIncluded.Location = new System.Drawing.Point(200, 93);
            this.chkSubDirIncluded.Name = "chkSubDirIncluded";
            this.chkSubDirIncluded.TabIndex = 5;
            this.chkSubDirIncluded.Text = "批量改名时包含子目录";
            this.chkSubDirIncluded.UseVisualStyleBackColor = true;
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(12, 120);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(368, 40);
            this.lblHelp.Text = "玩家格式可用: <name> <race> <raceshort> <color> <apm> <handicap>\r\n录像格式可用: <teams> <map> <version> <length> <date>";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(12, 170);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "导入(&I)...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(93, 170);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "导出(&E)...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RenameOptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 205);
            this.Controls.Add(this.lblPlayerTemplate);
            this.Controls.Add(this.txtPlayerTemplate);
            this.Controls.Add(this.lblPlayerCat);
            this.Controls.Add(this.txtPlayerCat);
            this.Controls.Add(this.lblTeamCat);
            this.Controls.Add(this.txtTeamCat);
            this.Controls.Add(this.lblReplayTemplate);
            this.Controls.Add(this.txtReplayTemplate);
            this.Controls.Add(this.chkWinnerFirst);
            this.Controls.Add(this.chkSubDirIncluded);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenameOptionsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量改名设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblPlayerTemplate;
        private TextBox txtPlayerTemplate;
        private Label lblPlayerCat;
        private TextBox txtPlayerCat;
        private Label lblTeamCat;
        private TextBox txtTeamCat;
        private Label lblReplayTemplate;
        private TextBox txtReplayTemplate;
        private CheckBox chkWinnerFirst;
        private CheckBox chkSubDirIncluded;
        private Label lblHelp;
        private Button btnImport;
        private Button btnExport;
        private Button btnOK;
        private Button btnCancel;
    }
}
