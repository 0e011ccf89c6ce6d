namespace ObvaLin.Client.RepInfoDisplay
{
    using System;
    using System.Windows.Forms;

    using ObvaLin.Client.Properties;

    /// <summary>
    /// 录像信息显示面板.
    /// </summary>
    public class ReplayDetailsView : UserControl
    {
        #region Fields
        /// <summary>
        /// 玩家信息列表.
        /// </summary>
        private PlayersPanel playersPanel1;

        private TabControl tabControl1;
        private TabPage pgOverview;
        private OverviewPanel overviewPanel1;
        private TabPage pgChats;
        private ChatsPanel chatsPanel1;
        private TabPage pgHeroes;
        private HeroesPanel heroesPanel1;
        private TabPage pgItems;
        private ItemsPanel itemsPanel1;
        private TabPage pgUnits;
        private UnitsPanel unitsPanel1;
        private TabPage pgBuildings;
        private BuildingsPanel buildingsPanel1;
        private TabPage pgResearches;
        private ResearchesPanel researchesPanel1;
        private TabPage pgBuildOrders;
        private BuildOrdersPanel buildOrdersPanel1;
        private TabPage pgApm;
        private ApmCurvesPanel apmCurvesPanel1;
        private TabPage pgActionTypes;
        private ActionTypesPanel actionTypesPanel1;
        private SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components = null;


        #endregion

        #region Constructors

        public ReplayDetailsView()
        {
            Logger.Instance.Trace("--ReplayDetailsView");
            SplashScreen.SetStatus("正在加载 录像详细信息面板...");
            this.InitializeComponent();
            Logger.Instance.Trace("+-ReplayDetailsView");
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LoadIcons();
        }

        private void LoadIcons()
        {
            var il = new ImageList();
            this.tabControl1.ImageList = il;

            il.Images.Add(Resources.bar);
            this.pgActionTypes.ImageIndex = 0;

            il.Images.Add(Resources.chart);
            this.pgApm.ImageIndex = 1;

            il.Images.Add(Resources.building);
            this.pgBuildings.ImageIndex = 2;

            il.Images.Add(Resources.chat);
            this.pgChats.ImageIndex = 3;

            il.Images.Add(Resources.replay);
            this.pgOverview.ImageIndex = 4;

            il.Images.Add(Resources.hero);
            this.pgHeroes.ImageIndex = 5;

            il.Images.Add(Resources.item);
            this.pgItems.ImageIndex = 6;

            il.Images.Add(Resources.orders);
            this.pgBuildOrders.ImageIndex = 7;

            il.Images.Add(Resources.research);
            this.pgResearches.ImageIndex = 8;

            il.Images.Add(Resources.unit);
            this.pgUnits.ImageIndex = 9;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //Methods

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pgOverview = new System.Windows.Forms.TabPage();
            this.overviewPanel1 = new OverviewPanel();
            this.pgChats = new System.Windows.Forms.TabPage();
            this.chatsPanel1 = new ChatsPanel();
            this.pgHeroes = new System.Windows.Forms.TabPage();
            this.heroesPanel1 = new HeroesPanel();
            this.pgItems = new System.Windows.Forms.TabPage();
            this.itemsPanel1 = new ItemsPanel();
            this.pgUnits = new System.Windows.Forms.TabPage();
            this.unitsPanel1 = new UnitsPanel();
            this.pgBuildings = new System.Windows.Forms.TabPage();
            this.buildingsPanel1 = new BuildingsPanel();
            this.pgResearches = new System.Windows.Forms.TabPage();
            this.researchesPanel1 = new ResearchesPanel();
            this.pgBuildOrders = new System.Windows.Forms.TabPage();
            this.buildOrdersPanel1 = new BuildOrdersPanel();
            this.pgApm = new System.Windows.Forms.TabPage();
            this.apmCurvesPanel1 = new ApmCurvesPanel();
            this.pgActionTypes = new System.Windows.Forms.TabPage();
            this.actionTypesPanel1 = new ActionTypesPanel();
            this.playersPanel1 = new PlayersPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1.SuspendLayout();
            this.pgOverview.SuspendLayout();
            this.pgChats.SuspendLayout();
            this.pgHeroes.SuspendLayout();
            this.pgItems.SuspendLayout();
            this.pgUnits.SuspendLayout();
            this.pgBuildings.SuspendLayout();
            this.pgResearches.SuspendLayout();
            this.pgBuildOrders.SuspendLayout();
            this.pgApm.SuspendLayout();
            this.pgActionTypes.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pgOverview);
            this.tabControl1.Controls.Add(this.pgChats);
            this.tabControl1.Controls.Add(this.pgHeroes);
            this.tabControl1.Controls.Add(this.pgItems);
            this.tabControl1.Controls.Add(this.pgUnits);
            this.tabControl1.Controls.Add(this.pgBuildings);
            this.tabControl1.Controls.Add(this.pgResearches);
            this.tabControl1.Controls.Add(this.pgBuildOrders);
            this.tabControl1.Controls.Add(this.pgApm);
            this.tabControl1.Controls.Add(this.pgActionTypes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(587, 319);
            this.tabControl1.TabIndex = 1;
            // 
            // pgOverview
            // 
            this.pgOverview.Controls.Add(this.overviewPanel1);
            this.pgOverview.Location = new System.Drawing.Point(4, 21);
            this.pgOverview.Name = "pgOverview";
            this.pgOverview.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgOverview.Size = new System.Drawing.Size(579, 311);
            this.pgOverview.TabIndex = 0;
            this.pgOverview.Text = "总体信息";
            this.pgOverview.UseVisualStyleBackColor = true;
            // 
            // overviewPanel1
            // 
            this.overviewPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overviewPanel1.Location = new System.Drawing.Point(3, 3);
            this.overviewPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.overviewPanel1.Name = "overviewPanel1";
            this.overviewPanel1.Size = new System.Drawing.Size(573, 305);
            this.overviewPanel1.TabIndex = 0;
            // 
            // pgChats
            // 
            this.pgChats.Controls.Add(this.chatsPanel1);
            this.pgChats.Location = new System.Drawing.Point(4, 21);
            this.pgChats.Name = "pgChats";
            this.pgChats.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgChats.Size = new System.Drawing.Size(579, 294);
            this.pgChats.TabIndex = 1;
            this.pgChats.Text = "聊天";
            this.pgChats.UseVisualStyleBackColor = true;
            // 
            // chatsPanel1
            // 
            this.chatsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatsPanel1.Location = new System.Drawing.Point(3, 3);
            this.chatsPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chatsPanel1.Name = "chatsPanel1";
            this.chatsPanel1.Size = new System.Drawing.Size(573, 288);
            this.chatsPanel1.TabIndex = 0;
            // 
            // pgHeroes
            // 
            this.pgHeroes.Controls.Add(this.heroesPanel1);
            this.pgHeroes.Location = new System.Drawing.Point(4, 21);
            this.pgHeroes.Name = "pgHeroes";
            this.pgHeroes.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgHeroes.Size = new System.Drawing.Size(579, 311);
            this.pgHeroes.TabIndex = 2;
            this.pgHeroes.Text = "英雄";
            this.pgHeroes.UseVisualStyleBackColor = true;
            // 
            // heroesPanel1
            // 
            this.heroesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heroesPanel1.Location = new System.Drawing.Point(3, 3);
            this.heroesPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.heroesPanel1.Name = "heroesPanel1";
            this.heroesPanel1.Size = new System.Drawing.Size(573, 305);
            this.heroesPanel1.TabIndex = 0;
            // 
            // pgItems
            // 
            this.pgItems.Controls.Add(this.itemsPanel1);
            this.pgItems.Location = new System.Drawing.Point(4, 21);
            this.pgItems.Name = "pgItems";
            this.pgItems.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgItems.Size = new System.Drawing.Size(579, 311);
            this.pgItems.TabIndex = 3;
            this.pgItems.Text = "物品";
            this.pgItems.UseVisualStyleBackColor = true;
            // 
            // itemsPanel1
            // 
            this.itemsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsPanel1.Location = new System.Drawing.Point(3, 3);
            this.itemsPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.itemsPanel1.Name = "itemsPanel1";
            this.itemsPanel1.Size = new System.Drawing.Size(573, 305);
            this.itemsPanel1.TabIndex = 0;
            // 
            // pgUnits
            // 
            this.pgUnits.Controls.Add(this.unitsPanel1);
            this.pgUnits.Location = new System.Drawing.Point(4, 21);
            this.pgUnits.Name = "pgUnits";
            this.pgUnits.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgUnits.Size = new System.Drawing.Size(579, 311);
            this.pgUnits.TabIndex = 4;
            this.pgUnits.Text = "兵种";
            this.pgUnits.UseVisualStyleBackColor = true;
            // 
            // unitsPanel1
            // 
            this.unitsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitsPanel1.Location = new System.Drawing.Point(3, 3);
            this.unitsPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsPanel1.Name = "unitsPanel1";
            this.unitsPanel1.Size = new System.Drawing.Size(573, 305);
            this.unitsPanel1.TabIndex = 0;
            // 
            // pgBuildings
            // 
            this.pgBuildings.Controls.Add(this.buildingsPanel1);
            this.pgBuildings.Location = new System.Drawing.Point(4, 21);
            this.pgBuildings.Name = "pgBuildings";
            this.pgBuildings.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgBuildings.Size = new System.Drawing.Size(579, 311);
            this.pgBuildings.TabIndex = 5;
            this.pgBuildings.Text = "建筑";
            this.pgBuildings.UseVisualStyleBackColor = true;
            // 
            // buildingsPanel1
            // 
            this.buildingsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildingsPanel1.Location = new System.Drawing.Point(3, 3);
            this.buildingsPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buildingsPanel1.Name = "buildingsPanel1";
            this.buildingsPanel1.Size = new System.Drawing.Size(573, 305);
            this.buildingsPanel1.TabIndex = 0;
            // 
            // pgResearches
            // 
            this.pgResearches.Controls.Add(this.researchesPanel1);
            this.pgResearches.Location = new System.Drawing.Point(4, 21);
            this.pgResearches.Name = "pgResearches";
            this.pgResearches.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgResearches.Size = new System.Drawing.Size(579, 311);
            this.pgResearches.TabIndex = 6;
            this.pgResearches.Text = "科技";
            this.pgResearches.UseVisualStyleBackColor = true;
            // 
            // researchesPanel1
            // 
            this.researchesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.researchesPanel1.Location = new System.Drawing.Point(3, 3);
            this.researchesPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.researchesPanel1.Name = "researchesPanel1";
            this.researchesPanel1.Size = new System.Drawing.Size(573, 305);
            this.researchesPanel1.TabIndex = 0;
            // 
            // pgBuildOrders
            // 
            this.pgBuildOrders.Controls.Add(this.buildOrdersPanel1);
            this.pgBuildOrders.Location = new System.Drawing.Point(4, 21);
            this.pgBuildOrders.Name = "pgBuildOrders";
            this.pgBuildOrders.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgBuildOrders.Size = new System.Drawing.Size(579, 311);
            this.pgBuildOrders.TabIndex = 7;
            this.pgBuildOrders.Text = "顺序";
            this.pgBuildOrders.UseVisualStyleBackColor = true;
            // 
            // buildOrdersPanel1
            // 
            this.buildOrdersPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildOrdersPanel1.Location = new System.Drawing.Point(3, 3);
            this.buildOrdersPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buildOrdersPanel1.Name = "buildOrdersPanel1";
            this.buildOrdersPanel1.Size = new System.Drawing.Size(573, 305);
            this.buildOrdersPanel1.TabIndex = 0;
            // 
            // pgApm
            // 
            this.pgApm.Controls.Add(this.apmCurvesPanel1);
            this.pgApm.Location = new System.Drawing.Point(4, 21);
            this.pgApm.Name = "pgApm";
            this.pgApm.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgApm.Size = new System.Drawing.Size(579, 311);
            this.pgApm.TabIndex = 8;
            this.pgApm.Text = "APM曲线";
            this.pgApm.UseVisualStyleBackColor = true;
            // 
            // apmCurvesPanel1
            // 
            this.apmCurvesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.apmCurvesPanel1.Location = new System.Drawing.Point(3, 3);
            this.apmCurvesPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.apmCurvesPanel1.Name = "apmCurvesPanel1";
            this.apmCurvesPanel1.Size = new System.Drawing.Size(573, 305);
            this.apmCurvesPanel1.TabIndex = 0;
            // 
            // pgActionTypes
            // 
            this.pgActionTypes.Controls.Add(this.actionTypesPanel1);
            this.pgActionTypes.Location = new System.Drawing.Point(4, 21);
            this.pgActionTypes.Name = "pgActionTypes";
            this.pgActionTypes.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pgActionTypes.Size = new System.Drawing.Size(579, 311);
            this.pgActionTypes.TabIndex = 9;
            this.pgActionTypes.Text = "操作";
            this.pgActionTypes.UseVisualStyleBackColor = true;
            // 
            // actionTypesPanel1
            // 
            this.actionTypesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionTypesPanel1.Location = new System.Drawing.Point(3, 3);
            this.actionTypesPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.actionTypesPanel1.Name = "actionTypesPanel1";
            this.actionTypesPanel1.Size = new System.Drawing.Size(573, 305);
            this.actionTypesPanel1.TabIndex = 0;
            // 
            // playersPanel1
            // 
            this.playersPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playersPanel1.Location = new System.Drawing.Point(0, 0);
            this.playersPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.playersPanel1.Name = "playersPanel1";
            this.playersPanel1.Size = new System.Drawing.Size(587, 113);
            this.playersPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.playersPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(587, 436);
            this.splitContainer1.SplitterDistance = 319;
            this.splitContainer1.TabIndex = 2;
            // 
            // ReplayDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ReplayDetailsView";
            this.Size = new System.Drawing.Size(587, 436);
            this.tabControl1.ResumeLayout(false);
            this.pgOverview.ResumeLayout(false);
            this.pgChats.ResumeLayout(false);
            this.pgHeroes.ResumeLayout(false);
            this.pgItems.ResumeLayout(false);
            this.pgUnits.ResumeLayout(false);
            this.pgBuildings.ResumeLayout(false);
            this.pgResearches.ResumeLayout(false);
            this.pgBuildOrders.ResumeLayout(false);
            this.pgApm.ResumeLayout(false);
            this.pgActionTypes.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
