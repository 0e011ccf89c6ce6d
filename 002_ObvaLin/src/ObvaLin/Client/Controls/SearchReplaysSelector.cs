using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// The "录像搜索" tab: a form that builds a ReplayConstraint and lists the saved replays that
    /// match it. An empty field leaves that part of the search open.
    /// </summary>
    internal class SearchReplaysSelector : UserControl
    {
        private static readonly Race[] Races = new Race[] { Race.None, Race.Human, Race.Orc, Race.NightElf, Race.Undead };

        private Panel pnlConditions;
        private Label lblMap;
        private TextBox txtMap;
        private Label lblEvent;
        private TextBox txtEvent;
        private Label lblVersion;
        private ComboBox cmbVersion;
        private Label lblPlayerA;
        private TextBox txtPlayerA;
        private ComboBox cmbRaceA;
        private Label lblPlayerB;
        private TextBox txtPlayerB;
        private ComboBox cmbRaceB;
        private Label lblTags;
        private TextBox txtTags;
        private Button btnSearch;
        private ReplayInfoListView replayInfoListView1;
        private System.ComponentModel.IContainer components = null;

        private int searchCounter = 0;
        private ReplayConstraint lastConstraint;

        public SearchReplaysSelector()
        {
            Logger.Instance.Trace("--SearchReplaysSelector");
            InitializeComponent();
            cmbVersion.Items.Add("全部");
            int[] versions = GameVersion.GetSupportedVersions();
            Array.Sort(versions);
            Array.Reverse(versions);
            foreach (int v in versions) cmbVersion.Items.Add(v);
            cmbVersion.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                if (e.ListItem is int) e.Value = "1." + e.ListItem;
            };
            cmbVersion.SelectedIndex = 0;
            foreach (ComboBox cmb in new ComboBox[] { cmbRaceA, cmbRaceB })
            {
                cmb.Items.AddRange(new object[] { "任意种族", "人族", "兽人族", "暗夜精灵", "不死族" });
                cmb.SelectedIndex = 0;
            }
            this.replayInfoListView1.RefreshRequested += new EventHandler(this.replayInfoListView1_RefreshRequested);
            this.replayInfoListView1.SelectionChanged += new EventHandler<SimpleEventArgs<List<ReplayInfo>>>(this.replayInfoListView1_SelectionChanged);
            PostOffice.ReplayDeleted += new SimpleEventHandler<ReplayInfo>(this.PostOffice_ReplayDeleted);
            Logger.Instance.Trace("+-SearchReplaysSelector");
        }

        /// <summary>
        /// Builds the constraint from the fields. Tags are separated by commas or spaces.
        /// </summary>
        internal ReplayConstraint GetConstraint()
        {
            ReplayConstraint c = new ReplayConstraint();
            c.Map = GetText(txtMap);
            c.Events = GetText(txtEvent);
            if (cmbVersion.SelectedItem is int) c.Version = (int)cmbVersion.SelectedItem;
            c.PlayerA.Name = GetText(txtPlayerA);
            c.PlayerA.Race = Races[cmbRaceA.SelectedIndex];
            c.PlayerB.Name = GetText(txtPlayerB);
            c.PlayerB.Race = Races[cmbRaceB.SelectedIndex];
            c.Tags.AddRange(txtTags.Text.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            c.Normalize();
            return c;
        }

        private static string GetText(TextBox box)
        {
            string s = box.Text.Trim();
            return s.Length == 0 ? null : s;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search(GetConstraint());
        }

        private void replayInfoListView1_RefreshRequested(object sender, EventArgs e)
        {
            if (lastConstraint != null) Search(lastConstraint);
        }

        private void PostOffice_ReplayDeleted(object sender, SimpleEventArgs<ReplayInfo> e)
        {
            // A saved replay deleted anywhere leaves the results too.
            if (e.Value.Source is DbReplaySource)
                replayInfoListView1.RemoveData(delegate(ReplayInfo info) { return info.Hash == e.Value.Hash; });
        }

        private void replayInfoListView1_SelectionChanged(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            PostOffice.NotifySelectedReplayInfosChanged(e.Value);
        }

        /// <summary>
        /// Runs the search on the thread pool; a newer search stops an older one.
        /// </summary>
        private void Search(ReplayConstraint constraint)
        {
            lastConstraint = constraint;
            int jobId = Interlocked.Increment(ref searchCounter);
            replayInfoListView1.ClearData();
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    foreach (ReplayInfo info in ReplaysDataProvider.Instance.GetReplayInfos(constraint))
                    {
                        if (jobId != searchCounter) return;
                        replayInfoListView1.AppendData(info);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) PostOffice.ReplayDeleted -= new SimpleEventHandler<ReplayInfo>(this.PostOffice_ReplayDeleted);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlConditions = new System.Windows.Forms.Panel();
            this.lblMap = new System.Windows.Forms.Label();
            this.txtMap = new System.Windows.Forms.TextBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.txtEvent = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmbVersion = new System.Windows.Forms.ComboBox();
            this.lblPlayerA = new System.Windows.Forms.Label();
            this.txtPlayerA = new System.Windows.Forms.TextBox();
            this.cmbRaceA = new System.Windows.Forms.ComboBox();
            this.lblPlayerB = new System.Windows.Forms.Label();
            this.txtPlayerB = new System.Windows.Forms.TextBox();
            this.cmbRaceB = new System.Windows.Forms.ComboBox();
            this.lblTags = new System.Windows.Forms.Label();
            this.txtTags = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.replayInfoListView1 = new ObvaLin.Client.Controls.ReplayInfoListView();
            this.pnlConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConditions
            // 
            this.pnlConditions.Controls.Add(this.lblMap);
            this.pnlConditions.Controls.Add(this.txtMap);
            this.pnlConditions.Controls.Add(this.lblEvent);
            this.pnlConditions.Controls.Add(this.txtEvent);
            this.pnlConditions.Controls.Add(this.lblVersion);
            this.pnlConditions.Controls.Add(this.cmbVersion);
            this.pnlConditions.Controls.Add(this.lblPlayerA);
            this.pnlConditions.Controls.Add(this.txtPlayerA);
            this.pnlConditions.Controls.Add(this.cmbRaceA);
            this.pnlConditions.Controls.Add(this.lblPlayerB);
            this.pnlConditions.Controls.Add(this.txtPlayerB);
            this.pnlConditions.Controls.Add(this.cmbRaceB);
            this.pnlConditions.Controls.Add(this.lblTags);
            this.pnlConditions.Controls.Add(this.txtTags);
            this.pnlConditions.Controls.Add(this.btnSearch);
            this.pnlConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConditions.Location = new System.Drawing.Point(0, 0);
            this.pnlConditions.Name = "pnlConditions";
            this.pnlConditions.Size = new System.Drawing.Size(648, 84);
            this.pnlConditions.TabIndex = 0;
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(3, 9);
            this.lblMap.Name = "lblMap";
            this.lblMap.Text = "地图:";
            this.txtMap.Location = new System.Drawing.Point(48, 5);
            this.txtMap.Name = "txtMap";
            this.txtMap.Size = new System.Drawing.Size(130, 21);
            this.txtMap.TabIndex = 1;
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(190, 9);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Text = "赛事:";
            this.txtEvent.Location = new System.Drawing.Point(235, 5);
            this.txtEvent.Name = "txtEvent";
            this.txtEvent.Size = new System.Drawing.Size(130, 21);
            this.txtEvent.TabIndex = 2;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(377, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "版本:";
            this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersion.Location = new System.Drawing.Point(422, 5);
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Size = new System.Drawing.Size(80, 20);
            this.cmbVersion.TabIndex = 3;
            // 
            // lblPlayerA
            // 
            this.lblPlayerA.AutoSize = true;
            this.lblPlayerA.Location = new System.Drawing.Point(3, 35);
            this.lblPlayerA.Name = "lblPlayerA";
            this.lblPlayerA.Text = "玩家A:";
            this.txtPlayerA.Location = new System.Drawing.Point(48, 31);
            this.txtPlayerA.Name = "txtPlayerA";
            this.txtPlayerA.Size = new System.Drawing.Size(130, 21);
            this.txtPlayerA.TabIndex = 4;
            this.cmbRaceA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaceA.Location = new System.Drawing.Point(184, 31);
            this.cmbRaceA.Name = "cmbRaceA";
            this.cmbRaceA.Size = new System.Drawing.Size(80, 20);
            this.cmbRaceA.TabIndex = 5;
            // 
            // lblPlayerB
            // 
            this.lblPlayerB.AutoSize = true;
            this.lblPlayerB.Location = new System.Drawing.Point(280, 35);
            this.lblPlayerB.Name = "lblPlayerB";
            this.lblPlayerB.Text = "玩家B:";
            this.txtPlayerB.Location = new System.Drawing.Point(325, 31);
            this.txtPlayerB.Name = "txtPlayerB";
            this.txtPlayerB.Size = new System.Drawing.Size(130, 21);
            this.txtPlayerB.TabIndex = 6;
            this.cmbRaceB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaceB.Location = new System.Drawing.Point(461, 31);
            this.cmbRaceB.Name = "cmbRaceB";
            this.cmbRaceB.Size = new System.Drawing.Size(80, 20);
            this.cmbRaceB.TabIndex = 7;
            // 
            // lblTags
            // 
            this.lblTags.AutoSize = true;
            this.lblTags.Location = new System.Drawing.Point(3, 61);
            this.lblTags.Name = "lblTags";
            this.lblTags.Text = "标签:";
            this.txtTags.Location = new System.Drawing.Point(48, 57);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(317, 21);
            this.txtTags.TabIndex = 8;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(377, 56);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "搜索(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // replayInfoListView1
            // 
            this.replayInfoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replayInfoListView1.Location = new System.Drawing.Point(0, 84);
            this.replayInfoListView1.Name = "replayInfoListView1";
            this.replayInfoListView1.ShowFilter = false;
            this.replayInfoListView1.Size = new System.Drawing.Size(648, 161);
            this.replayInfoListView1.TabIndex = 10;
            // 
            // SearchReplaysSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.replayInfoListView1);
            this.Controls.Add(this.pnlConditions);
            this.Name = "SearchReplaysSelector";
            this.Size = new System.Drawing.Size(648, 245);
            this.pnlConditions.ResumeLayout(false);
            this.pnlConditions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
