namespace ObvaLin.Client
{
	partial class MyToolBar
	{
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnOpenReplay = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnMassSave = new System.Windows.Forms.ToolStripButton();
			this.btnAutoRename = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuRenameSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.btnRenameLastReplay = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnKeyboardFilter = new System.Windows.Forms.ToolStripButton();
			this.btnDisableWin = new System.Windows.Forms.ToolStripButton();
			this.btnHoldAlt = new System.Windows.Forms.ToolStripButton();
			this.btnMouseWheelTuningReplaySpeed = new System.Windows.Forms.ToolStripButton();
			this.btnWatchNextReplay = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnWatch = new System.Windows.Forms.ToolStripButton();
			this.btnNote = new System.Windows.Forms.ToolStripButton();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnChangeVersion = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuVersions121 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions120 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions119 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions118 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions117 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions116 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions115 = new System.Windows.Forms.ToolStripMenuItem();
			this.btnLaunchWar3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmbSearch = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAddMaps = new System.Windows.Forms.ToolStripButton();
			this.btnSettings = new System.Windows.Forms.ToolStripButton();
			this.btnHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuFaq = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersions122 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpenReplay,
            this.toolStripSeparator1,
            this.btnMassSave,
            this.btnAutoRename,
            this.btnRenameLastReplay,
            this.toolStripSeparator2,
            this.btnKeyboardFilter,
            this.btnDisableWin,
            this.btnHoldAlt,
            this.btnMouseWheelTuningReplaySpeed,
            this.btnWatchNextReplay,
            this.toolStripSeparator3,
            this.btnWatch,
            this.btnNote,
            this.btnSave,
            this.toolStripSeparator6,
            this.btnChangeVersion,
            this.btnLaunchWar3,
            this.toolStripSeparator4,
            this.cmbSearch,
            this.btnSearch,
            this.toolStripSeparator5,
            this.btnAddMaps,
            this.btnSettings,
            this.btnHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1205, 50);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnOpenReplay
			// 
			this.btnOpenReplay.AutoSize = false;
			this.btnOpenReplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOpenReplay.Image = global::ObvaLin.Client.Properties.Resources.open;
			this.btnOpenReplay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnOpenReplay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOpenReplay.Name = "btnOpenReplay";
			this.btnOpenReplay.Size = new System.Drawing.Size(36, 36);
			this.btnOpenReplay.Text = "打开录像";
			this.btnOpenReplay.ToolTipText = "打开录像文件 Ctrl + O";
			this.btnOpenReplay.Click += new System.EventHandler(this.btnOpenReplay_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(20, 40);
			// 
			// btnMassSave
			// 
			this.btnMassSave.AutoSize = false;
			this.btnMassSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnMassSave.Image = global::ObvaLin.Client.Properties.Resources.masssave;
			this.btnMassSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnMassSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMassSave.Name = "btnMassSave";
			this.btnMassSave.Size = new System.Drawing.Size(36, 36);
			this.btnMassSave.Text = "批量收藏";
			this.btnMassSave.ToolTipText = "批量收藏录像文件";
			this.btnMassSave.Click += new System.EventHandler(this.btnMassSave_Click);
			// 
			// btnAutoRename
			// 
			this.btnAutoRename.AutoSize = false;
			this.btnAutoRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAutoRename.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRenameSettings});
			this.btnAutoRename.Image = global::ObvaLin.Client.Properties.Resources.massrename;
			this.btnAutoRename.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAutoRename.Name = "btnAutoRename";
			this.btnAutoRename.Size = new System.Drawing.Size(48, 36);
			this.btnAutoRename.Text = "批量改名";
			this.btnAutoRename.ToolTipText = "批量修改录像文件名称";
			this.btnAutoRename.ButtonClick += new System.EventHandler(this.btnAutoRename_ButtonClick);
			// 
			// mnuRenameSettings
			// 
			this.mnuRenameSettings.Name = "mnuRenameSettings";
			this.mnuRenameSettings.Size = new System.Drawing.Size(168, 24);
			this.mnuRenameSettings.Text = "批量改名设置";
			this.mnuRenameSettings.Click += new System.EventHandler(this.mnuRenameSettings_Click);
			// 
			// btnRenameLastReplay
			// 
			this.btnRenameLastReplay.AutoSize = false;
			this.btnRenameLastReplay.CheckOnClick = true;
			this.btnRenameLastReplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRenameLastReplay.Image = global::ObvaLin.Client.Properties.Resources.renamelastreplay;
			this.btnRenameLastReplay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRenameLastReplay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRenameLastReplay.Name = "btnRenameLastReplay";
			this.btnRenameLastReplay.Size = new System.Drawing.Size(36, 36);
			this.btnRenameLastReplay.Text = "重命名LastReplay";
			this.btnRenameLastReplay.ToolTipText = "监视LastReplay,并自动重命名";
			this.btnRenameLastReplay.Click += new System.EventHandler(this.btnRenameLastReplay_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AutoSize = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(20, 40);
			// 
			// btnKeyboardFilter
			// 
			this.btnKeyboardFilter.AutoSize = false;
			this.btnKeyboardFilter.CheckOnClick = true;
			this.btnKeyboardFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnKeyboardFilter.Image = global::ObvaLin.Client.Properties.Resources.keyboardfilter;
			this.btnKeyboardFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnKeyboardFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnKeyboardFilter.Name = "btnKeyboardFilter";
			this.btnKeyboardFilter.Size = new System.Drawing.Size(36, 36);
			this.btnKeyboardFilter.Text = "按键过滤";
			this.btnKeyboardFilter.ToolTipText = "启用或停止按键过滤";
			this.btnKeyboardFilter.Click += new System.EventHandler(this.btnKeyboardFilter_Click);
			// 
			// btnDisableWin
			// 
			this.btnDisableWin.AutoSize = false;
			this.btnDisableWin.CheckOnClick = true;
			this.btnDisableWin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDisableWin.Image = global::ObvaLin.Client.Properties.Resources.disablewinkey;
			this.btnDisableWin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnDisableWin.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDisableWin.Name = "btnDisableWin";
			this.btnDisableWin.Size = new System.Drawing.Size(36, 36);
			this.btnDisableWin.Text = "禁用Win键";
			this.btnDisableWin.ToolTipText = "屏蔽Win键. 启用后,能避免在魔兽中按到Win键跳到桌面 Ctrl + Shift + Enter (全局快捷键，在魔兽中也能起作用)";
			this.btnDisableWin.Click += new System.EventHandler(this.btnDisableWin_Click);
			// 
			// btnHoldAlt
			// 
			this.btnHoldAlt.AutoSize = false;
			this.btnHoldAlt.CheckOnClick = true;
			this.btnHoldAlt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnHoldAlt.Image = global::ObvaLin.Client.Properties.Resources.holdaltkey;
			this.btnHoldAlt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnHoldAlt.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHoldAlt.Name = "btnHoldAlt";
			this.btnHoldAlt.Size = new System.Drawing.Size(36, 36);
			this.btnHoldAlt.Text = "Alt键持续显血";
			this.btnHoldAlt.ToolTipText = "Alt键持续显血. 启用后,按一下Alt键就一直显示血量,再按一下取消. Ctrl + Shift + Backspace (全局快捷键，在魔兽中也能起作用)";
			this.btnHoldAlt.Click += new System.EventHandler(this.btnHoldAlt_Click);
			// 
			// btnMouseWheelTuningReplaySpeed
			// 
			this.btnMouseWheelTuningReplaySpeed.AutoSize = false;
			this.btnMouseWheelTuningReplaySpeed.CheckOnClick = true;
			this.btnMouseWheelTuningReplaySpeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnMouseWheelTuningReplaySpeed.Image = global::ObvaLin.Client.Properties.Resources.mouseWheelTuningReplaySpeed;
			this.btnMouseWheelTuningReplaySpeed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnMouseWheelTuningReplaySpeed.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMouseWheelTuningReplaySpeed.Name = "btnMouseWheelTuningReplaySpeed";
			this.btnMouseWheelTuningReplaySpeed.Size = new System.Drawing.Size(36, 36);
			this.btnMouseWheelTuningReplaySpeed.Text = "滚轮调速";
			this.btnMouseWheelTuningReplaySpeed.ToolTipText = "观看录像时使用鼠标滚轮调整播放速度 Ctrl + Shift + F12  (全局快捷键 在魔兽里也能直接起作用)";
			this.btnMouseWheelTuningReplaySpeed.Click += new System.EventHandler(this.btnMouseWheelTuningReplaySpeed_Click);
			// 
			// btnWatchNextReplay
			// 
			this.btnWatchNextReplay.AutoSize = false;
			this.btnWatchNextReplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnWatchNextReplay.Image = global::ObvaLin.Client.Properties.Resources.next;
			this.btnWatchNextReplay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnWatchNextReplay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnWatchNextReplay.Name = "btnWatchNextReplay";
			this.btnWatchNextReplay.Size = new System.Drawing.Size(36, 36);
			this.btnWatchNextReplay.Text = "观看下个选中录像";
			this.btnWatchNextReplay.ToolTipText = "观看下一个选中的录像. 用于批量观看录像 Ctrl + Shift + Delete (全局快捷键，在魔兽中也能起作用)";
			this.btnWatchNextReplay.Click += new System.EventHandler(this.btnWatchNextReplay_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AutoSize = false;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(20, 40);
			// 
			// btnWatch
			// 
			this.btnWatch.AutoSize = false;
			this.btnWatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnWatch.Image = global::ObvaLin.Client.Properties.Resources.play;
			this.btnWatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnWatch.Name = "btnWatch";
			this.btnWatch.Size = new System.Drawing.Size(36, 36);
			this.btnWatch.Text = "观看";
			this.btnWatch.ToolTipText = "观看选中的录像 F5";
			this.btnWatch.Click += new System.EventHandler(this.btnWatch_Click);
			// 
			// btnNote
			// 
			this.btnNote.AutoSize = false;
			this.btnNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNote.Image = global::ObvaLin.Client.Properties.Resources.note;
			this.btnNote.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNote.Name = "btnNote";
			this.btnNote.Size = new System.Drawing.Size(36, 37);
			this.btnNote.Text = "注释";
			this.btnNote.ToolTipText = "给录像添加注释";
			this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
			// 
			// btnSave
			// 
			this.btnSave.AutoSize = false;
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSave.Image = global::ObvaLin.Client.Properties.Resources.favorate;
			this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(36, 36);
			this.btnSave.Text = "收藏";
			this.btnSave.ToolTipText = "收藏选中的录像 F4";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.AutoSize = false;
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(20, 40);
			// 
			// btnChangeVersion
			// 
			this.btnChangeVersion.AutoSize = false;
			this.btnChangeVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnChangeVersion.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersions122,
            this.mnuVersions121,
            this.mnuVersions120,
            this.mnuVersions119,
            this.mnuVersions118,
            this.mnuVersions117,
            this.mnuVersions116,
            this.mnuVersions115});
			this.btnChangeVersion.Image = global::ObvaLin.Client.Properties.Resources.changeversion;
			this.btnChangeVersion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnChangeVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnChangeVersion.Name = "btnChangeVersion";
			this.btnChangeVersion.Size = new System.Drawing.Size(48, 36);
			this.btnChangeVersion.Text = "版本切换";
			this.btnChangeVersion.ToolTipText = "切换魔兽版本";
			this.btnChangeVersion.DropDownOpening += new System.EventHandler(this.btnChangeVersion_DropDownOpening);
			// 
			// mnuVersions121
			// 
			this.mnuVersions121.Name = "mnuVersions121";
			this.mnuVersions121.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions121.Text = "1.21";
			this.mnuVersions121.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions120
			// 
			this.mnuVersions120.Name = "mnuVersions120";
			this.mnuVersions120.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions120.Text = "1.20";
			this.mnuVersions120.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions119
			// 
			this.mnuVersions119.Name = "mnuVersions119";
			this.mnuVersions119.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions119.Text = "1.19";
			this.mnuVersions119.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions118
			// 
			this.mnuVersions118.Name = "mnuVersions118";
			this.mnuVersions118.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions118.Text = "1.18";
			this.mnuVersions118.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions117
			// 
			this.mnuVersions117.Name = "mnuVersions117";
			this.mnuVersions117.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions117.Text = "1.17";
			this.mnuVersions117.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions116
			// 
			this.mnuVersions116.Name = "mnuVersions116";
			this.mnuVersions116.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions116.Text = "1.16";
			this.mnuVersions116.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// mnuVersions115
			// 
			this.mnuVersions115.Name = "mnuVersions115";
			this.mnuVersions115.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions115.Text = "1.15";
			this.mnuVersions115.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// btnLaunchWar3
			// 
			this.btnLaunchWar3.AutoSize = false;
			this.btnLaunchWar3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLaunchWar3.Image = global::ObvaLin.Client.Properties.Resources.warcraft;
			this.btnLaunchWar3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnLaunchWar3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLaunchWar3.Name = "btnLaunchWar3";
			this.btnLaunchWar3.Size = new System.Drawing.Size(36, 36);
			this.btnLaunchWar3.Text = "启动游戏";
			this.btnLaunchWar3.ToolTipText = "启动魔兽争霸 F9";
			this.btnLaunchWar3.Click += new System.EventHandler(this.btnLaunchWar3_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.AutoSize = false;
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(20, 40);
			// 
			// cmbSearch
			// 
			this.cmbSearch.AutoSize = false;
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.Size = new System.Drawing.Size(121, 28);
			this.cmbSearch.ToolTipText = "输入玩家名，从网络搜索他的录像";
			this.cmbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSearch_KeyDown);
			// 
			// btnSearch
			// 
			this.btnSearch.AutoSize = false;
			this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSearch.Image = global::ObvaLin.Client.Properties.Resources.search32;
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(36, 36);
			this.btnSearch.Text = "搜索";
			this.btnSearch.ToolTipText = "从网络搜索玩家的录像";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.AutoSize = false;
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(20, 40);
			// 
			// btnAddMaps
			// 
			this.btnAddMaps.AutoSize = false;
			this.btnAddMaps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAddMaps.Image = global::ObvaLin.Client.Properties.Resources.addmap;
			this.btnAddMaps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddMaps.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddMaps.Name = "btnAddMaps";
			this.btnAddMaps.Size = new System.Drawing.Size(36, 36);
			this.btnAddMaps.Text = "添加地图";
			this.btnAddMaps.ToolTipText = "添加可用的地图文件到软件";
			this.btnAddMaps.Click += new System.EventHandler(this.btnMapManage_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.AutoSize = false;
			this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSettings.Image = global::ObvaLin.Client.Properties.Resources.options;
			this.btnSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(36, 36);
			this.btnSettings.Text = "设置";
			this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.AutoSize = false;
			this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFaq,
            this.mnuCheckUpdate,
            this.mnuHistory,
            this.mnuAbout});
			this.btnHelp.Image = global::ObvaLin.Client.Properties.Resources.help;
			this.btnHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(48, 36);
			this.btnHelp.Text = "帮助";
			// 
			// mnuFaq
			// 
			this.mnuFaq.Name = "mnuFaq";
			this.mnuFaq.Size = new System.Drawing.Size(153, 24);
			this.mnuFaq.Text = "常见问题";
			this.mnuFaq.Click += new System.EventHandler(this.mnuFaq_Click);
			// 
			// mnuCheckUpdate
			// 
			this.mnuCheckUpdate.Name = "mnuCheckUpdate";
			this.mnuCheckUpdate.Size = new System.Drawing.Size(153, 24);
			this.mnuCheckUpdate.Text = "检查新版本";
			this.mnuCheckUpdate.Click += new System.EventHandler(this.mnuCheckUpdate_Click);
			// 
			// mnuHistory
			// 
			this.mnuHistory.Name = "mnuHistory";
			this.mnuHistory.Size = new System.Drawing.Size(153, 24);
			this.mnuHistory.Text = "版本历史";
			this.mnuHistory.Click += new System.EventHandler(this.mnuHistory_Click);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(153, 24);
			this.mnuAbout.Text = "关于";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// mnuVersions122
			// 
			this.mnuVersions122.Name = "mnuVersions122";
			this.mnuVersions122.Size = new System.Drawing.Size(152, 24);
			this.mnuVersions122.Text = "1.22";
			this.mnuVersions122.Click += new System.EventHandler(this.mnuVersions_Click);
			// 
			// MyToolBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "MyToolBar";
			this.Size = new System.Drawing.Size(1205, 50);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnOpenReplay;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripDropDownButton btnChangeVersion;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions121;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions120;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions119;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions118;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions117;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions116;
		private System.Windows.Forms.ToolStripMenuItem mnuVersions115;
		private System.Windows.Forms.ToolStripSplitButton btnAutoRename;
		private System.Windows.Forms.ToolStripMenuItem mnuRenameSettings;
		private System.Windows.Forms.ToolStripButton btnRenameLastReplay;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnKeyboardFilter;
		private System.Windows.Forms.ToolStripButton btnDisableWin;
		private System.Windows.Forms.ToolStripButton btnHoldAlt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnLaunchWar3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnAddMaps;
		private System.Windows.Forms.ToolStripButton btnMassSave;
		private System.Windows.Forms.ToolStripButton btnSettings;
		private System.Windows.Forms.ToolStripDropDownButton btnHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuFaq;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdate;
		private System.Windows.Forms.ToolStripMenuItem mnuHistory;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripButton btnWatchNextReplay;
        private System.Windows.Forms.ToolStripButton btnWatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnNote;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripComboBox cmbSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnMouseWheelTuningReplaySpeed;
        private System.Windows.Forms.ToolStripMenuItem mnuVersions122;
    }
}
