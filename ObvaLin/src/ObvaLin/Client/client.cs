/*
 * Lets the user start the game executable, either to watch a replay file or to play, and
 * bulk-import replay files from a folder into the local store. ReplayStarter prepares the install
 * folder, builds the command line from the user's settings and keeps the launched process in a
 * static field, which WaitUntillExit then polls. String2Int exposes a one-argument text-to-integer
 * conversion to SQLite queries. MassSaveForm collects the replay files on the UI thread and saves
 * them on a background thread. That thread reports progress back to the form through Invoke and
 * BeginInvoke and stops early when the user sets the cancel flag.
 */
namespace ObvaLin.Client
{
    using System;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using ObvaLin.Client.DAL;
    using ObvaLin.Components;
    using ObvaLin.Components.Exceptions;

    static class ReplayStarter
    {
        /// <summary>
        /// The process started by the last WatchReplay call. WaitUntillExit reads it directly, so
        /// that method may only be called after WatchReplay has run at least once.
        /// </summary>
        private static Process WatchingProcess;
        public static void WatchReplay(string replayPath)
        {
            if (WatchingProcess != null && !WatchingProcess.HasExited)
            {
                // Killed at once: a close request that ends it first would make Kill throw.
                WatchingProcess.Kill();
                WatchingProcess.WaitForExit();
            }
            // This kills every process named war3 by name, including ones this class did not
            // start.
            if (ClientSettings.KillWar3IfRunning)
            {
                KillWar3Process();
            }
            string war3_exe = Path.Combine(ClientSettings.War3Path, "war3_exe");
            string war3_121 = Path.Combine(ClientSettings.War3Path, "war3.121");
            string war3_exe_name = Path.Combine(ClientSettings.War3Path, "war3.exe");
            // If a file named war3_exe exists, it becomes war3.exe. The current war3.exe is first
            // kept as war3.121, replacing any earlier war3.121. If war3_exe is absent, war3.exe is
            // launched unchanged.
            if (File.Exists(war3_exe))
            {
                if (File.Exists(war3_exe_name))
                {
                    if (File.Exists(war3_121)) File.Delete(war3_121);
                    File.Move(war3_exe_name, war3_121);
                }
                File.Move(war3_exe, war3_exe_name);
            }
            string startupParameters = GetStartupParameters(replayPath);
            WatchingProcess = Process.Start(war3_exe_name, startupParameters);
        }

        private static string GetWar3exePath()
        {
            return Path.Combine(ClientSettings.War3Path, "war3.exe");
        }

        private static string GetStartupParameters(string replayPath)
        {
            // The result starts as null, and appending to null treats it as empty. With path
            // C:\r.w3g, OpenGL on and window off, the result is -loadfile "C:\r.w3g" -opengl. With
            // a null path and both flags on, it is " -opengl -window" with a leading space. With a
            // null path and no flags, it stays null.
            string result = null;
            if (replayPath != null) result += string.Format("-loadfile \"{0}\"", replayPath);
            if (ClientSettings.OpenGLMode) result += " -opengl";
            if (ClientSettings.WindowMode) result += " -window";
            return result;
        }

        /// <summary>
        /// Builds the same command that WatchReplay launches, but as text only: no file swap is
        /// done and the exe path is not quoted.
        /// </summary>
        public static string GetWatchReplayCommandLine(string replayPath)
        {
            return string.Format("{0} {1}", GetWar3exePath(), GetStartupParameters(replayPath));
        }

        /// <summary>
        /// Runs this application with -o followed by the quoted replay path.
        /// </summary>
        public static string GetMyCommandLine(string replayPath)
        {
            return string.Format("{0} -o \"{1}\"", Application.ExecutablePath, replayPath);
        }

        public static string GetMyWatchCommandLine(string replayPath)// the first argument should be(and must be) replay path
        {
            return string.Format("{0} \"{1}\"", Application.ExecutablePath, replayPath);
        }

