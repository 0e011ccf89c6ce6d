/*
 * Shows the units of the selected human players, grouped per player with their counts, and
 * optional icons from IconsManager. A detail view on the right shows whichever single unit is
 * selected. Rebuilds follow the PlayerInfomationPanel flow. CareAboutIcons returns true, so
 * toggling the icon setting also rebuilds the list. Each row's Tag holds its GameItem. The
 * selection handler reads that Tag to fill the detail view, and ClearLastStatus empties the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Lists each human player's units with their counts, one list group per player.
    /// </summary>
    internal class UnitsPanel : PlayerInfomationPanel
    {
        #region Controls
        private SplitContainer splitContainer1;
        private Vista_Api.ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GameItemInfoView gameItemInfoView1;
        private ContextMenuStrip menuContext;
        private ToolStripMenuItem mnuCopy;
        #endregion

        private IContainer components = null;

        #region ctors
        public UnitsPanel()
        {
            Logger.Instance.Trace("--UnitsPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-UnitsPanel");
        }
        #endregion

        /// <summary>
        /// Returning true makes NeedRefresh compare the ShowIcons setting with the one the list was
        /// last built with.
        /// </summary>
        protected override bool CareAboutIcons()
        {
            return true;
        }

        protected override void ClearLastStatus()
        {
            this.listView1.Groups.Clear();
            this.listView1.Items.Clear();
            // The copy menu is removed while the list is empty and restored by ShowPlayersInfo.
            this.listView1.ContextMenuStrip = null;
            // The detail view is emptied along with the rows, so it never describes a unit that is
            // no longer listed.
            this.gameItemInfoView1.SetData(null);
        }

        #region Override
        protected override void ShowPlayersInfo()
        {
            this.listView1.ContextMenuStrip = this.menuContext;
            this.listView1.BeginUpdate();
            if (this.listView1.SmallImageList != null)
            {
                // The previous icon list is disposed before it is replaced, since a new one is
                // fetched for each replay.
                this.listView1.SmallImageList.Dispose();
            }
            // With icons off the list has no image list, and the rows' ImageKey values then show
            // nothing.
            if (ClientSettings.ShowIcons)
                this.listView1.SmallImageList = GetImageList();
            else
                this.listView1.SmallImageList = null;
            foreach (Player p in this.SelectedPlayers)
            {
                // SelectedPlayers can be any list posted with the players event, so computers and
                // observers are filtered out again here.
                if (!p.IsObserver && !p.IsComputer)
                {
                    // Groups are keyed by player id and show the player name.
                    ListViewGroup group = new ListViewGroup(p.Id.ToString(), p.Name);
                    group.Tag = p;

                    this.listView1.Groups.Add(group);

                    foreach (GameItem unit in p.Units.Items)
                    {
                        ListViewItem item = new ListViewItem(unit.Name);
                        // The image key is the item id as text and has to match the keys of the
                        // list from IconsManager.
                        item.ImageKey = unit.Id.ToString();
                        // The second cell is the count that the player's Units collection holds
                        // for this unit.
                        item.SubItems.Add(p.Units[unit].ToString());
                        item.Group = group;
                        // Stored for listView1_SelectedIndexChanged, which passes the unit to the
                        // detail view.
                        item.Tag = unit;
                        this.listView1.Items.Add(item);
                    }
                }
            }
            // Sizes the name column after all rows are added, while updates are still suspended.
            this.listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.EndUpdate();
        }
        #endregion

        private ImageList GetImageList()
        {
            if (this.SelectedReplay != null)
            {
                // Fetches one image list per build of the list, matching the disposal of the
                // previous list in ShowPlayersInfo.
                return IconsManager.Instance.GetImageList(this.SelectedReplay, ItemType.Unit);
            }
            else
            {
                return null;
            }
        }

        #region Events

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1. Zero clears the detail view.
            if (this.listView1.SelectedItems.Count == 1)
            {
                // The as cast yields null for a tag that is not a GameItem. In that case the
                // detail view keeps whatever it showed before.
                GameItem unit = this.listView1.SelectedItems[0].Tag as GameItem;
                if (unit != null)
                {
                    this.gameItemInfoView1.SetData(unit);
                }
            }
            else
            {
                this.gameItemInfoView1.SetData(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns menuContext, so the menu is disposed here. The icon image list
                // is not added to components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new Vista_Api.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gameItemInfoView1 = new GameItemInfoView();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(250, 300);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "兵种";
            this.columnHeader1.Width = 159;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数量";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gameItemInfoView1
            // 
            this.gameItemInfoView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gameItemInfoView1.Location = new System.Drawing.Point(0, 0);
            this.gameItemInfoView1.Name = "gameItemInfoView1";
            this.gameItemInfoView1.Size = new System.Drawing.Size(346, 300);
            this.gameItemInfoView1.TabIndex = 0;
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
            // UnitsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UnitsPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (this.SelectedReplay != null)
            {
                // The copied text is built from the whole replay, not from the rows shown.
                ReplayHelper h = new ReplayHelper(this.SelectedReplay);
                // The text comes from ReplayHelper for the whole replay, so it can include players
                // that the list filtered out.
                Clipboard.SetText(h.GetUnitInfoString());
            }
        }

        #endregion
    }
}
