/*
 * Lists each selected player's researches in a grouped list view with a level column, and fills
 * the details view on the right from the selected row. ClearLastStatus empties the groups, rows,
 * copy menu and details, and ShowPlayersInfo rebuilds them. When icons are enabled, the rows take
 * their images from an IconsManager list keyed by item Id. The copy menu puts ReplayHelper's
 * research text for the whole selected replay on the clipboard, not just the selected row.
 */
#region

using System;
using System.Windows.Forms;
using ObvaLin.Client.Properties;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;
using ObvaLin.Client.DAL;
using System.ComponentModel;

#endregion

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Lists each selected player's researches, grouped by player, and shows the selected
    /// research's details in the right-hand pane.
    /// </summary>
    internal class ResearchesPanel : PlayerInfomationPanel
    {
        private SplitContainer splitContainer1;
        private Vista_Api.ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GameItemInfoView gameItemInfoView1;
        private ContextMenuStrip menuContext;
        /// <summary>
        /// Owns only the context menu, which Dispose releases through it.
        /// </summary>
        private IContainer components = null;
        private ToolStripMenuItem mnuCopy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list takes the left 250 pixels and the details view fills the rest. MultiSelect is
        /// off, so at most one row is selected. The context menu is created but not attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new Vista_Api.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gameItemInfoView1 = new ObvaLin.Client.RepInfoDisplay.GameItemInfoView();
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
            this.columnHeader1.Text = "研究项目";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "等级";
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
            // ResearchesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ResearchesPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ResearchesPanel()
        {
            Logger.Instance.Trace("--ResearchesPanel");

            InitializeComponent();

            Logger.Instance.Trace("+-ResearchesPanel");
        }

        /// <summary>
        /// SmallImageList is left in place here. ShowPlayersInfo disposes it before replacing it.
        /// </summary>
        protected override void ClearLastStatus()
        {
            listView1.Groups.Clear();
            listView1.Items.Clear();
            // The copy menu is removed while the list is empty. ShowPlayersInfo attaches it again.
            listView1.ContextMenuStrip = null;
            gameItemInfoView1.SetData(null);
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold off repainting while all groups and rows are added. For
        /// example, if two players both reached research A, at levels 1 and 2, each player's group
        /// gets its own row for A with its own level, and both rows share one image key.
        /// </summary>
        protected override void ShowPlayersInfo()
        {
            listView1.ContextMenuStrip = menuContext;
            listView1.BeginUpdate();

            // Each call builds a new image list, so the previous one is disposed before it is
            // replaced.
            if (listView1.SmallImageList != null)
            {
                listView1.SmallImageList.Dispose();
            }
            // With icons turned off, the list is set to null, so ImageKey on the rows finds no
            // image.
            if (ClientSettings.ShowIcons)
                listView1.SmallImageList = GetImageList();
            else
                listView1.SmallImageList = null;

            foreach (var player in SelectedPlayers)
            {
                // The group key is the player Id as a string and the header is the player name.
                // Tag keeps the player object.
                var group = new ListViewGroup(player.Id.ToString(), player.Name);
                group.Tag = player;
                listView1.Groups.Add(group);
                foreach (ResearchItem item in player.Researches.Items)
                {
                    var lvi = new ListViewItem();
                    // The name is built from the level this player reached in the research.
                    lvi.Text = item.GetName(player.Researches[item]);
                    // The key matches the one IconsManager uses (item Id as a string). Research
                    // without a loaded icon shows no image.
                    lvi.ImageKey = item.Id.ToString();
                    // Level column, right-aligned by its header settings.
                    lvi.SubItems.Add(player.Researches[item].ToString());
                    lvi.Group = group;
                    // The selection handler reads this Tag to fill the details view.
                    lvi.Tag = item;
                    listView1.Items.Add(lvi);
                }
            }
            // Sized after all rows are added so the widest name fits.
            listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.EndUpdate();
        }

        /// <summary>
        /// Returns null when no replay is selected, which leaves the list with no images.
        /// IconsManager opens the game archives for each call.
        /// </summary>
        private ImageList GetImageList()
        {
            if (SelectedReplay != null)
                return IconsManager.Instance.GetImageList(SelectedReplay, ItemType.Research);
            return null;
        }

        /// <summary>
        /// Returns true because this panel's rows show research icons.
        /// </summary>
        protected override bool CareAboutIcons()
        {
            return true;
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1. Deselecting clears the details pane.
            if (listView1.SelectedItems.Count == 1)
            {
                // A row whose Tag is not a GameItem leaves the details view unchanged.
                var item = listView1.SelectedItems[0].Tag as GameItem;
                if (item != null)
                {
                    gameItemInfoView1.SetData(item);
                }
            }
            else
            {
                gameItemInfoView1.SetData(null);
            }
        }

        /// <summary>
        /// Copies text for the whole selected replay, not only the selected row. Nothing happens
        /// while no replay is selected.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (SelectedReplay != null)
            {
                ReplayHelper helper = new ReplayHelper(SelectedReplay);
                Clipboard.SetText(helper.GetResearchInfoString());
            }
        }
    }
}