        /// <summary>
        /// Returns null when any key along the path is missing, because OpenSubKey then yields null
        /// and the next call throws the NullReferenceException caught below. It also returns null
        /// when InstallPathX is not a string. Permission and IO errors are logged; a missing key is
        /// not.
        /// </summary>
        public static string GetWar3PathFromRegistry()
        {
            const string default_value = null;
            try
            {
                using (Microsoft.Win32.RegistryKey software = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software"))
                using (Microsoft.Win32.RegistryKey blizzard = software.OpenSubKey("Blizzard Entertainment"))
                using (Microsoft.Win32.RegistryKey war3 = blizzard.OpenSubKey("Warcraft III"))
                {
                    return war3.GetValue("InstallPathX") as string;
                }
            }
            catch (System.Security.SecurityException ex)
            {
                // The user does not have the permissions required to read from the registry key.
                Logger.Instance.Exception(ex);
                return default_value;
            }
            catch (IOException ex)
            {
                Logger.Instance.Exception(ex);
                return default_value;
            }
            catch (NullReferenceException)
            {
                return default_value;
            }
        }

        /// <summary>
        /// Blocks the calling thread, checking once a second until the tracked process has exited.
        /// </summary>
        internal static void WaitUntillExit()
        {
            while (!WatchingProcess.HasExited)
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Each war3 process is killed and given one second to exit; if it has not, a close of its
        /// main window is requested. The first exception returns false and leaves any remaining
        /// processes untouched. True is returned when every process was handled, or when none were
        /// found.
        /// </summary>
        public static bool KillWar3Process()
        {
            try
            {
                Process[] processes = Process.GetProcessesByName("war3");
                foreach (Process p in processes)
                {
                    p.Kill();
                    if (!p.WaitForExit(1000))
                    {
                        p.CloseMainWindow();
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                Logger.Instance.Exception(ex);
                return false;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Logger.Instance.Exception(ex);
                return false;
            }
            catch (System.Security.SecurityException ex)
            {
                Logger.Instance.Exception(ex);
                return false;
            }
            return true;
        }

        internal static void StartGame()
        {
            // A null path omits -loadfile, so only the OpenGL and window flags are passed.
            WatchReplay(null);
        }

        internal static string GetStartupCommandLine()
        {
            // Starts obvalin.exe from the application folder with -min; the path is not quoted.
            return string.Format("{0} -min", Path.Combine(Application.StartupPath, "obvalin.exe"));
        }
    }
}
namespace ObvaLin.Client.DAL
{
    using System;
    using System.Data.SQLite;


    /// <summary>
    /// Registers the scalar function String2Int(x) for SQL queries. A non-string argument becomes
    /// null and int.Parse then throws. Text must be a plain integer such as "42", or parsing fails
    /// with FormatException.
    /// </summary>
    [SQLiteFunction(Name = "String2Int", FuncType = FunctionType.Scalar, Arguments = 1)]
    class String2Int : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            string str = args[0] as string;
            return int.Parse(str);
        }
    }
}
namespace ObvaLin.Client.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using ObvaLin.Client.DAL;
    using ObvaLin.Components.Exceptions;

    /// <summary>
    /// 从本地硬盘上批量收藏录像的窗口.
    /// </summary>
    public class MassSaveForm : Form
    {
        public MassSaveForm()
            : this(null)
        {
         
        }

