/*
 * Fills a tree with saved-replay categories once the control loads, and reports the chosen
 * category's ReplayConstraint to subscribers. The first node matches all replays. The other nodes
 * are group nodes holding category nodes: the user's own race against each race, each race by
 * itself, and each supported version, newest first. Selecting a node runs treeView1_AfterSelect,
 * which stores that node's constraint and raises SearchConditionChanged. Selecting the first node
 * in OnLoad means subscribers receive the all-replays constraint as soon as the control is shown.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Categories of the saved replays. Each category node holds the ReplayConstraint that
    /// selects its replays; choosing one raises SearchConditionChanged. Group nodes hold none.
    /// </summary>
    internal class SavedReplayTreeView : UserControl
    {
        private TreeView treeView1;
        /// <summary>
        /// Starts as an empty constraint, so CurrentConstraint matches all replays until a category
        /// is chosen.
        /// </summary>
        private ReplayConstraint currentConstraint = new ReplayConstraint();

        /// <summary>
        /// Races and RaceNames are parallel arrays; an index into one must name the same race in
        /// the other.
        /// </summary>
        private static readonly Race[] Races = new Race[] { Race.Human, Race.Orc, Race.NightElf, Race.Undead };
        private static readonly string[] RaceNames = new string[] { "人族", "兽人族", "暗夜精灵", "不死族" };

        public event EventHandler<SimpleEventArgs<ReplayConstraint>> SearchConditionChanged;

        public SavedReplayTreeView()
        {
            Logger.Instance.Trace("--SavedReplayTreeView");
            InitializeComponent();
            Logger.Instance.Trace("+-SavedReplayTreeView");
        }

        /// <summary>
        /// The constraint of the category last chosen; all replays before any is chosen.
        /// </summary>
        public ReplayConstraint CurrentConstraint
        {
            get { return currentConstraint; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (VSDesignerFix.IsInDesignMode(this)) return;
            LoadNodes();
            this.treeView1.ExpandAll();
            // This selection fires AfterSelect, which raises the first SearchConditionChanged. It
            // needs LoadNodes to have put the all-replays node at index 0.
            this.treeView1.SelectedNode = this.treeView1.Nodes[0];
        }

        private void LoadNodes()
        {
            this.treeView1.Nodes.Clear();
            // Always the first root node; OnLoad relies on it being at index 0.
            this.treeView1.Nodes.Add(CreateNode("全部录像", new ReplayConstraint()));

            // The user's own race (set in the options) against each race.
            Race myRace = ClientSettings.MyRace;
            TreeNode mine = new TreeNode("我的种族(" + GetRaceName(myRace) + ")");
            for (int i = 0; i < Races.Length; i++)
            {
                ReplayConstraint c = new ReplayConstraint();
                c.PlayerA.Race = myRace;
                c.PlayerB.Race = Races[i];
                mine.Nodes.Add(CreateNode("对" + RaceNames[i], c));
            }
            this.treeView1.Nodes.Add(mine);

            TreeNode byRace = new TreeNode("按种族");
            for (int i = 0; i < Races.Length; i++)
            {
                ReplayConstraint c = new ReplayConstraint();
                c.PlayerA.Race = Races[i];
                byRace.Nodes.Add(CreateNode(RaceNames[i], c));
            }
            this.treeView1.Nodes.Add(byRace);

            TreeNode byVersion = new TreeNode("按版本");
            int[] versions = GameVersion.GetSupportedVersions();
            // Sorting and then reversing gives descending order, so {24, 26, 25} becomes {26, 25,
            // 24} and is shown as "1.26", "1.25", "1.24".
            Array.Sort(versions);
            Array.Reverse(versions);
            foreach (int v in versions)
            {
                ReplayConstraint c = new ReplayConstraint();
                c.Version = v;
                byVersion.Nodes.Add(CreateNode("1." + v, c));
            }
            this.treeView1.Nodes.Add(byVersion);
        }

        private static string GetRaceName(Race race)
        {
            int i = Array.IndexOf(Races, race);
            // A race outside the four, such as one read from the settings, falls back to its enum
            // name rather than failing.
            return i < 0 ? race.ToString() : RaceNames[i];
        }

        private static TreeNode CreateNode(string text, ReplayConstraint constraint)
        {
            TreeNode node = new TreeNode(text);
            // The Tag is what makes a node a category: group nodes keep a null Tag.
            node.Tag = constraint;
            return node;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The constraint is the very object stored in the node's Tag, so a subscriber that
            // changes it also changes what that node selects next time.
            ReplayConstraint c = e.Node.Tag as ReplayConstraint;
            // Group nodes end here, leaving the previous constraint in place and raising no event.
            if (c == null) return;
            currentConstraint = c;
            if (SearchConditionChanged != null)
            {
                SearchConditionChanged(this, new SimpleEventArgs<ReplayConstraint>(c));
            }
        }

        /// <summary>
        /// AfterSelect is wired here. HideSelection is false so the chosen category stays
        /// highlighted when the tree loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(200, 300);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // SavedReplayTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "SavedReplayTreeView";
            this.Size = new System.Drawing.Size(200, 300);
            this.ResumeLayout(false);
        }
    }
}
