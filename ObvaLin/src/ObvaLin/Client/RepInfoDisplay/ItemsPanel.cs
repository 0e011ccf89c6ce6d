/*
 * Lists the items held by each selected player, grouped by player, in the left half of a split
 * container. The right half holds a GameItemInfoView for the selected row. ClearLastStatus empties
 * the list and the detail view, and ShowPlayersInfo refills the list from SelectedPlayers using
 * the replay's icon list. Each row's Tag carries its item, which the selection handler passes to
 * the view. The context menu copies the replay's item summary to the clipboard.
 */
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entity = ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Client.RepInfoDisplay
{
    internal class ItemsPanel : PlayerInfomationPanel
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Vista_Api.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private GameItemInfoView gameItemInfoView1;
        private System.Windows.Forms.ContextMenuStrip menuContext;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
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
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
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
            this.columnHeader1.Text = "物品";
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
            // ItemsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ItemsPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public ItemsPanel() : base()
        {
            Logger.Instance.Trace("--ItemsPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-ItemsPanel");
        }

        protected override void ClearLastStatus()
        {
            // Clear listView1
            listView1.Groups.Clear();
            listView1.Items.Clear();
            // The copy menu is detached while the list is empty and attached again in
            // ShowPlayersInfo.
            listView1.ContextMenuStrip = null;

            gameItemInfoView1.SetData(null);
        }

        protected override void ShowPlayersInfo()
        {
            listView1.ContextMenuStrip = menuContext;
            listView1.BeginUpdate();

            if (listView1.SmallImageList != null)
            {
                // The panel owns each image list it assigns, so the previous one is disposed
                // before it is replaced.
                listView1.SmallImageList.Dispose();
            }
            // GetImageList returns null when there is no replay, which leaves the rows without
            // icons.
            if (DAL.ClientSettings.ShowIcons)
                listView1.SmallImageList = GetImageList();
            else
                listView1.SmallImageList = null;

            foreach (Player player in SelectedPlayers)
            {
                // Group
                string heroNames = player.HeroNames;
                string header;
                // For example, player "A" with heroes "B" gets the header "A(B)"; with no hero
                // names, the header is just "A".
                if (!String.IsNullOrEmpty(heroNames))
                    header = String.Format("{0}({1})", player.Name, heroNames);
                else
                    header = player.Name;
                // The group key is the player Id as text, and the Tag keeps the Player.
                var group = new ListViewGroup(player.Id.ToString(), header);
                group.Tag = player;
                listView1.Groups.Add(group);

                foreach (ItemItem item in player.Items.Items)
                {
                    // Items
                    ListViewItem listItem = new ListViewItem();
                    listItem.Text = item.Name;
                    // The icon is looked up by the item Id string in SmallImageList; a key that is
                    // not found shows no icon.
                    listItem.ImageKey = item.Id.ToString();
                    listItem.Group = group;
                    // The quantity column comes from the player's Items indexer for this item.
                    listItem.SubItems.Add(player.Items[item].ToString());
                    // The Tag is read back as a GameItem when the row is selected.
                    listItem.Tag = item;
                    listView1.Items.Add(listItem);
                }
            }


            // Only the name column is sized to its content, after all rows have been added.
            listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.EndUpdate();
        }

        protected override bool CareAboutIcons()
        {
            return true;
        }

        private ImageList GetImageList()
        {
            if (SelectedReplay != null)
            {
                return IconsManager.Instance.GetImageList(SelectedReplay, ItemType.Item);
            }
            return null;
        }

        void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1. It is 0 during the deselect step of a
            // selection change, which briefly clears the view. A Tag that is not a GameItem also
            // gives null.
            if (listView1.SelectedItems.Count == 1)
            {
                GameItem item = listView1.SelectedItems[0].Tag as GameItem;
                gameItemInfoView1.SetData(item);
            }
            else
            {
                gameItemInfoView1.SetData(null);
            }
            
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copies the whole replay's item information, not just the selected row, and does
            // nothing without a replay.
            if (SelectedReplay != null)
            {
                var helper = new ObvaLin.Components.Parsers.ReplayHelper(SelectedReplay);
                Clipboard.SetText(helper.GetItemInfoString());
            }
        }
    }
}