        /// <summary>
        /// Passing a folder here fires TextChanged, so OK is enabled at once if that folder exists.
        /// </summary>
        public MassSaveForm(string dir)
        {
            InitializeComponent();
            txtPath.Text = dir;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (Vista_Api.FolderBrowserDialog folderBrowserDialog = new Vista_Api.FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "选择要收藏的目录";
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// OK is enabled only while the text names an existing folder. btnOK_Click checks again,
        /// since the folder can vanish before the click.
        /// </summary>
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPath.Text) && Directory.Exists(txtPath.Text))
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // Unchecked searches only the chosen folder; checked also searches every subfolder.
            SearchOption searchOption = (chkInculdeSubDirectory.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

            try
            {
                if (string.IsNullOrEmpty(txtPath.Text)) return;
                if (!Directory.Exists(txtPath.Text))
                {
                    MessageBox.Show(string.Format("指定的目录{0}不存在", txtPath.Text), "ObvaLin");
                    return;
                }
                // A three-letter extension pattern such as *.w3g also matches longer extensions
                // that begin with w3g.
                files = Directory.GetFiles(txtPath.Text, "*.w3g", searchOption);
            }
            catch (IOException ex)
            {
                Logger.Instance.Exception(ex);
                MessageBox.Show(ex.Message, "ObvaLin");
                return;
            }
            catch (ArgumentException ex)
            {
                Logger.Instance.Exception(ex);
                MessageBox.Show(ex.Message, "ObvaLin");
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Instance.Exception(ex);
                MessageBox.Show(ex.Message, "ObvaLin");
                return;
            }

            // One step per file: with 3 files, Maximum is 3 and each NotifySavingReplay adds 1.
            progressBar1.Maximum = files.Length;
            btnBrowse.Enabled = false;
            txtPath.Enabled = false;
            chkInculdeSubDirectory.Enabled = false;
            btnOK.Enabled = false;
            btnCancel.Enabled = true;
            btnClose.Enabled = false;
            // Hiding the title-bar buttons keeps the form open while the worker runs.
            // SaveReplaysCompleted restores them.
            ControlBox = false;
            try
            {
                thread = new Thread(SaveReplays);
                thread.Name = "MassSaveReplays";
                thread.IsBackground = true;
                thread.Start();
            }
            catch (System.Security.SecurityException ex)
            {
                Logger.Instance.Exception(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Counts only replays whose save returned true. SaveReplays resets it on each run.
        /// </summary>
        private int saved = 0;
        private Thread thread;
        private string[] files;
        /// <summary>
        /// Set on the UI thread and read by the worker before each file, so the file in progress
        /// always finishes first.
        /// </summary>
        private bool canceled = false;

        /// <summary>
        /// Runs on the worker thread. Parse, contract, access and IO errors are logged and that
        /// file is skipped, so one bad replay does not stop the batch.
        /// </summary>
        private void SaveReplays()
        {
            CancelButton = btnCancel;
            saved = 0;
            foreach (string file in files)
            {
                try
                {
                    if (canceled)
                    {
                        break;
                    }
                    NotifySavingReplay(file);
                    ObvaLin.Components.Interfaces.IReplaySource replaySource = new FileReplaySource(file);
                    ObvaLin.Components.Models.Replay replay = replaySource.GetReplay();
                    // The replay is stored under its file name without the extension, for example
                    // game1 for game1.w3g.
                    string name = Path.GetFileNameWithoutExtension(file);
                    // Only a true result is announced by hash and counted; a false result skips
                    // the file silently.
                    if (ReplaysDataProvider.Instance.SaveReplay(replay, name))
                    {
                        PostOffice.NotifyReplaySaved(replay.Hash);
                        saved++;
                    }
                }
                catch (ReplayParserException ex)
                {
                    Logger.Instance.Exception(ex);
                }
                catch (ContractBrokenException ex)
                {
                    Logger.Instance.Exception(ex);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Logger.Instance.Exception(ex);
                }
                catch (IOException ex)
                {
                    Logger.Instance.Exception(ex);
                }

            }
            SaveReplaysCompleted();
            CancelButton = btnClose;
        }

        private void SaveReplaysCompleted()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the call to the UI thread without waiting, so the worker can
                // finish its loop and exit.
                this.BeginInvoke((MethodInvoker)delegate { SaveReplaysCompleted(); });
            }
            else
            {
                lblMessage.Text = string.Format("任务完成,共收藏了{0}个录像. 点击\"关闭\"退出.", saved);
                btnOK.Enabled = false;
                btnCancel.Enabled = false;
                btnClose.Enabled = true;
                ControlBox = true;
            }
        }

        private void NotifySavingReplay(string file)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI update, so the bar and label always show the file about
                // to be parsed, in order.
                this.Invoke((MethodInvoker)delegate { NotifySavingReplay(file); });
            }
            else
            {
                progressBar1.Value += 1;
                lblMessage.Text = "正在收藏" + file;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only raises the flag; SaveReplays checks it at the start of the next file.
            canceled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel start disabled. Enter triggers OK. Escape triggers Close, whose Cancel
        /// dialog result also closes the form while no batch is running.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.txtPath = new TextBox();
            this.btnCancel = new Button();
            this.lblMessage = new Label();
            this.chkInculdeSubDirectory = new CheckBox();
            this.progressBar1 = new ProgressBar();
            this.groupBox1 = new GroupBox();
            this.btnBrowse = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(305, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(138, 227);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPath
            // 
            this.txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPath.Location = new Point(21, 20);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(241, 21);
            this.txtPath.TabIndex = 1;
            this.txtPath.TextChanged += new EventHandler(this.txtPath_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new Point(219, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(12, 177);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(0, 12);
            this.lblMessage.TabIndex = 10;
            // 
            // chkInculdeSubDirectory
            // 
            this.chkInculdeSubDirectory.AutoSize = true;
            this.chkInculdeSubDirectory.Location = new Point(21, 47);
            this.chkInculdeSubDirectory.Name = "chkInculdeSubDirectory";
            this.chkInculdeSubDirectory.Size = new Size(84, 16);
            this.chkInculdeSubDirectory.TabIndex = 0;
            this.chkInculdeSubDirectory.Text = "包含子目录";
            this.chkInculdeSubDirectory.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(12, 129);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(366, 23);
            this.progressBar1.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.chkInculdeSubDirectory);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Location = new Point(12, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(366, 86);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择要收藏的目录";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(268, 20);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(80, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览(&B)...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // MassSaveForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(392, 266);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.MinimizeBox = false;
            this.Name = "MassSaveForm";
            this.Text = "录像批量收藏";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btnClose;
        private Button btnOK;
        private TextBox txtPath;
        private Button btnCancel;
        private Label lblMessage;
        private CheckBox chkInculdeSubDirectory;
        private ProgressBar progressBar1;
        private GroupBox groupBox1;
        private Button btnBrowse;
    }
}
