/*
 * Shows each selected player's heroes and their abilities as a tree, next to a details view for
 * the selected node, with a context menu that copies the replay's hero information to the
 * clipboard. ShowPlayersInfo rebuilds the tree from SelectedPlayers. When ShowIcons is on, it
 * first attaches a fresh image list from GetImageList, whose keys are hero, ability and race ids
 * as decimal strings. ClearLastStatus empties the tree and the details view and detaches the menu.
 * Selecting a node hands its Tag to the details view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay {
    /// <summary>
    ///     英雄面板
    /// </summary>
    internal class HeroesPanel : PlayerInfomationPanel {
        /// <summary>
        /// Player nodes are at the top level with hero nodes beneath them and ability nodes beneath
        /// those. Their Tags hold a Player, the hero's GameItem and the HeroAbilityItem.
        /// </summary>
        private TreeView            treeView1;
        private GameItemInfoView    gameItemInfoView1;
        private SplitContainer      splitContainer1;
        private ContextMenuStrip    menuContext;
        private ToolStripMenuItem   mnuCopy;
        /// <summary>
        /// Owns menuContext, which is built with this container, so Dispose releases the menu
        /// through it.
        /// </summary>
        private IContainer          components = null;

        public HeroesPanel() {
            Logger.Instance.Trace("--HeroesPanel");
            this.InitializeComponent();
            Logger.Instance.Trace("+-HeroesPanel");
        }


        /// <summary>
        /// Returns null when no replay is selected. Otherwise it returns the replay's hero image
        /// list from IconsManager, with a default image added for any race key that list lacks.
        /// </summary>
        private ImageList GetImageList() {
            if (SelectedReplay != null) {
                ImageList result = IconsManager.Instance.GetImageList(SelectedReplay, ItemType.Hero);

                // These five ids are the race icon keys used in ShowPlayersInfo and must stay in
                // step with its switch. Any of them the replay's list lacks gets a default image
                // under the id's decimal string, so every player node finds its key.
                int[] heroes = new int[] { 1214344551, 1331850337, 1164207469, 1432642913, 1315988077 };
                foreach (int iid in heroes) {
                    string key = iid.ToString();

                    if (!result.Images.ContainsKey(key)) {
                        // 添加默认图标
                        Image image = IconsManager.Instance.GetImage(MeleeMapItemData.Instance.Heroes[iid]);
                        result.Images.Add(key, image);
                    }
                }

                return result;
            }
            return null;
        }

        protected override void ClearLastStatus() {
            // The menu is detached while the tree is empty and attached again in ShowPlayersInfo.
            treeView1.ContextMenuStrip = null;
            treeView1.Nodes.Clear();
            gameItemInfoView1.SetData(null);
        }

        protected override void ShowPlayersInfo() {
            treeView1.ContextMenuStrip = menuContext;

            treeView1.BeginUpdate();

            // Set icons
            if (ClientSettings.ShowIcons) {
                if (treeView1.ImageList != null) {
                    // Each display builds a fresh list, so the one from the previous display is
                    // disposed before it is replaced. When ShowIcons is off, the old list stays
                    // attached.
                    treeView1.ImageList.Dispose();
                }

                // This is null when no replay is selected, which leaves the tree without icons.
                treeView1.ImageList = GetImageList();
            }

            foreach (Player player in SelectedPlayers) {
                // ImageIndex is set to -1 so that only the ImageKey chosen below picks the node's
                // icon.
                TreeNode playerNode = new TreeNode(player.Name) { Tag = player, ImageIndex = -1, SelectedImageIndex = -1 };
                // Set icon
                switch (player.Race) {
                    case Race.Human:
                        playerNode.ImageKey = 1214344551.ToString();
                        playerNode.SelectedImageKey = 1214344551.ToString();
                        break;
                    case Race.Orc:
                        playerNode.ImageKey = 1331850337.ToString();
                        playerNode.SelectedImageKey = 1331850337.ToString();
                        break;
                    case Race.NightElf:
                        playerNode.ImageKey = 1164207469.ToString();
                        playerNode.SelectedImageKey = 1164207469.ToString();
                        break;
                    case Race.Undead:
                        playerNode.ImageKey = 1432642913.ToString();
                        playerNode.SelectedImageKey = 1432642913.ToString();
                        break;
                    default:
                        playerNode.ImageKey = 1315988077.ToString();
                        playerNode.SelectedImageKey = 1315988077.ToString();
                        break;
                }

                // The level in the label is looked up in player.Heroes by the hero's id, not read
                // from the hero object.
                foreach (Hero hero in player.Heroes.Items) {
                    int     heroId = hero.Id;
                    string  heroName = hero.Item.Name;
                    // The label is name and level, e.g. a level 3 hero shows as "Name:3". Tag
                    // holds the GameItem that AfterSelect shows.
                    TreeNode heroNode = new TreeNode(string.Format("{0}:{1}", heroName, player.Heroes[heroId].Level)) { Tag = hero.Item, ImageKey = heroId.ToString(), SelectedImageKey = heroId.ToString() };
                    playerNode.Nodes.Add(heroNode);

                    foreach (HeroAbilityItem ability in hero.GetAbilityItems()) {
                        string abilityName = ability.Name;
                        // Ability nodes follow the same "Name:level" form, with the level taken
                        // from the hero through GetAbilityLevel. Their icon key is the ability id
                        // as a decimal string.
                        TreeNode abilityNode = new TreeNode(string.Format("{0}:{1}", abilityName, hero.GetAbilityLevel(ability))) { Tag = ability, ImageKey = ability.Id.ToString(), SelectedImageKey = ability.Id.ToString() };
                        heroNode.Nodes.Add(abilityNode);
                    }
                }
                treeView1.Nodes.Add(playerNode);

                // The color comes from the name of the player's color value, so that name must
                // match a known color name.
                playerNode.ForeColor = Color.FromName(player.Color.ToString());
            }

            // ExpandAll runs before EndUpdate so the tree redraws once.
            treeView1.ExpandAll();

            treeView1.EndUpdate();
        }

        protected override bool CareAboutIcons() {
            return true;
        }

        /// <summary>
        /// Fires for every node type, so it also fires for player nodes.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e) {
            GameItem item = e.Node.Tag as GameItem;

            // Nodes whose Tag is not a GameItem leave the details view unchanged.
            if (item != null) {
                gameItemInfoView1.SetData(item);
            }
        }

        /// <summary>
        /// Copies text built from the whole replay, not only from the selected node. It does
        /// nothing when no replay is selected.
        /// </summary>
        private void mnuCopy_Click(object sender, EventArgs e) {
            if (SelectedReplay != null) {
                ReplayHelper helper = new ReplayHelper(SelectedReplay);
                Clipboard.SetText(helper.GetHeroInfoString());
            }
        }

        /// <summary>
        /// Disposing the container also disposes the context menu it owns.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Splits the panel at 250 pixels, with the tree on the left and the details view on the
        /// right. The context menu is built here but is not attached to the tree; ShowPlayersInfo
        /// attaches it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.gameItemInfoView1 = new GameItemInfoView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(250, 300);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // gameItemInfoView1
            // 
            this.gameItemInfoView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gameItemInfoView1.Location = new System.Drawing.Point(0, 0);
            this.gameItemInfoView1.Name = "gameItemInfoView1";
            this.gameItemInfoView1.Size = new System.Drawing.Size(346, 300);
            this.gameItemInfoView1.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gameItemInfoView1);
            this.splitContainer1.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 2;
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
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "HeroesPanel";
            this.Size = new System.Drawing.Size(600, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
