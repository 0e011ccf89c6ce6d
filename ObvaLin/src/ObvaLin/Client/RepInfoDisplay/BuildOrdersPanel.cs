/*
 * Shows each selected player's build orders as one list group per player, filtered by six category
 * check boxes whose combined ItemType flags are kept in ClientSettings.BuildOrderItemTypes. OnLoad
 * sets the boxes from the saved flags. Each box change runs FilterChanged, which saves the new
 * flags and calls RefreshInfomation. NeedRefresh, ClearLastStatus and ShowPlayersInfo override the
 * base panel's hooks: ShowPlayersInfo rebuilds the rows and records the filter it used, so
 * NeedRefresh can spot a later change. Selecting a single row shows its game item in the detail
 * view, and the context menu copies a text version of the build orders.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// 玩家建造顺序
    /// </summary>
    internal class BuildOrdersPanel : PlayerInfomationPanel
    {

        //菜单 - 复制文本
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Each box stands for one ItemType flag: chkSkill for HeroAbility, and every other box for
        /// the flag of the same name.
        /// </summary>
        private System.Windows.Forms.CheckBox chkItem;
        private System.Windows.Forms.CheckBox chkResearch;
        private System.Windows.Forms.CheckBox chkUnit;
        private System.Windows.Forms.CheckBox chkBuilding;
        private System.Windows.Forms.CheckBox chkSkill;
        private Vista_Api.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.CheckBox chkHero;
        private GameItemInfoView gameItemInfoView1;
        private Panel panel1;
        private ContextMenuStrip menuContext;
        private ToolStripMenuItem mnuCopy;
        /// <summary>
        /// Filter the list was last built with; NeedRefresh compares it to the saved setting to
        /// detect a change made elsewhere.
        /// </summary>
        private ItemType displayingFilter;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new Vista_Api.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.gameItemInfoView1 = new global::ObvaLin.Client.RepInfoDisplay.GameItemInfoView();
            this.chkItem = new System.Windows.Forms.CheckBox();
            this.chkResearch = new System.Windows.Forms.CheckBox();
            this.chkUnit = new System.Windows.Forms.CheckBox();
            this.chkBuilding = new System.Windows.Forms.CheckBox();
            this.chkSkill = new System.Windows.Forms.CheckBox();
            this.chkHero = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gameItemInfoView1);
            this.splitContainer1.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.Location = new System.Drawing.Point(0, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(249, 267);
            this.listView1.TabIndex = 8;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 142;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "时间";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 83;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "类型";
            this.columnHeader3.Width = 75;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "说明";
            this.columnHeader4.Width = 107;
            // 
            // gameItemInfoView1
            // 
            this.gameItemInfoView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameItemInfoView1.Location = new System.Drawing.Point(0, 32);
            this.gameItemInfoView1.Margin = new System.Windows.Forms.Padding(4);
            this.gameItemInfoView1.Name = "gameItemInfoView1";
            this.gameItemInfoView1.Size = new System.Drawing.Size(346, 268);
            this.gameItemInfoView1.TabIndex = 0;
            // 
            // chkItem
            // 
            this.chkItem.AutoSize = true;
            this.chkItem.Location = new System.Drawing.Point(116, 3);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(48, 16);
            this.chkItem.TabIndex = 12;
            this.chkItem.Text = "物品";
            this.chkItem.UseVisualStyleBackColor = true;
            this.chkItem.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // chkResearch
            // 
            this.chkResearch.AutoSize = true;
            this.chkResearch.Location = new System.Drawing.Point(284, 3);
            this.chkResearch.Name = "chkResearch";
            this.chkResearch.Size = new System.Drawing.Size(48, 16);
            this.chkResearch.TabIndex = 13;
            this.chkResearch.Text = "研究";
            this.chkResearch.UseVisualStyleBackColor = true;
            this.chkResearch.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // chkUnit
            // 
            this.chkUnit.AutoSize = true;
            this.chkUnit.Location = new System.Drawing.Point(228, 3);
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.Size = new System.Drawing.Size(48, 16);
            this.chkUnit.TabIndex = 14;
            this.chkUnit.Text = "单位";
            this.chkUnit.UseVisualStyleBackColor = true;
            this.chkUnit.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // chkBuilding
            // 
            this.chkBuilding.AutoSize = true;
            this.chkBuilding.Location = new System.Drawing.Point(172, 3);
            this.chkBuilding.Name = "chkBuilding";
            this.chkBuilding.Size = new System.Drawing.Size(48, 16);
            this.chkBuilding.TabIndex = 9;
            this.chkBuilding.Text = "建筑";
            this.chkBuilding.UseVisualStyleBackColor = true;
            this.chkBuilding.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // chkSkill
            // 
            this.chkSkill.AutoSize = true;
            this.chkSkill.Location = new System.Drawing.Point(60, 3);
            this.chkSkill.Name = "chkSkill";
            this.chkSkill.Size = new System.Drawing.Size(48, 16);
            this.chkSkill.TabIndex = 10;
            this.chkSkill.Text = "技能";
            this.chkSkill.UseVisualStyleBackColor = true;
            this.chkSkill.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // chkHero
            // 
            this.chkHero.AutoSize = true;
            this.chkHero.Location = new System.Drawing.Point(4, 3);
            this.chkHero.Name = "chkHero";
            this.chkHero.Size = new System.Drawing.Size(48, 16);
            this.chkHero.TabIndex = 11;
            this.chkHero.Text = "英雄";
            this.chkHero.UseVisualStyleBackColor = true;
            this.chkHero.CheckedChanged += new System.EventHandler(this.FilterChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkHero);
            this.panel1.Controls.Add(this.chkSkill);
            this.panel1.Controls.Add(this.chkBuilding);
            this.panel1.Controls.Add(this.chkUnit);
            this.panel1.Controls.Add(this.chkResearch);
            this.panel1.Controls.Add(this.chkItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 26);
            this.panel1.TabIndex = 1;
            // 
            // menuContext
            // 
            this.menuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopy});
            this.menuContext.Name = "menuContext";
            this.menuContext.Size = new System.Drawing.Size(153, 48);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Image = global::ObvaLin.Client.Properties.Resources.copy;
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(152, 22);
            this.mnuCopy.Text = "复制信息(&C)";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // BuildOrdersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "BuildOrdersPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The designer creates this container in InitializeComponent and hands it the context
        /// menu, so Dispose releases the menu through it.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        public BuildOrdersPanel()
        {
            Logger.Instance.Trace("--BuildOrdersPanel");
            // Must run before OnLoad, which sets Checked on the boxes created here.
            this.InitializeComponent();
            Logger.Instance.Trace("+-BuildOrdersPanel");
        }

        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+BuildOrdersPanel");
            base.OnLoad(e);
            // Setting Checked raises FilterChanged, so each box turned on here rewrites the
            // setting and triggers a refresh; the rewrite keeps the same bits because the boxes
            // mirror the saved flags.
            ItemType settings = ClientSettings.BuildOrderItemTypes;
            // The flags are read once into a local because each FilterChanged call overwrites the
            // setting partway. For example, with Hero|Unit saved, checking chkHero first saves
            // Hero alone; only the local copy still holds Unit, so chkUnit is checked next and the
            // final save restores Hero|Unit. If the saved value is zero, no box changes and no
            // refresh starts here.
            if ((settings & ItemType.Building) == ItemType.Building) this.chkBuilding.Checked = true;
            if ((settings & ItemType.Hero) == ItemType.Hero) this.chkHero.Checked = true;
            if ((settings & ItemType.HeroAbility) == ItemType.HeroAbility) this.chkSkill.Checked = true;
            if ((settings & ItemType.Item) == ItemType.Item) this.chkItem.Checked = true;
            if ((settings & ItemType.Research) == ItemType.Research) this.chkResearch.Checked = true;
            if ((settings & ItemType.Unit) == ItemType.Unit) this.chkUnit.Checked = true;
            Logger.Instance.Trace("++BuildOrdersPanel");
        }

        /// <summary>
        /// Rebuild when the base says so or when the saved filter differs from the one last
        /// displayed.
        /// </summary>
        protected override bool NeedRefresh()
        {
            // displayingFilter starts at zero, so a saved filter of zero does not by itself force
            // the first rebuild.
            return base.NeedRefresh() || (ClientSettings.BuildOrderItemTypes != displayingFilter);
        }

        protected override void ClearLastStatus()
        {
            // ShowPlayersInfo only adds groups and rows, so without this clearing each rebuild
            // would stack duplicates on the earlier ones.
            this.listView1.Groups.Clear();
            this.listView1.Items.Clear();
        }

        /// <summary>
        /// Rebuilds the list from scratch for every selected player, one group per player, keeping
        /// only entries whose category box is checked.
        /// </summary>
        protected override void ShowPlayersInfo()
        {
            // Painting stays off until EndUpdate after the column resizing, so rows are added
            // without a redraw for each one.
            this.listView1.BeginUpdate();
            // The menu is not attached in InitializeComponent, so the copy command appears only
            // once the list has been filled at least once.
            this.listView1.ContextMenuStrip = this.menuContext;
            // The previous image list is disposed before being replaced so each refresh does not
            // leak one.
            if (this.listView1.SmallImageList != null)
            {
                this.listView1.SmallImageList.Dispose();
            }
            // With icons off the list gets no image list, and the ImageKey set on each row then
            // shows nothing.
            if (ClientSettings.ShowIcons) this.listView1.SmallImageList = GetImageList();
            else this.listView1.SmallImageList = null;
            // A player with no build orders still gets a group, which stays empty. Groups follow
            // the order of SelectedPlayers.
            foreach (Player player in this.SelectedPlayers)
            {
                // Each player gets a new group object, so two players with the same name still get
                // separate groups.
                ListViewGroup grp = new ListViewGroup(player.Name);
                this.listView1.Groups.Add(grp);
                foreach (OrderDetails od in player.BuildOrders)
                {
                    // Tag holds the game item so a selection can show its details without a
                    // lookup.
                    ListViewItem lvi = new ListViewItem(od.Item.Name);
                    // The row is filled before the type check, so rows whose box is unchecked are
                    // built and then discarded.
                    lvi.Group = grp;
                    lvi.SubItems.Add(ReplayHelper.TimeSpan2String(od.GetTime()));
                    // This key has to match a key in the image list from GetImageList for the row
                    // to show an icon.
                    lvi.ImageKey = od.Item.Id.ToString();
                    lvi.Tag = od.Item;
                    // Types not listed here are never added, whatever the filter.
                    switch (od.Item.Type)
                    {
                        case ItemType.Building:
                            if (this.chkBuilding.Checked)
                            {
                                lvi.SubItems.Add("建筑");
                                // Buildings get two labels, chosen by IsCancel alone.
                                lvi.SubItems.Add(od.IsCancel ? "取消建造" : "开始建造");
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                        case ItemType.Hero:
                            if (this.chkHero.Checked)
                            {
                                lvi.SubItems.Add("英雄");
                                string str;
                                // Hero rows tell revive apart from training, and cancel from
                                // start, giving four labels.
                                if (od.IsCancel)
                                    if (od.IsRevive) str = "取消复活"; else str = "取消训练";
                                else
                                    if (od.IsRevive) str = "开始复活"; else str = "开始训练";
                                lvi.SubItems.Add(str);
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                        case ItemType.HeroAbility:
                            if (this.chkSkill.Checked)
                            {
                                lvi.SubItems.Add("技能");
                                // Ability rows always get the same description; IsCancel and
                                // IsRevive are not read.
                                lvi.SubItems.Add("修炼技能");
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                        case ItemType.Item:
                            if (this.chkItem.Checked)
                            {
                                lvi.SubItems.Add("物品");
                                lvi.SubItems.Add("购买物品");
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                        case ItemType.Research:
                            if (this.chkResearch.Checked)
                            {
                                lvi.SubItems.Add("研究");
                                // Research rows read no flags either, so a cancelled research is
                                // labelled the same as a started one.
                                lvi.SubItems.Add("开始研究");
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                        case ItemType.Unit:
                            if (this.chkUnit.Checked)
                            {
                                lvi.SubItems.Add("单位");
                                // Units get a cancel or start label like buildings, with no revive
                                // case as there is for heroes.
                                lvi.SubItems.Add(od.IsCancel ? "取消训练" : "开始训练");
                                this.listView1.Items.Add(lvi);
                            }
                            break;
                    }
                }
            }
            // Column 2 fits its header rather than its content; the other columns fit their
            // content.
            this.listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.listView1.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.EndUpdate();
            // Recorded only after a full rebuild so NeedRefresh sees the filter actually on
            // screen.
            displayingFilter = ClientSettings.BuildOrderItemTypes;
        }

        /// <summary>
        /// Shared handler for all six category boxes: builds the flag set from the boxes, saves it,
        /// then redraws. With none checked the setting becomes zero and the list is empty.
        /// </summary>
        protected void FilterChanged(object sender, EventArgs e)
        {
            // The flag set is rebuilt from all six boxes each time instead of toggling one bit, so
            // the box that raised the event does not matter. For example, Hero and Unit checked
            // gives Hero|Unit.
            ItemType types = 0;
            if (this.chkHero.Checked) types |= ItemType.Hero;
            if (this.chkBuilding.Checked) types |= ItemType.Building;
            if (this.chkSkill.Checked) types |= ItemType.HeroAbility;
            if (this.chkItem.Checked) types |= ItemType.Item;
            if (this.chkResearch.Checked) types |= ItemType.Research;
            if (this.chkUnit.Checked) types |= ItemType.Unit;
            // The new flags are saved before the refresh so NeedRefresh sees that they differ from
            // displayingFilter.
            ClientSettings.BuildOrderItemTypes = types;
            this.RefreshInfomation();
        }

        /// <summary>
        /// Returns null when no replay is selected, which leaves the list without icons.
        /// </summary>
        private ImageList GetImageList()
        {
            if (this.SelectedReplay != null)
            {
                // The saved filter is passed with the replay, so the icon set covers the same
                // categories the rows are filtered by.
                return IconsManager.Instance.GetImageList(this.SelectedReplay, ClientSettings.BuildOrderItemTypes);
            }
            return null;
        }

        protected override bool CareAboutIcons()
        {
            return true;
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Details show only for a single selection; none or several clear the view.
            if (this.listView1.SelectedItems.Count == 1)
            {
                // If the tag is not a GameItem, the detail view keeps showing its previous
                // content, since SetData is not called.
                GameItem item = this.listView1.SelectedItems[0].Tag as GameItem;
                if (item != null)
                {
                    this.gameItemInfoView1.SetData(item);
                }
            }
            else
            {
                this.gameItemInfoView1.SetData(null);
            }
        }

        /// <summary>
        /// Copies using the saved filter, the same one the list uses, and does nothing without a
        /// replay.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (this.SelectedReplay != null)
            {
                // The text comes from the whole replay and the saved filter, not from the rows on
                // screen, so selecting rows in the list does not change what is copied.
                ReplayHelper h = new ReplayHelper(this.SelectedReplay);
                Clipboard.SetText(h.GetBuildOrderString(ClientSettings.BuildOrderItemTypes));
            }
        }
    }
}
