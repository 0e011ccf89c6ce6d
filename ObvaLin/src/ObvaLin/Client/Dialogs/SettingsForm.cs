/*
 * Shows a tabbed options dialog that copies the static ClientSettings values into its controls in
 * OnLoad and writes them back in Apply, which both the OK and Apply buttons call before
 * ClientSettings.Save. Cancel calls ClientSettings.Reload instead. The external tools page works
 * differently: its handlers change the selected ExternalTool object on each edit and call
 * ExternalTools.Append, Remove and SwitchOrder at once, outside Apply. Several handlers detach and
 * reattach each other while they set controls from code, so those changes do not echo back into
 * the tools. The war3PathRejected flag carries Apply's outcome to the OK handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using System.Security;

namespace ObvaLin.Client.Dialogs
{
	/// <summary>
	/// Each tab page maps its controls one-to-one onto ClientSettings properties, except the
	/// external tools page, which edits ExternalTool objects.
	/// </summary>
	internal class SettingsForm : Form
	{
		/// <summary>
		/// These strings are both the combo box items and the case labels in OnLoad and Apply, so
		/// each race's display text and its mapping stay in one place. They must stay distinct for
		/// the switch to compile.
		/// </summary>
		private const string Human = "人族",
			Orc = "兽人族",
			NightElf = "暗夜精灵",
			Undead = "不死族";
		private Panel panel1;
		private TabControl tabControl1;
		private TabPage pgGeneral;
		private TabPage pgIntergrate;
		private Button btnApply;
		private Button btnCancel;
		private Button btnOK;
		private TabPage pgDisplay;
		private Label label1;
		private TextBox txtWar3Path;
		private Button btnBrowse;
		private Label label2;
		private ComboBox cmbMyRace;
		private CheckBox chkAutoRun;
		private CheckBox chkOpenWithObvaLin;
		private CheckBox chkAssociation;
		private Label label3;
		private CheckBox chkAutoKill;
		private CheckBox chkOpenGLMode;
		private CheckBox chkWindowMode;
		private Label label5;
		private Label label4;
		private CheckBox chkIgnoreShortReplays;
		private CheckBox chkAutoRename;
		private CheckBox chkAutoSave;
		private Label label6;
		private Label label7;
		private NumericUpDown numMaxCountInList;
		private Label label8;
		private CheckBox chkShowIcons;
		private CheckBox chkShowResult;
		private Label label9;
		private Label label10;
		private Label label11;
		private TabPage pgNetwork;
		private Label label12;
		private CheckBox chkNeverDownload;
		private CheckBox chkManual;
		private CheckBox chkWatchReplay;
		private CheckBox chkSelectReplay;
		private TabPage pgOthers;
		private Label label15;
		private NumericUpDown numUpdateCheckInterval;
		private Label label14;
		private Label label13;
		private Label label16;
		private CheckBox chkDeleteAfterSave;
		private Label label17;
		private CheckBox chkKeepKeyboardFilter;
		private Label label18;
		private CheckBox chkMinimizeWhenClose;
		private ToolTip toolTip1;
		private Label label19;
		private CheckBox chkMinimizeToTray;
		private TabPage pgExternalTools;
		private TextBox txtToolName;
		private Label label20;
		private ListBox lstExternalTools;
		private Label lblToolPath;
		private TextBox txtToolPath;
		private Button btnToolBrowse;
		private Label label21;
		private TextBox txtToolParameters;
		private Button btnToolAdd;
		private Button btnToolDelete;
		private Button btnToolDown;
		private Button btnToolUp;
		private PictureBox picToolImage;
		private Label lblEditedWarning;
		private CheckBox chkGlobal;
		private ObvaLin.Client.CommonControls.exscape.HotkeyControl keyToolHotKey;
		private Label label22;
		private CheckBox chkAlwaysShowTrayIcon;
		private Label label23;
		/// <summary>
		/// Starts false and is rewritten by every Apply call. btnOK_Click reads it right after
		/// Apply to decide whether the dialog may close.
		/// </summary>
		private bool war3PathRejected;


		protected override void Dispose(bool disposing)
		{
			// The components container owns toolTip1, which is created with it in
			// InitializeComponent. The child controls themselves are released by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the controls and sets their starting state. The tool edit fields and the Up, Down
		/// and Delete buttons start disabled until a tool is selected. The list size counter allows
		/// 0 to 2000 in steps of 50. Enter triggers OK through AcceptButton and Escape triggers
		/// Cancel through CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgGeneral = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.chkAutoKill = new System.Windows.Forms.CheckBox();
            this.chkOpenGLMode = new System.Windows.Forms.CheckBox();
            this.chkWindowMode = new System.Windows.Forms.CheckBox();
            this.cmbMyRace = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWar3Path = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pgIntergrate = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkIgnoreShortReplays = new System.Windows.Forms.CheckBox();
            this.chkAutoRename = new System.Windows.Forms.CheckBox();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.chkOpenWithObvaLin = new System.Windows.Forms.CheckBox();
            this.chkAssociation = new System.Windows.Forms.CheckBox();
            this.pgDisplay = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numMaxCountInList = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkShowIcons = new System.Windows.Forms.CheckBox();
            this.chkShowResult = new System.Windows.Forms.CheckBox();
            this.pgNetwork = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.numUpdateCheckInterval = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkNeverDownload = new System.Windows.Forms.CheckBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.chkWatchReplay = new System.Windows.Forms.CheckBox();
            this.chkSelectReplay = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pgExternalTools = new System.Windows.Forms.TabPage();
            this.chkGlobal = new System.Windows.Forms.CheckBox();
            this.keyToolHotKey = new ObvaLin.Client.CommonControls.exscape.HotkeyControl();
            this.label22 = new System.Windows.Forms.Label();
            this.lblEditedWarning = new System.Windows.Forms.Label();
            this.picToolImage = new System.Windows.Forms.PictureBox();
            this.btnToolDown = new System.Windows.Forms.Button();
            this.btnToolUp = new System.Windows.Forms.Button();
            this.btnToolDelete = new System.Windows.Forms.Button();
            this.btnToolAdd = new System.Windows.Forms.Button();
            this.txtToolParameters = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnToolBrowse = new System.Windows.Forms.Button();
            this.lblToolPath = new System.Windows.Forms.Label();
            this.txtToolPath = new System.Windows.Forms.TextBox();
            this.txtToolName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lstExternalTools = new System.Windows.Forms.ListBox();
            this.pgOthers = new System.Windows.Forms.TabPage();
            this.chkAlwaysShowTrayIcon = new System.Windows.Forms.CheckBox();
            this.chkMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.chkMinimizeWhenClose = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chkKeepKeyboardFilter = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chkDeleteAfterSave = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pgGeneral.SuspendLayout();
            this.pgIntergrate.SuspendLayout();
            this.pgDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxCountInList)).BeginInit();
            this.pgNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateCheckInterval)).BeginInit();
            this.pgExternalTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolImage)).BeginInit();
            this.pgOthers.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 268);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(385, 35);
            this.panel1.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(298, 11);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 21);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "应用(&A)";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(121, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgGeneral);
            this.tabControl1.Controls.Add(this.pgIntergrate);
            this.tabControl1.Controls.Add(this.pgDisplay);
            this.tabControl1.Controls.Add(this.pgNetwork);
            this.tabControl1.Controls.Add(this.pgExternalTools);
            this.tabControl1.Controls.Add(this.pgOthers);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(385, 268);
            this.tabControl1.TabIndex = 1;
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.label3);
            this.pgGeneral.Controls.Add(this.chkAutoKill);
            this.pgGeneral.Controls.Add(this.chkOpenGLMode);
            this.pgGeneral.Controls.Add(this.chkWindowMode);
            this.pgGeneral.Controls.Add(this.cmbMyRace);
            this.pgGeneral.Controls.Add(this.label2);
            this.pgGeneral.Controls.Add(this.txtWar3Path);
            this.pgGeneral.Controls.Add(this.btnBrowse);
            this.pgGeneral.Controls.Add(this.label1);
            this.pgGeneral.Location = new System.Drawing.Point(4, 21);
            this.pgGeneral.Name = "pgGeneral";
            this.pgGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.pgGeneral.Size = new System.Drawing.Size(377, 243);
            this.pgGeneral.TabIndex = 0;
            this.pgGeneral.Text = "常规";
            this.pgGeneral.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "游戏启动选项";
            // 
            // chkAutoKill
            // 
            this.chkAutoKill.AutoSize = true;
            this.chkAutoKill.Location = new System.Drawing.Point(23, 199);
            this.chkAutoKill.Name = "chkAutoKill";
            this.chkAutoKill.Size = new System.Drawing.Size(144, 16);
            this.chkAutoKill.TabIndex = 8;
            this.chkAutoKill.Text = "关闭已启动的魔兽实例";
            this.toolTip1.SetToolTip(this.chkAutoKill, "启动游戏/开始观看录像时,如果魔兽争霸已经在运行,是否先自动关闭它.");
            this.chkAutoKill.UseVisualStyleBackColor = true;
            // 
            // chkOpenGLMode
            // 
            this.chkOpenGLMode.AutoSize = true;
            this.chkOpenGLMode.Location = new System.Drawing.Point(23, 177);
            this.chkOpenGLMode.Name = "chkOpenGLMode";
            this.chkOpenGLMode.Size = new System.Drawing.Size(90, 16);
            this.chkOpenGLMode.TabIndex = 7;
            this.chkOpenGLMode.Text = "OpenGL 模式";
            this.toolTip1.SetToolTip(this.chkOpenGLMode, "如果你在魔兽里感觉鼠标反应呆滞,可以试一下这个选项.");
            this.chkOpenGLMode.UseVisualStyleBackColor = true;
            // 
            // chkWindowMode
            // 
            this.chkWindowMode.AutoSize = true;
            this.chkWindowMode.Location = new System.Drawing.Point(23, 155);
            this.chkWindowMode.Name = "chkWindowMode";
            this.chkWindowMode.Size = new System.Drawing.Size(72, 16);
            this.chkWindowMode.TabIndex = 6;
            this.chkWindowMode.Text = "窗口模式";
            this.chkWindowMode.UseVisualStyleBackColor = true;
            // 
            // cmbMyRace
            // 
            this.cmbMyRace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMyRace.FormattingEnabled = true;
            this.cmbMyRace.Location = new System.Drawing.Point(23, 96);
            this.cmbMyRace.Name = "cmbMyRace";
            this.cmbMyRace.Size = new System.Drawing.Size(121, 20);
            this.cmbMyRace.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmbMyRace, "这个设置会影响录像收藏里种族列表的排序方式. 重启ObvaLin后生效.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "我最常用的种族是";
            // 
            // txtWar3Path
            // 
            this.txtWar3Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWar3Path.Location = new System.Drawing.Point(23, 27);
            this.txtWar3Path.Name = "txtWar3Path";
            this.txtWar3Path.Size = new System.Drawing.Size(305, 21);
            this.txtWar3Path.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(250, 54);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(78, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "浏览(&B)...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "魔兽争霸安装目录";
            // 
            // pgIntergrate
            // 
            this.pgIntergrate.Controls.Add(this.label6);
            this.pgIntergrate.Controls.Add(this.label5);
            this.pgIntergrate.Controls.Add(this.label4);
            this.pgIntergrate.Controls.Add(this.chkIgnoreShortReplays);
            this.pgIntergrate.Controls.Add(this.chkAutoRename);
            this.pgIntergrate.Controls.Add(this.chkAutoSave);
            this.pgIntergrate.Controls.Add(this.chkAutoRun);
            this.pgIntergrate.Controls.Add(this.chkOpenWithObvaLin);
            this.pgIntergrate.Controls.Add(this.chkAssociation);
            this.pgIntergrate.Location = new System.Drawing.Point(4, 21);
            this.pgIntergrate.Name = "pgIntergrate";
            this.pgIntergrate.Padding = new System.Windows.Forms.Padding(3);
            this.pgIntergrate.Size = new System.Drawing.Size(377, 243);
            this.pgIntergrate.TabIndex = 1;
            this.pgIntergrate.Text = "系统集成";
            this.pgIntergrate.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "魔兽录像目录监视";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "录像文件关联";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "启动时运行";
            // 
            // chkIgnoreShortReplays
            // 
            this.chkIgnoreShortReplays.AutoSize = true;
            this.chkIgnoreShortReplays.Location = new System.Drawing.Point(33, 198);
            this.chkIgnoreShortReplays.Name = "chkIgnoreShortReplays";
            this.chkIgnoreShortReplays.Size = new System.Drawing.Size(162, 16);
            this.chkIgnoreShortReplays.TabIndex = 5;
            this.chkIgnoreShortReplays.Text = "忽略长度小于3分钟的录像";
            this.toolTip1.SetToolTip(this.chkIgnoreShortReplays, "对长度过小的录像既不自动收藏,也不自动命名");
            this.chkIgnoreShortReplays.UseVisualStyleBackColor = true;
            // 
            // chkAutoRename
            // 
            this.chkAutoRename.AutoSize = true;
            this.chkAutoRename.Location = new System.Drawing.Point(33, 141);
            this.chkAutoRename.Name = "chkAutoRename";
            this.chkAutoRename.Size = new System.Drawing.Size(144, 16);
            this.chkAutoRename.TabIndex = 3;
            this.chkAutoRename.Text = "自动重命名LastReplay";
            this.toolTip1.SetToolTip(this.chkAutoRename, "不自动命名会丢失魔兽自动保存的录像.");
            this.chkAutoRename.UseVisualStyleBackColor = true;
            this.chkAutoRename.CheckedChanged += new System.EventHandler(this.ReplayMonitorChanged);
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.Location = new System.Drawing.Point(33, 163);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(108, 16);
            this.chkAutoSave.TabIndex = 4;
            this.chkAutoSave.Text = "自动收藏新录像";
            this.toolTip1.SetToolTip(this.chkAutoSave, "魔兽录像文件夹里有新录像文件创建时,是否要自动收藏. 收藏后能更加方便地搜索.");
            this.chkAutoSave.UseVisualStyleBackColor = true;
            this.chkAutoSave.CheckedChanged += new System.EventHandler(this.ReplayMonitorChanged);
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.AutoSize = true;
            this.chkAutoRun.Location = new System.Drawing.Point(33, 25);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(204, 16);
            this.chkAutoRun.TabIndex = 0;
            this.chkAutoRun.Text = "登录Windows时自动运行ObvaLin";
            this.chkAutoRun.UseVisualStyleBackColor = true;
            // 
            // chkOpenWithObvaLin
            // 
            this.chkOpenWithObvaLin.AutoSize = true;
            this.chkOpenWithObvaLin.Location = new System.Drawing.Point(33, 93);
            this.chkOpenWithObvaLin.Name = "chkOpenWithObvaLin";
            this.chkOpenWithObvaLin.Size = new System.Drawing.Size(252, 16);
            this.chkOpenWithObvaLin.TabIndex = 2;
            this.chkOpenWithObvaLin.Text = "添加右键菜单用ObvaLin打开(ObvaLin)";
            this.chkOpenWithObvaLin.UseVisualStyleBackColor = true;
            // 
            // chkAssociation
            // 
            this.chkAssociation.AutoSize = true;
            this.chkAssociation.Location = new System.Drawing.Point(33, 71);
            this.chkAssociation.Name = "chkAssociation";
            this.chkAssociation.Size = new System.Drawing.Size(258, 16);
            this.chkAssociation.TabIndex = 1;
            this.chkAssociation.Text = "添加右键菜单直接观看录像(Watch Replay!)";
            this.chkAssociation.UseVisualStyleBackColor = true;
            // 
            // pgDisplay
            // 
            this.pgDisplay.Controls.Add(this.label11);
            this.pgDisplay.Controls.Add(this.label10);
            this.pgDisplay.Controls.Add(this.label9);
            this.pgDisplay.Controls.Add(this.label7);
            this.pgDisplay.Controls.Add(this.numMaxCountInList);
            this.pgDisplay.Controls.Add(this.label8);
            this.pgDisplay.Controls.Add(this.chkShowIcons);
            this.pgDisplay.Controls.Add(this.chkShowResult);
            this.pgDisplay.Location = new System.Drawing.Point(4, 21);
            this.pgDisplay.Name = "pgDisplay";
            this.pgDisplay.Size = new System.Drawing.Size(377, 243);
            this.pgDisplay.TabIndex = 3;
            this.pgDisplay.Text = "显示";
            this.pgDisplay.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "收藏列表";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "胜负";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "图标";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(176, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "条录像信息";
            this.toolTip1.SetToolTip(this.label7, "当你收藏了太多的录像(比如:大于1000)时,避免软件运行过于缓慢.");
            // 
            // numMaxCountInList
            // 
            this.numMaxCountInList.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMaxCountInList.Location = new System.Drawing.Point(114, 118);
            this.numMaxCountInList.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numMaxCountInList.Name = "numMaxCountInList";
            this.numMaxCountInList.Size = new System.Drawing.Size(57, 21);
            this.numMaxCountInList.TabIndex = 2;
            this.toolTip1.SetToolTip(this.numMaxCountInList, "当你收藏了太多的录像(比如:大于1000)时,避免软件运行过于缓慢.");
            this.numMaxCountInList.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "最多同时显示";
            this.toolTip1.SetToolTip(this.label8, "当你收藏了太多的录像(比如:大于1000)时,避免软件运行过于缓慢.");
            // 
            // chkShowIcons
            // 
            this.chkShowIcons.AutoSize = true;
            this.chkShowIcons.Location = new System.Drawing.Point(33, 25);
            this.chkShowIcons.Name = "chkShowIcons";
            this.chkShowIcons.Size = new System.Drawing.Size(168, 16);
            this.chkShowIcons.TabIndex = 0;
            this.chkShowIcons.Text = "显示英雄/兵种/物品等图标";
            this.chkShowIcons.UseVisualStyleBackColor = true;
            // 
            // chkShowResult
            // 
            this.chkShowResult.AutoSize = true;
            this.chkShowResult.Location = new System.Drawing.Point(33, 67);
            this.chkShowResult.Name = "chkShowResult";
            this.chkShowResult.Size = new System.Drawing.Size(120, 16);
            this.chkShowResult.TabIndex = 1;
            this.chkShowResult.Text = "显示玩家胜负结果";
            this.chkShowResult.UseVisualStyleBackColor = true;
            // 
            // pgNetwork
            // 
            this.pgNetwork.Controls.Add(this.label15);
            this.pgNetwork.Controls.Add(this.numUpdateCheckInterval);
            this.pgNetwork.Controls.Add(this.label14);
            this.pgNetwork.Controls.Add(this.label13);
            this.pgNetwork.Controls.Add(this.chkNeverDownload);
            this.pgNetwork.Controls.Add(this.chkManual);
            this.pgNetwork.Controls.Add(this.chkWatchReplay);
            this.pgNetwork.Controls.Add(this.chkSelectReplay);
            this.pgNetwork.Controls.Add(this.label12);
            this.pgNetwork.Location = new System.Drawing.Point(4, 21);
            this.pgNetwork.Name = "pgNetwork";
            this.pgNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.pgNetwork.Size = new System.Drawing.Size(377, 243);
            this.pgNetwork.TabIndex = 4;
            this.pgNetwork.Text = "网络";
            this.pgNetwork.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(104, 142);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(107, 12);
            this.label15.TabIndex = 11;
            this.label15.Text = "天检查一次新版本.";
            // 
            // numUpdateCheckInterval
            // 
            this.numUpdateCheckInterval.Location = new System.Drawing.Point(57, 140);
            this.numUpdateCheckInterval.Name = "numUpdateCheckInterval";
            this.numUpdateCheckInterval.Size = new System.Drawing.Size(38, 21);
            this.numUpdateCheckInterval.TabIndex = 4;
            this.numUpdateCheckInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 142);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 9;
            this.label14.Text = "每隔";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 113);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "自动升级";
            // 
            // chkNeverDownload
            // 
            this.chkNeverDownload.AutoSize = true;
            this.chkNeverDownload.Location = new System.Drawing.Point(189, 31);
            this.chkNeverDownload.Name = "chkNeverDownload";
            this.chkNeverDownload.Size = new System.Drawing.Size(96, 16);
            this.chkNeverDownload.TabIndex = 3;
            this.chkNeverDownload.Text = "永远不要下载";
            this.chkNeverDownload.UseVisualStyleBackColor = true;
            this.chkNeverDownload.CheckedChanged += new System.EventHandler(this.chkNeverDownload_CheckedChanged);
            // 
            // chkManual
            // 
            this.chkManual.AutoSize = true;
            this.chkManual.Location = new System.Drawing.Point(24, 75);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(132, 16);
            this.chkManual.TabIndex = 2;
            this.chkManual.Text = "手工切换游戏版本时";
            this.chkManual.UseVisualStyleBackColor = true;
            // 
            // chkWatchReplay
            // 
            this.chkWatchReplay.AutoSize = true;
            this.chkWatchReplay.Location = new System.Drawing.Point(24, 53);
            this.chkWatchReplay.Name = "chkWatchReplay";
            this.chkWatchReplay.Size = new System.Drawing.Size(84, 16);
            this.chkWatchReplay.TabIndex = 1;
            this.chkWatchReplay.Text = "观看录像时";
            this.chkWatchReplay.UseVisualStyleBackColor = true;
            // 
            // chkSelectReplay
            // 
            this.chkSelectReplay.AutoSize = true;
            this.chkSelectReplay.Location = new System.Drawing.Point(24, 31);
            this.chkSelectReplay.Name = "chkSelectReplay";
            this.chkSelectReplay.Size = new System.Drawing.Size(84, 16);
            this.chkSelectReplay.TabIndex = 0;
            this.chkSelectReplay.Text = "选择录像时";
            this.chkSelectReplay.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "游戏补丁下载";
            // 
            // pgExternalTools
            // 
            this.pgExternalTools.Controls.Add(this.chkGlobal);
            this.pgExternalTools.Controls.Add(this.keyToolHotKey);
            this.pgExternalTools.Controls.Add(this.label22);
            this.pgExternalTools.Controls.Add(this.lblEditedWarning);
            this.pgExternalTools.Controls.Add(this.picToolImage);
            this.pgExternalTools.Controls.Add(this.btnToolDown);
            this.pgExternalTools.Controls.Add(this.btnToolUp);
            this.pgExternalTools.Controls.Add(this.btnToolDelete);
            this.pgExternalTools.Controls.Add(this.btnToolAdd);
            this.pgExternalTools.Controls.Add(this.txtToolParameters);
            this.pgExternalTools.Controls.Add(this.label21);
            this.pgExternalTools.Controls.Add(this.btnToolBrowse);
            this.pgExternalTools.Controls.Add(this.lblToolPath);
            this.pgExternalTools.Controls.Add(this.txtToolPath);
            this.pgExternalTools.Controls.Add(this.txtToolName);
            this.pgExternalTools.Controls.Add(this.label20);
            this.pgExternalTools.Controls.Add(this.lstExternalTools);
            this.pgExternalTools.Location = new System.Drawing.Point(4, 21);
            this.pgExternalTools.Margin = new System.Windows.Forms.Padding(2);
            this.pgExternalTools.Name = "pgExternalTools";
            this.pgExternalTools.Padding = new System.Windows.Forms.Padding(2);
            this.pgExternalTools.Size = new System.Drawing.Size(377, 243);
            this.pgExternalTools.TabIndex = 6;
            this.pgExternalTools.Text = "外部工具";
            this.pgExternalTools.UseVisualStyleBackColor = true;
            // 
            // chkGlobal
            // 
            this.chkGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal.AutoSize = true;
            this.chkGlobal.Enabled = false;
            this.chkGlobal.Location = new System.Drawing.Point(297, 164);
            this.chkGlobal.Name = "chkGlobal";
            this.chkGlobal.Size = new System.Drawing.Size(72, 16);
            this.chkGlobal.TabIndex = 6;
            this.chkGlobal.Text = "全局可用";
            this.toolTip1.SetToolTip(this.chkGlobal, "全局可用是指只要ObvaLin正在运行,无论你在哪个程序里按下了快捷键,都能启动相应的工具.注意:只有启用了\"按键过滤\"之后,全局快捷键才会启作用.");
            this.chkGlobal.UseVisualStyleBackColor = true;
            this.chkGlobal.CheckedChanged += new System.EventHandler(this.chkGlobal_CheckedChanged);
            // 
            // keyToolHotKey
            // 
            this.keyToolHotKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.keyToolHotKey.Enabled = false;
            this.keyToolHotKey.Hotkey = System.Windows.Forms.Keys.None;
            this.keyToolHotKey.Location = new System.Drawing.Point(154, 162);
            this.keyToolHotKey.Name = "keyToolHotKey";
            this.keyToolHotKey.ShortcutsEnabled = false;
            this.keyToolHotKey.Size = new System.Drawing.Size(127, 21);
            this.keyToolHotKey.TabIndex = 5;
            this.keyToolHotKey.Text = "无输入";
            this.toolTip1.SetToolTip(this.keyToolHotKey, "在这里按下你想要设置的快捷键.");
            this.keyToolHotKey.HotkeyChanged += new System.EventHandler(this.keyToolHotKey_HotkeyChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(137, 141);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 10;
            this.label22.Text = "快捷键:";
            // 
            // lblEditedWarning
            // 
            this.lblEditedWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEditedWarning.AutoSize = true;
            this.lblEditedWarning.ForeColor = System.Drawing.Color.Red;
            this.lblEditedWarning.Location = new System.Drawing.Point(11, 195);
            this.lblEditedWarning.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEditedWarning.Name = "lblEditedWarning";
            this.lblEditedWarning.Size = new System.Drawing.Size(281, 12);
            this.lblEditedWarning.TabIndex = 9;
            this.lblEditedWarning.Text = "注意：对这里选项的修改需要重新启动才会起作用。";
            // 
            // picToolImage
            // 
            this.picToolImage.Location = new System.Drawing.Point(333, 4);
            this.picToolImage.Margin = new System.Windows.Forms.Padding(2);
            this.picToolImage.Name = "picToolImage";
            this.picToolImage.Size = new System.Drawing.Size(36, 36);
            this.picToolImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picToolImage.TabIndex = 8;
            this.picToolImage.TabStop = false;
            // 
            // btnToolDown
            // 
            this.btnToolDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolDown.Enabled = false;
            this.btnToolDown.Location = new System.Drawing.Point(199, 210);
            this.btnToolDown.Margin = new System.Windows.Forms.Padding(2);
            this.btnToolDown.Name = "btnToolDown";
            this.btnToolDown.Size = new System.Drawing.Size(56, 22);
            this.btnToolDown.TabIndex = 8;
            this.btnToolDown.Text = "下移";
            this.btnToolDown.UseVisualStyleBackColor = true;
            this.btnToolDown.Click += new System.EventHandler(this.btnToolDown_Click);
            // 
            // btnToolUp
            // 
            this.btnToolUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolUp.Enabled = false;
            this.btnToolUp.Location = new System.Drawing.Point(139, 210);
            this.btnToolUp.Margin = new System.Windows.Forms.Padding(2);
            this.btnToolUp.Name = "btnToolUp";
            this.btnToolUp.Size = new System.Drawing.Size(56, 22);
            this.btnToolUp.TabIndex = 7;
            this.btnToolUp.Text = "上移";
            this.btnToolUp.UseVisualStyleBackColor = true;
            this.btnToolUp.Click += new System.EventHandler(this.btnToolUp_Click);
            // 
            // btnToolDelete
            // 
            this.btnToolDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToolDelete.Enabled = false;
            this.btnToolDelete.Location = new System.Drawing.Point(313, 210);
            this.btnToolDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnToolDelete.Name = "btnToolDelete";
            this.btnToolDelete.Size = new System.Drawing.Size(56, 22);
            this.btnToolDelete.TabIndex = 9;
            this.btnToolDelete.Text = "删除";
            this.btnToolDelete.UseVisualStyleBackColor = true;
            this.btnToolDelete.Click += new System.EventHandler(this.btnToolDelete_Click);
            // 
            // btnToolAdd
            // 
            this.btnToolAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToolAdd.Location = new System.Drawing.Point(13, 210);
            this.btnToolAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btnToolAdd.Name = "btnToolAdd";
            this.btnToolAdd.Size = new System.Drawing.Size(56, 22);
            this.btnToolAdd.TabIndex = 0;
            this.btnToolAdd.Text = "新建";
            this.btnToolAdd.UseVisualStyleBackColor = true;
            this.btnToolAdd.Click += new System.EventHandler(this.btnToolAdd_Click);
            // 
            // txtToolParameters
            // 
            this.txtToolParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToolParameters.Enabled = false;
            this.txtToolParameters.Location = new System.Drawing.Point(154, 118);
            this.txtToolParameters.Margin = new System.Windows.Forms.Padding(2);
            this.txtToolParameters.Name = "txtToolParameters";
            this.txtToolParameters.Size = new System.Drawing.Size(215, 21);
            this.txtToolParameters.TabIndex = 4;
            this.txtToolParameters.TextChanged += new System.EventHandler(this.txtToolParameters_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(137, 104);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 12);
            this.label21.TabIndex = 5;
            this.label21.Text = "命令行参数(可选)";
            // 
            // btnToolBrowse
            // 
            this.btnToolBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToolBrowse.Enabled = false;
            this.btnToolBrowse.Location = new System.Drawing.Point(310, 80);
            this.btnToolBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnToolBrowse.Name = "btnToolBrowse";
            this.btnToolBrowse.Size = new System.Drawing.Size(63, 20);
            this.btnToolBrowse.TabIndex = 3;
            this.btnToolBrowse.Text = "浏览(&B)...";
            this.btnToolBrowse.UseVisualStyleBackColor = true;
            this.btnToolBrowse.Click += new System.EventHandler(this.btnToolBrowse_Click);
            // 
            // lblToolPath
            // 
            this.lblToolPath.AutoSize = true;
            this.lblToolPath.Location = new System.Drawing.Point(137, 67);
            this.lblToolPath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblToolPath.Name = "lblToolPath";
            this.lblToolPath.Size = new System.Drawing.Size(89, 12);
            this.lblToolPath.TabIndex = 3;
            this.lblToolPath.Text = "可执行文件路径";
            // 
            // txtToolPath
            // 
            this.txtToolPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToolPath.Enabled = false;
            this.txtToolPath.Location = new System.Drawing.Point(154, 81);
            this.txtToolPath.Margin = new System.Windows.Forms.Padding(2);
            this.txtToolPath.Name = "txtToolPath";
            this.txtToolPath.Size = new System.Drawing.Size(152, 21);
            this.txtToolPath.TabIndex = 2;
            this.txtToolPath.TextChanged += new System.EventHandler(this.txtToolPath_TextChanged);
            // 
            // txtToolName
            // 
            this.txtToolName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToolName.Enabled = false;
            this.txtToolName.Location = new System.Drawing.Point(156, 44);
            this.txtToolName.Margin = new System.Windows.Forms.Padding(2);
            this.txtToolName.Name = "txtToolName";
            this.txtToolName.Size = new System.Drawing.Size(213, 21);
            this.txtToolName.TabIndex = 1;
            this.txtToolName.TextChanged += new System.EventHandler(this.txtToolName_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(137, 30);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 1;
            this.label20.Text = "名称";
            // 
            // lstExternalTools
            // 
            this.lstExternalTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstExternalTools.FormattingEnabled = true;
            this.lstExternalTools.ItemHeight = 12;
            this.lstExternalTools.Location = new System.Drawing.Point(13, 11);
            this.lstExternalTools.Margin = new System.Windows.Forms.Padding(2);
            this.lstExternalTools.Name = "lstExternalTools";
            this.lstExternalTools.Size = new System.Drawing.Size(116, 172);
            this.lstExternalTools.TabIndex = 10;
            this.lstExternalTools.SelectedIndexChanged += new System.EventHandler(this.lstExternalTools_SelectedIndexChanged);
            // 
            // pgOthers
            // 
            this.pgOthers.Controls.Add(this.chkAlwaysShowTrayIcon);
            this.pgOthers.Controls.Add(this.chkMinimizeToTray);
            this.pgOthers.Controls.Add(this.label23);
            this.pgOthers.Controls.Add(this.label19);
            this.pgOthers.Controls.Add(this.chkMinimizeWhenClose);
            this.pgOthers.Controls.Add(this.label18);
            this.pgOthers.Controls.Add(this.chkKeepKeyboardFilter);
            this.pgOthers.Controls.Add(this.label17);
            this.pgOthers.Controls.Add(this.label16);
            this.pgOthers.Controls.Add(this.chkDeleteAfterSave);
            this.pgOthers.Location = new System.Drawing.Point(4, 21);
            this.pgOthers.Name = "pgOthers";
            this.pgOthers.Padding = new System.Windows.Forms.Padding(3);
            this.pgOthers.Size = new System.Drawing.Size(377, 243);
            this.pgOthers.TabIndex = 5;
            this.pgOthers.Text = "其它";
            this.pgOthers.UseVisualStyleBackColor = true;
            // 
            // chkAlwaysShowTrayIcon
            // 
            this.chkAlwaysShowTrayIcon.AutoSize = true;
            this.chkAlwaysShowTrayIcon.Location = new System.Drawing.Point(24, 207);
            this.chkAlwaysShowTrayIcon.Name = "chkAlwaysShowTrayIcon";
            this.chkAlwaysShowTrayIcon.Size = new System.Drawing.Size(120, 16);
            this.chkAlwaysShowTrayIcon.TabIndex = 4;
            this.chkAlwaysShowTrayIcon.Text = "总是显示托盘图标";
            this.chkAlwaysShowTrayIcon.UseVisualStyleBackColor = true;
            // 
            // chkMinimizeToTray
            // 
            this.chkMinimizeToTray.AutoSize = true;
            this.chkMinimizeToTray.Location = new System.Drawing.Point(24, 163);
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.Size = new System.Drawing.Size(132, 16);
            this.chkMinimizeToTray.TabIndex = 3;
            this.chkMinimizeToTray.Text = "最小化时只显示图标";
            this.chkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 192);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(173, 12);
            this.label23.TabIndex = 12;
            this.label23.Text = "窗口可见时也显示系统托盘图标";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 148);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 12);
            this.label19.TabIndex = 12;
            this.label19.Text = "最小化到系统托盘";
            // 
            // chkMinimizeWhenClose
            // 
            this.chkMinimizeWhenClose.AutoSize = true;
            this.chkMinimizeWhenClose.Location = new System.Drawing.Point(24, 119);
            this.chkMinimizeWhenClose.Name = "chkMinimizeWhenClose";
            this.chkMinimizeWhenClose.Size = new System.Drawing.Size(144, 16);
            this.chkMinimizeWhenClose.TabIndex = 2;
            this.chkMinimizeWhenClose.Text = "点击关闭按钮时最小化";
            this.toolTip1.SetToolTip(this.chkMinimizeWhenClose, "避免误操作退出软件.选中后,只能通过菜单或系统拖盘的图标右键菜单退出软件.");
            this.chkMinimizeWhenClose.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 104);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(89, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "只能从菜单退出";
            // 
            // chkKeepKeyboardFilter
            // 
            this.chkKeepKeyboardFilter.AutoSize = true;
            this.chkKeepKeyboardFilter.Location = new System.Drawing.Point(24, 70);
            this.chkKeepKeyboardFilter.Name = "chkKeepKeyboardFilter";
            this.chkKeepKeyboardFilter.Size = new System.Drawing.Size(192, 16);
            this.chkKeepKeyboardFilter.TabIndex = 1;
            this.chkKeepKeyboardFilter.Text = "记住上次关闭时的按键过滤设置";
            this.toolTip1.SetToolTip(this.chkKeepKeyboardFilter, "是否记住上次的禁用Win键,Alt键一直显血等设置.");
            this.chkKeepKeyboardFilter.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "按键过滤";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "自动删除";
            // 
            // chkDeleteAfterSave
            // 
            this.chkDeleteAfterSave.AutoSize = true;
            this.chkDeleteAfterSave.Location = new System.Drawing.Point(24, 27);
            this.chkDeleteAfterSave.Name = "chkDeleteAfterSave";
            this.chkDeleteAfterSave.Size = new System.Drawing.Size(180, 16);
            this.chkDeleteAfterSave.TabIndex = 0;
            this.chkDeleteAfterSave.Text = "收藏录像后, 自动删除原文件";
            this.toolTip1.SetToolTip(this.chkDeleteAfterSave, "收藏的录像可以通过右键菜单导出为文件,所以没有必要在录像目录里保留.");
            this.chkDeleteAfterSave.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(385, 303);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Text = "选项设置";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pgGeneral.ResumeLayout(false);
            this.pgGeneral.PerformLayout();
            this.pgIntergrate.ResumeLayout(false);
            this.pgIntergrate.PerformLayout();
            this.pgDisplay.ResumeLayout(false);
            this.pgDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxCountInList)).EndInit();
            this.pgNetwork.ResumeLayout(false);
            this.pgNetwork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateCheckInterval)).EndInit();
            this.pgExternalTools.ResumeLayout(false);
            this.pgExternalTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolImage)).EndInit();
            this.pgOthers.ResumeLayout(false);
            this.pgOthers.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

        public SettingsForm()
		{
			// Only the layout is built here. The stored settings are read later in OnLoad, when
			// the form is about to be shown.
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Values are read here rather than in the constructor, so each time the form loads it
			// shows the settings as they are at that moment.
			txtWar3Path.Text = ClientSettings.War3Path;
			chkWindowMode.Checked = ClientSettings.WindowMode;
			chkOpenGLMode.Checked = ClientSettings.OpenGLMode;
			// The items are cleared first so that a repeated load does not add the four races
			// twice. Selection below goes by value, so the item order only affects the display.
			cmbMyRace.Items.Clear();
			cmbMyRace.Items.Add(Human);
			cmbMyRace.Items.Add(NightElf);
			cmbMyRace.Items.Add(Orc);
			cmbMyRace.Items.Add(Undead);
			// A race other than these four leaves the combo box with nothing selected.
			switch (ClientSettings.MyRace)
			{
			case Race.Human:
				cmbMyRace.SelectedItem = Human;
				break;
			case Race.Orc:
				cmbMyRace.SelectedItem = Orc;
				break;
			case Race.NightElf:
				cmbMyRace.SelectedItem = NightElf;
				break;
			case Race.Undead:
				cmbMyRace.SelectedItem = Undead;
				break;
			default:
				break;
			}
			// None is treated as "never download", and the other checkboxes stay unchecked. Any
			// other value is read as flags, so several can be set at once.
			DownloadAts ats = ClientSettings.DownloadMode;
			if (ats == DownloadAts.None)
			{
				// Changing Checked from false to true raises chkNeverDownload_CheckedChanged,
				// which disables the three per-case boxes.
				chkNeverDownload.Checked = true;
			}
			else
			{
				// For example, SelectReplay | Manual checks chkSelectReplay and chkManual and
				// leaves chkWatchReplay unchecked.
				if ((ats & DownloadAts.SelectReplay) == DownloadAts.SelectReplay)
				{
					chkSelectReplay.Checked = true;
				}
				if ((ats & DownloadAts.WatchReplay) == DownloadAts.WatchReplay)
				{
					chkWatchReplay.Checked = true;
				}
				if ((ats & DownloadAts.Manual) == DownloadAts.Manual)
				{
					chkManual.Checked = true;
				}
			}
			chkShowResult.Checked = ClientSettings.ShowPlayResult;
			// Setting either box to true raises ReplayMonitorChanged and enables the ignore
			// option. Assigning false to an already unchecked box raises nothing, which is why the
			// case where both are off is handled separately below.
			chkAutoSave.Checked = ClientSettings.AutoSaveReplay;
			chkAutoRename.Checked = ClientSettings.AutoRenameLastReplay;
			chkAutoKill.Checked = ClientSettings.KillWar3IfRunning;
			chkShowIcons.Checked = ClientSettings.ShowIcons;
			// Autostart and the association settings may need registry access. A SecurityException
			// leaves these boxes unchecked instead of preventing the dialog from opening.
			try
			{
				chkAutoRun.Checked = ClientSettings.RunAtWindowsStart;
				chkAssociation.Checked = ClientSettings.FileAssociation;
				chkOpenWithObvaLin.Checked = ClientSettings.OpenWithObvaLin;
			}
			catch (SecurityException)
			{
			}
			chkIgnoreShortReplays.Checked = ClientSettings.IgnoreShortReplays;
			// Ignoring short replays only applies to auto-save or auto-rename, so the option is
			// disabled when both are off. ReplayMonitorChanged keeps this in step afterwards.
			if (!ClientSettings.AutoSaveReplay && !ClientSettings.AutoRenameLastReplay)
				chkIgnoreShortReplays.Enabled = false;
			// NumericUpDown throws if the stored value is outside its range: 0–2000 here and 0–100
			// for the interval below.
			numMaxCountInList.Value = ClientSettings.MaxCountInList;
			chkDeleteAfterSave.Checked = ClientSettings.DeleteAfterSave;
			numUpdateCheckInterval.Value = ClientSettings.UpdateCheckInterval;
			chkMinimizeWhenClose.Checked = ClientSettings.MinimizeWhenClose;
			chkKeepKeyboardFilter.Checked = ClientSettings.KeepKeyboardFileter;
			chkMinimizeToTray.Checked = ClientSettings.MinimizeToTray;
			chkAlwaysShowTrayIcon.Checked = ClientSettings.AlwaysShowTrayIcon;
            // The list box holds the ExternalTool objects that GetTools returns, and the handlers
            // below change those objects in place.
            lstExternalTools.Items.Clear();
            foreach (ExternalTool tool in ExternalTools.GetTools())
                lstExternalTools.Items.Add(tool);
            // Selecting the first tool fills the edit fields. With an empty list they stay
            // disabled as set in the designer.
            if (lstExternalTools.Items.Count > 0)
                lstExternalTools.SelectedIndex = 0;
		}

		/// <summary>
		/// Copies the dialog state into ClientSettings and saves it. If the game path is rejected,
		/// the method returns before anything else is set or saved, so the other edits remain only
		/// in the dialog.
		/// </summary>
		private void Apply()
		{
			// The path is assigned first because its setter may throw PathSettingException. If it
			// does, nothing else in the dialog is written.
			try
			{
				ClientSettings.War3Path = txtWar3Path.Text;
				// Cleared on success so that an earlier rejection does not keep OK from closing
				// after the path has been corrected.
				war3PathRejected = false;
			}
			catch (PathSettingException exp)
			{
				war3PathRejected = true;
				Alerter.Alert(exp.Message, AlertType.Error);
				return;
			}
			ClientSettings.WindowMode = chkWindowMode.Checked;
			ClientSettings.OpenGLMode = chkOpenGLMode.Checked;
			// When "never download" is checked, the individual choices are ignored and None is
			// saved, even if some boxes are still checked.
			DownloadAts ats = DownloadAts.None;
			// For example, with WatchReplay and Manual checked and never-download unchecked, the
			// result is WatchReplay | Manual.
			if (!chkNeverDownload.Checked)
			{
				if (chkWatchReplay.Checked)
				{
					ats |= DownloadAts.WatchReplay;
				}
				if (chkSelectReplay.Checked)
				{
					ats |= DownloadAts.SelectReplay;
				}
				if (chkManual.Checked)
				{
					ats |= DownloadAts.Manual;
				}
			}
			ClientSettings.DownloadMode = ats;
			ClientSettings.ShowPlayResult = chkShowResult.Checked;
			ClientSettings.AutoSaveReplay = chkAutoSave.Checked;
			ClientSettings.AutoRenameLastReplay = chkAutoRename.Checked;
			ClientSettings.KillWar3IfRunning = chkAutoKill.Checked;
			ClientSettings.ShowIcons = chkShowIcons.Checked;
			ClientSettings.IgnoreShortReplays = chkIgnoreShortReplays.Checked;
			// If no race is selected, the stored race is left unchanged.
			switch ((cmbMyRace.SelectedItem as string))
			{
			case Human:
				ClientSettings.MyRace = Race.Human;
				break;
			case NightElf:
				ClientSettings.MyRace = Race.NightElf;
				break;
			case Orc:
				ClientSettings.MyRace = Race.Orc;
				break;
			case Undead:
				ClientSettings.MyRace = Race.Undead;
				break;
			default:
				break;
			}
			// The counter's range is 0 to 2000, so the decimal value always fits the int cast.
			ClientSettings.MaxCountInList = (int)numMaxCountInList.Value;
			ClientSettings.DeleteAfterSave = chkDeleteAfterSave.Checked;
			ClientSettings.UpdateCheckInterval = (int)numUpdateCheckInterval.Value;
			ClientSettings.MinimizeWhenClose = chkMinimizeWhenClose.Checked;
			ClientSettings.KeepKeyboardFileter = chkKeepKeyboardFilter.Checked;
			ClientSettings.MinimizeToTray = chkMinimizeToTray.Checked;
			ClientSettings.AlwaysShowTrayIcon = chkAlwaysShowTrayIcon.Checked;

			// The registry-backed settings are applied last. A failure here is logged and shown,
			// but the remaining settings are still saved below.
			try
			{
				ClientSettings.RunAtWindowsStart = chkAutoRun.Checked;
				ClientSettings.FileAssociation = chkAssociation.Checked;
				ClientSettings.OpenWithObvaLin = chkOpenWithObvaLin.Checked;
			}
			catch (NullReferenceException exp)
			{
                // All four handlers log the exception and show the same message. Assignments made
                // before the failing one stay. If FileAssociation throws, for example,
                // RunAtWindowsStart is already set and OpenWithObvaLin is skipped.
                Logger.Instance.Exception(exp);
                MessageBox.Show("注册表操作失败，可能是权限不够,或被杀毒软件阻止。\r\n" + exp.Message);
            }
			catch (SecurityException exp)
			{
                Logger.Instance.Exception(exp);
                MessageBox.Show("注册表操作失败，可能是权限不够,或被杀毒软件阻止。\r\n" + exp.Message);
            }
            catch (UnauthorizedAccessException exp)
            {
                Logger.Instance.Exception(exp);
                MessageBox.Show("注册表操作失败，可能是权限不够,或被杀毒软件阻止。\r\n" + exp.Message);
            }
            catch (IOException exp)
            {
                Logger.Instance.Exception(exp);
                MessageBox.Show("注册表操作失败，可能是权限不够,或被杀毒软件阻止。\r\n" + exp.Message);
            }
			// Reached after a registry failure but not after a rejected game path, which returns
			// before this point.
			ClientSettings.Save();
		}

		/// <summary>
		/// The dialog stays open if Apply stopped early on a bad game path.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Apply();
			if (war3PathRejected)
				return;
			// DialogResult OK tells the code that called ShowDialog that the settings were
			// applied.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			// Unlike OK, the dialog stays open here whether or not the path was accepted. A
			// rejection only raises the alert inside Apply.
			Apply();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (Vista_Api.FolderBrowserDialog dlg = new Vista_Api.FolderBrowserDialog())
			{
				dlg.Description = "请选择你的魔兽争霸安装目录.";
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only the text box changes here. The folder is checked when Apply assigns
					// ClientSettings.War3Path.
					txtWar3Path.Text = dlg.SelectedPath;
				}
			}
		}

		private void chkNeverDownload_CheckedChanged(object sender, EventArgs e)
		{
			// The three boxes keep their check marks while disabled, so unchecking never-download
			// brings back the earlier choices unchanged.
			chkManual.Enabled = !chkNeverDownload.Checked;
			chkWatchReplay.Enabled = !chkNeverDownload.Checked;
			chkSelectReplay.Enabled = !chkNeverDownload.Checked;
		}

		private void ReplayMonitorChanged(object sender, EventArgs e)
		{
			// Shared by the auto-rename and auto-save boxes. It changes only Enabled and never
			// Checked, so a disabled ignore box keeps its value, and Apply still saves that value.
			if (chkAutoRename.Checked || chkAutoSave.Checked)
			{
				chkIgnoreShortReplays.Enabled = true;
			}
			else
			{
				chkIgnoreShortReplays.Enabled = false;
			}
		}

		/// <summary>
		/// Discards any settings assigned through Apply but not saved, external tools included.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The button's DialogResult is Cancel, so the modal dialog closes after this handler
			// returns.
			ClientSettings.Reload();
		}

		private void lstExternalTools_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The edit boxes are filled from the selected tool below. Their TextChanged handlers
			// are detached first so that filling them does not write the same values back into the
			// tool or show the restart warning.
			txtToolName.TextChanged -= txtToolName_TextChanged;
			txtToolParameters.TextChanged -= txtToolParameters_TextChanged;
			txtToolPath.TextChanged -= txtToolPath_TextChanged;
			// Null when SelectedIndex is -1, for example right after the selected tool is deleted.
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				txtToolName.Enabled = true;
				txtToolName.Text = tool.Name;
				txtToolPath.Enabled = true;
				txtToolPath.Text = tool.Path;
				btnToolBrowse.Enabled = true;
				txtToolParameters.Enabled = true;
				txtToolParameters.Text = tool.Parameters;
                keyToolHotKey.Enabled = true;
                keyToolHotKey.Hotkey = tool.Shortcut;
				chkGlobal.Enabled = true;
				// Unlike the text boxes, chkGlobal's handler stays attached. Setting Checked here
				// can raise chkGlobal_CheckedChanged, which only writes the value just read back
				// into the same tool.
				chkGlobal.Checked = tool.GlobalHotkey;
				picToolImage.Image = tool.Icon;
				btnToolDelete.Enabled = true;
				// With one tool, the index is both 0 and Count - 1, so Up and Down are both
				// disabled.
				if (lstExternalTools.SelectedIndex == 0) 
					btnToolUp.Enabled = false;
				else
					btnToolUp.Enabled = true;
				if (lstExternalTools.SelectedIndex == lstExternalTools.Items.Count - 1)
					btnToolDown.Enabled = false;
				else
					btnToolDown.Enabled = true;
			}
			else
			{
				txtToolName.Enabled = false;
				// A null Text shows as an empty box. Because the handlers are detached, clearing
				// the boxes writes nothing.
				txtToolName.Text = null;
				txtToolPath.Enabled = false;
				txtToolPath.Text = null;
				btnToolBrowse.Enabled = false;
				txtToolParameters.Enabled = false;
				txtToolParameters.Text = null;
				chkGlobal.Enabled = false;
				chkGlobal.Checked = false;
				keyToolHotKey.Enabled = false;
                keyToolHotKey.Hotkey = Keys.None;
				picToolImage.Image = null;
				btnToolDelete.Enabled = false;
				btnToolUp.Enabled = false;
				btnToolDown.Enabled = false;
			}
			// The handlers are reattached even when nothing is selected, so later typing updates
			// the newly selected tool.
			txtToolName.TextChanged += txtToolName_TextChanged;
			txtToolParameters.TextChanged += txtToolParameters_TextChanged;
			txtToolPath.TextChanged += txtToolPath_TextChanged;
		}

		private void txtToolName_TextChanged(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				try
				{
					// The Name setter may throw ClientException. In that case the list box refresh
					// below is skipped.
					tool.Name = txtToolName.Text;
					RefreshExternalToolInListBox(tool);
				}
				catch (ClientException exp)
				{
					// A rejected name is reported in the warning label. The tool keeps its
					// previous name while the text box shows the rejected text.
					lblEditedWarning.Text = exp.Message;
				}
			}
		}
		/// <summary>
		/// Re-displays a tool after its name changes. Assigning the same object back to its slot
		/// may not redraw the text, so the slot is first set to the name string and then to the
		/// tool again. SelectedIndexChanged is unhooked meanwhile so the edit boxes are not
		/// reloaded mid-typing. If IndexOf returns -1, the indexer throws.
		/// </summary>
		private void RefreshExternalToolInListBox(ExternalTool tool)
		{
			lstExternalTools.SelectedIndexChanged -= lstExternalTools_SelectedIndexChanged;
			int idx = lstExternalTools.Items.IndexOf(tool);
			lstExternalTools.Items[idx] = tool.Name;
			lstExternalTools.Items[idx] = tool;
			lstExternalTools.SelectedIndexChanged += lstExternalTools_SelectedIndexChanged;
		}

		private void btnToolBrowse_Click(object sender, EventArgs e)
		{
			using (Vista_Api.OpenFileDialog dlg = new Vista_Api.OpenFileDialog())
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Setting the text raises txtToolPath_TextChanged, which stores the path
					// because a file chosen in the dialog normally exists.
					txtToolPath.Text = dlg.FileName;
				}
			}
		}

		private void txtToolPath_TextChanged(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				try
				{
					// Any edit to the path or parameters shows the notice that a restart is
					// needed.
					lblEditedWarning.Text = "注意：对这里选项的修改需要重新启动才会起作用。";
					// The catch blocks write error messages into the same label, so the restart
					// notice is put back on each edit.
					lblEditedWarning.Visible = true;
                    // The path is stored only when the file exists, so partial typing does not
                    // overwrite a valid path or icon. The box can therefore show text that differs
                    // from the stored path.
                    if (System.IO.File.Exists(txtToolPath.Text))
                    {
                        // Typing a path one character at a time leaves tool.Path and the icon
                        // unchanged until the text names an existing file.
                        tool.Path = txtToolPath.Text;
                        picToolImage.Image = tool.Icon;
                    }
				}
				catch (Exception exp)
				{
					lblEditedWarning.Text = exp.Message;
				}
			}
		}

		private void txtToolParameters_TextChanged(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				try
				{
					lblEditedWarning.Text = "注意：对这里选项的修改需要重新启动才会起作用。";
					lblEditedWarning.Visible = true;
					// Parameters are stored on every keystroke with no check. An empty string is
					// accepted because the field is optional.
					tool.Parameters = txtToolParameters.Text;
				}
				catch (Exception exp)
				{
					lblEditedWarning.Text = exp.Message;
				}
			}
		}

		/// <summary>
		/// Adds a tool named after the chosen file, without its extension. It is appended to the
		/// stored list and the list box together so their order matches.
		/// </summary>
		private void btnToolAdd_Click(object sender, EventArgs e)
		{
			using (Vista_Api.OpenFileDialog dlg = new Vista_Api.OpenFileDialog())
			{
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					ExternalTool tool = new ExternalTool();
					// For example, a chosen file ending in tool.exe gives the name "tool".
					tool.Name = Path.GetFileNameWithoutExtension(dlg.FileName);
					tool.Path = dlg.FileName;
					ExternalTools.Append(tool);
					lstExternalTools.Items.Add(tool);
					// Setting SelectedItem raises lstExternalTools_SelectedIndexChanged, which
					// fills the edit fields and sets the button states for the new last item. If
					// the file dialog is cancelled, nothing is added.
					lstExternalTools.SelectedItem = tool;
				}
			}
							
		}

		/// <summary>
		/// After removal nothing is selected, so the edit fields are reset through the selection
		/// handler.
		/// </summary>
		private void btnToolDelete_Click(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				// The tool is removed from both the stored list and the list box, so the two lists
				// keep the same order.
				ExternalTools.Remove(tool);
				lstExternalTools.Items.Remove(tool);
			}
		}

		private void btnToolDown_Click(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				int idx = lstExternalTools.Items.IndexOf(tool);
				// When the tool is already last, the click does nothing.
				if (idx != lstExternalTools.Items.Count - 1)
				{
					// Removing and reinserting the item changes the selection. The handler is
					// unhooked so the edit boxes are not cleared and refilled in the middle of the
					// move.
					lstExternalTools.SelectedIndexChanged -= lstExternalTools_SelectedIndexChanged;
					lstExternalTools.Items.Remove(tool);
					// After the Remove, the item that was below the tool now sits at idx. That is
					// the neighbour whose order is swapped in the stored list.
					ExternalTool tool2 = lstExternalTools.Items[idx] as ExternalTool;
					// Example: [A, B, C] with A at index 0. Removing A gives [B, C], so tool2 is
					// B. Inserting A at index 1 gives [B, A, C], and SwitchOrder swaps A and B in
					// the stored list to match.
					lstExternalTools.Items.Insert(idx + 1, tool);
					ExternalTools.SwitchOrder(tool, tool2);
					lstExternalTools.SelectedItem = tool;
					lstExternalTools.SelectedIndexChanged += lstExternalTools_SelectedIndexChanged;
					// The tool has moved down, so it can no longer be first. The up button is
					// enabled directly because the selection handler was detached.
					btnToolUp.Enabled = true;
				}
			}
		}

		private void btnToolUp_Click(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				int idx = lstExternalTools.Items.IndexOf(tool);
				// When the tool is already first, the click does nothing.
				if (idx != 0)
				{
					lstExternalTools.SelectedIndexChanged -= lstExternalTools_SelectedIndexChanged;
					lstExternalTools.Items.Remove(tool);
					// After the Remove, the item above the tool is still at idx - 1, and the tool
					// is inserted back in front of it.
					ExternalTool tool2 = lstExternalTools.Items[idx - 1] as ExternalTool;
					// Example: [A, B, C] with C at index 2. Removing C gives [A, B], so tool2 is B
					// at index 1. Inserting C at index 1 gives [A, C, B].
					lstExternalTools.Items.Insert(idx - 1, tool);
					ExternalTools.SwitchOrder(tool, tool2);
					lstExternalTools.SelectedItem = tool;
					lstExternalTools.SelectedIndexChanged += lstExternalTools_SelectedIndexChanged;
					// The tool has moved up, so it can no longer be last.
					btnToolDown.Enabled = true;
				}
			}
		}

		private void keyToolHotKey_HotkeyChanged(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool!= null)
			{
				// The key is stored on the tool immediately, so it is kept even if the user then
				// cancels, unless Reload restores it. Keys.None is stored as it is.
				tool.Shortcut = keyToolHotKey.Hotkey;
			}
		}

		private void chkGlobal_CheckedChanged(object sender, EventArgs e)
		{
			ExternalTool tool = lstExternalTools.SelectedItem as ExternalTool;
			if (tool != null)
			{
				// Without a selected tool, for example when the else branch of the selection
				// handler clears the box, the change is ignored.
				tool.GlobalHotkey = chkGlobal.Checked;
			}
		}
	}
}
