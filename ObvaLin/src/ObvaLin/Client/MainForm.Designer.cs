namespace ObvaLin.Client
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.replaySelector1 = new ObvaLin.Client.Controls.ReplaySelector();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.replayDetailsView1 = new ObvaLin.Client.RepInfoDisplay.ReplayDetailsView();
            this.basicInfoPanel1 = new ObvaLin.Client.RepInfoDisplay.BasicInfoPanel();
            this.statusPanel1 = new ObvaLin.Client.Controls.StatusPanel();
            this.newsControl1 = new ObvaLin.Client.Controls.NewsControl();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuShowMainWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuKeyboardFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreventWinKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHoldAltKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMouseWheelTunningReplaySpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuChangeVersions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersions121 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersions120 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLaunchGame = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolBar1 = new ObvaLin.Client.MyToolBar();
            this.mnuVersions122 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.trayIconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.replaySelector1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1019, 641);
            this.splitContainer1.SplitterDistance = 223;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 8;
            // 
            // replaySelector1
            // 
            this.replaySelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replaySelector1.Location = new System.Drawing.Point(0, 0);
            this.replaySelector1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.replaySelector1.Name = "replaySelector1";
            this.replaySelector1.Size = new System.Drawing.Size(1019, 223);
            this.replaySelector1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.replayDetailsView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.basicInfoPanel1);
            this.splitContainer2.Panel2.Controls.Add(this.statusPanel1);
            this.splitContainer2.Panel2.Controls.Add(this.newsControl1);
            this.splitContainer2.Size = new System.Drawing.Size(1019, 413);
            this.splitContainer2.SplitterDistance = 709;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // replayDetailsView1
            // 
            this.replayDetailsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replayDetailsView1.Location = new System.Drawing.Point(0, 0);
            this.replayDetailsView1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.replayDetailsView1.Name = "replayDetailsView1";
            this.replayDetailsView1.Size = new System.Drawing.Size(709, 413);
            this.replayDetailsView1.TabIndex = 0;
            // 
            // basicInfoPanel1
            // 
            this.basicInfoPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.basicInfoPanel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.basicInfoPanel1.Name = "basicInfoPanel1";
            this.basicInfoPanel1.Size = new System.Drawing.Size(305, 199);
            this.basicInfoPanel1.TabIndex = 1;
            // 
            // statusPanel1
            // 
            this.statusPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel1.Location = new System.Drawing.Point(0, 199);
            this.statusPanel1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.statusPanel1.Name = "statusPanel1";
            this.statusPanel1.Size = new System.Drawing.Size(305, 142);
            this.statusPanel1.TabIndex = 0;
            // 
            // newsControl1
            // 
            this.newsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newsControl1.Location = new System.Drawing.Point(0, 341);
            this.newsControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.newsControl1.Name = "newsControl1";
            this.newsControl1.Size = new System.Drawing.Size(305, 72);
            this.newsControl1.TabIndex = 2;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.trayIconMenu;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ObvaLin";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // trayIconMenu
            // 
            this.trayIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowMainWindow,
            this.toolStripMenuItem1,
            this.mnuKeyboardFilter,
            this.mnuPreventWinKey,
            this.mnuHoldAltKey,
            this.mnuMouseWheelTunningReplaySpeed,
            this.toolStripMenuItem2,
            this.mnuChangeVersions,
            this.mnuLaunchGame,
            this.toolStripMenuItem3,
            this.mnuSettings,
            this.mnuExit});
            this.trayIconMenu.Name = "trayIconMenu";
            this.trayIconMenu.Size = new System.Drawing.Size(405, 260);
            // 
            // mnuShowMainWindow
            // 
            this.mnuShowMainWindow.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.mnuShowMainWindow.Image = global::ObvaLin.Client.Properties.Resources.obvalin32;
            this.mnuShowMainWindow.Name = "mnuShowMainWindow";
            this.mnuShowMainWindow.Size = new System.Drawing.Size(404, 24);
            this.mnuShowMainWindow.Text = "显示主窗口(&R)";
            this.mnuShowMainWindow.Click += new System.EventHandler(this.mnuShowMainWindow_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(401, 6);
            // 
            // mnuKeyboardFilter
            // 
            this.mnuKeyboardFilter.Name = "mnuKeyboardFilter";
            this.mnuKeyboardFilter.Size = new System.Drawing.Size(404, 24);
            this.mnuKeyboardFilter.Text = "启用按键过滤(&K)";
            this.mnuKeyboardFilter.Click += new System.EventHandler(this.mnuKeyboardFilter_Click);
            // 
            // mnuPreventWinKey
            // 
            this.mnuPreventWinKey.Name = "mnuPreventWinKey";
            this.mnuPreventWinKey.ShortcutKeyDisplayString = "Ctrl + Shift + Enter (全局)";
            this.mnuPreventWinKey.Size = new System.Drawing.Size(404, 24);
            this.mnuPreventWinKey.Text = "禁用Win键";
            this.mnuPreventWinKey.Click += new System.EventHandler(this.mnuPreventWinKey_Click);
            // 
            // mnuHoldAltKey
            // 
            this.mnuHoldAltKey.Name = "mnuHoldAltKey";
            this.mnuHoldAltKey.ShortcutKeyDisplayString = "Ctrl + Shift + Backspace (全局)";
            this.mnuHoldAltKey.Size = new System.Drawing.Size(404, 24);
            this.mnuHoldAltKey.Text = "Alt键持续显血";
            this.mnuHoldAltKey.Click += new System.EventHandler(this.mnuHoldAltKey_Click);
            // 
            // mnuMouseWheelTunningReplaySpeed
            // 
            this.mnuMouseWheelTunningReplaySpeed.Name = "mnuMouseWheelTunningReplaySpeed";
            this.mnuMouseWheelTunningReplaySpeed.ShortcutKeyDisplayString = "Ctrl + Shift + F12 (全局)";
            this.mnuMouseWheelTunningReplaySpeed.Size = new System.Drawing.Size(404, 24);
            this.mnuMouseWheelTunningReplaySpeed.Text = "鼠标滚轮调整录像速度";
            this.mnuMouseWheelTunningReplaySpeed.Click += new System.EventHandler(this.mnuMouseWheelTunningReplaySpeed_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(401, 6);
            // 
            // mnuChangeVersions
            // 
            this.mnuChangeVersions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersions122,
            this.mnuVersions121,
            this.mnuVersions120});
            this.mnuChangeVersions.Name = "mnuChangeVersions";
            this.mnuChangeVersions.Size = new System.Drawing.Size(404, 24);
            this.mnuChangeVersions.Text = "切换魔兽版本(&G)";
            // 
            // mnuVersions121
            // 
            this.mnuVersions121.Name = "mnuVersions121";
            this.mnuVersions121.Size = new System.Drawing.Size(152, 24);
            this.mnuVersions121.Text = "1.2&1";
            this.mnuVersions121.Click += new System.EventHandler(this.ChangeVersion);
            // 
            // mnuVersions120
            // 
            this.mnuVersions120.Name = "mnuVersions120";
            this.mnuVersions120.Size = new System.Drawing.Size(152, 24);
            this.mnuVersions120.Text = "1.2&0";
            this.mnuVersions120.Click += new System.EventHandler(this.ChangeVersion);
            // 
            // mnuLaunchGame
            // 
            this.mnuLaunchGame.Image = global::ObvaLin.Client.Properties.Resources.warcraft;
            this.mnuLaunchGame.Name = "mnuLaunchGame";
            this.mnuLaunchGame.Size = new System.Drawing.Size(404, 24);
            this.mnuLaunchGame.Text = "启动魔兽(&W)";
            this.mnuLaunchGame.Click += new System.EventHandler(this.mnuLaunchGame_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(401, 6);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Image = global::ObvaLin.Client.Properties.Resources.options;
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(404, 24);
            this.mnuSettings.Text = "设置(&S)";
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(404, 24);
            this.mnuExit.Text = "退出(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // myToolBar1
            // 
            this.myToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myToolBar1.Location = new System.Drawing.Point(0, 0);
            this.myToolBar1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.myToolBar1.Name = "myToolBar1";
            this.myToolBar1.Size = new System.Drawing.Size(1019, 50);
            this.myToolBar1.TabIndex = 0;
            // 
            // mnuVersions122
            // 
            this.mnuVersions122.Name = "mnuVersions122";
            this.mnuVersions122.Size = new System.Drawing.Size(152, 24);
            this.mnuVersions122.Text = "1.2&2";
            this.mnuVersions122.Click += new System.EventHandler(this.ChangeVersion);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 691);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.myToolBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MainForm";
            this.Text = "ObvaLin 1.5";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.trayIconMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyToolBar myToolBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ObvaLin.Client.Controls.ReplaySelector replaySelector1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ObvaLin.Client.RepInfoDisplay.ReplayDetailsView replayDetailsView1;
        private ObvaLin.Client.RepInfoDisplay.BasicInfoPanel basicInfoPanel1;
        private ObvaLin.Client.Controls.StatusPanel statusPanel1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip trayIconMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuShowMainWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuKeyboardFilter;
        private System.Windows.Forms.ToolStripMenuItem mnuPreventWinKey;
        private System.Windows.Forms.ToolStripMenuItem mnuHoldAltKey;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuChangeVersions;
        private System.Windows.Forms.ToolStripMenuItem mnuVersions121;
        private System.Windows.Forms.ToolStripMenuItem mnuLaunchGame;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuVersions120;
        private ObvaLin.Client.Controls.NewsControl newsControl1;
        private System.Windows.Forms.ToolStripMenuItem mnuMouseWheelTunningReplaySpeed;
        private System.Windows.Forms.ToolStripMenuItem mnuVersions122;
    }
}
