/*
 * A search form turns its fields into a ReplayConstraint and fills a replay list with the saved
 * replays that match. A click on the search button or a refresh request from the list calls
 * Search. Search clears the list and streams results from ReplaysDataProvider on a thread-pool
 * thread. A shared counter lets a newer search stop an older one. The control also removes rows
 * for saved replays deleted elsewhere through PostOffice, and forwards the list's selection to
 * PostOffice.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// The "录像搜索" tab: a form that builds a ReplayConstraint and lists the saved replays that
    /// match it. An empty field leaves that part of the search open.
    /// </summary>
    internal class SearchReplaysSelector : UserControl
    {
        /// <summary>
        /// Index-aligned with the race combo items added in the constructor, so "任意种族" at index 0
        /// maps to Race.None.
        /// </summary>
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
        private Label lblHeroA;
        private TextBox txtHeroA;
        private Label lblAbilityA;
        private TextBox txtAbilityA;
        private Label lblHeroB;
        private TextBox txtHeroB;
        private Label lblAbilityB;
        private TextBox txtAbilityB;
        private Label lblLength;
        private TextBox txtLengthFrom;
        private TextBox txtLengthTo;
        private Label lblRating;
        private TextBox txtRatingFrom;
        private TextBox txtRatingTo;
        private Label lblDate;
        private TextBox txtDateFrom;
        private TextBox txtDateTo;
        private Label lblTags;
        private TextBox txtTags;
        private Button btnSearch;
        private ReplayInfoListView replayInfoListView1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each search takes the next value as its job id. A worker stops as soon as the counter
        /// has moved past its own id.
        /// </summary>
        private int searchCounter = 0;
        /// <summary>
        /// Null until the first search, so a refresh before any search does nothing.
        /// </summary>
        private ReplayConstraint lastConstraint;

        public SearchReplaysSelector()
        {
            Logger.Instance.Trace("--SearchReplaysSelector");
            InitializeComponent();
            // The version list holds the string "全部" first, followed by the ints. GetConstraint
            // tells them apart by type, so "全部" leaves Version unset.
            cmbVersion.Items.Add("全部");
            int[] versions = GameVersion.GetSupportedVersions();
            Array.Sort(versions);
            Array.Reverse(versions);
            foreach (int v in versions) cmbVersion.Items.Add(v);
            // Only the displayed text changes; for example, item 26 shows as "1.26" while
            // SelectedItem stays the int 26.
            cmbVersion.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                if (e.ListItem is int) e.Value = "1." + e.ListItem;
            };
            cmbVersion.SelectedIndex = 0;
            foreach (ComboBox cmb in new ComboBox[] { cmbRaceA, cmbRaceB })
            {
                // The order must match the Races array, because GetConstraint indexes Races by
                // SelectedIndex.
                cmb.Items.AddRange(new object[] { "任意种族", "人族", "兽人族", "暗夜精灵", "不死族" });
                cmb.SelectedIndex = 0;
            }
            this.replayInfoListView1.RefreshRequested += new EventHandler(this.replayInfoListView1_RefreshRequested);
            this.replayInfoListView1.SelectionChanged += new EventHandler<SimpleEventArgs<List<ReplayInfo>>>(this.replayInfoListView1_SelectionChanged);
            PostOffice.ReplayDeleted += new SimpleEventHandler<ReplayInfo>(this.PostOffice_ReplayDeleted);
            Logger.Instance.Trace("+-SearchReplaysSelector");
        }

        /// <summary>
        /// Builds the constraint from the fields. Tags are separated by commas or spaces. Lengths are
        /// in minutes, first heroes and abilities are four-character codes (e.g. Hpal).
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
            c.PlayerA.FirstHero = GameItem.IntFromStringId(txtHeroA.Text.Trim());
            c.PlayerA.FirstAbility = GameItem.IntFromStringId(txtAbilityA.Text.Trim());
            c.PlayerB.FirstHero = GameItem.IntFromStringId(txtHeroB.Text.Trim());
            c.PlayerB.FirstAbility = GameItem.IntFromStringId(txtAbilityB.Text.Trim());
            // Minutes are stored as ticks; for example, 30 becomes 30 × 60 × 10,000,000 =
            // 18,000,000,000. An empty field gives 0, which is 0 ticks.
            c.LengthFrom = TimeSpan.FromMinutes(GetNumber(txtLengthFrom)).Ticks;
            c.LengthTo = TimeSpan.FromMinutes(GetNumber(txtLengthTo)).Ticks;
            c.RatingFrom = GetNumber(txtRatingFrom);
            c.RatingTo = GetNumber(txtRatingTo);
            c.DateFrom = GetDate(txtDateFrom);
            c.DateTo = GetDate(txtDateTo);
            // A date typed without a time parses as midnight, so adding one day less one tick
            // moves the upper bound to the last tick of that day. A DateTo of 0 means no bound and
            // is left alone.
            if (c.DateTo != 0) c.DateTo += TimeSpan.TicksPerDay - 1; // the whole last day
            // Splits on ASCII comma, full-width comma and space, dropping empty pieces, so "a，b
            // c" gives the three tags a, b and c.
            c.Tags.AddRange(txtTags.Text.Split(new char[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            c.Normalize();
            return c;
        }

        private static string GetText(TextBox box)
        {
            string s = box.Text.Trim();
            // Whitespace-only input counts as empty and becomes null.
            return s.Length == 0 ? null : s;
        }

        // an empty or unreadable field gives 0, which leaves that end open
        private static int GetNumber(TextBox box)
        {
            int n;
            return int.TryParse(box.Text.Trim(), out n) ? n : 0;
        }

        private static long GetDate(TextBox box)
        {
            DateTime d;
            // Parsing uses the current culture. Text that does not parse gives 0, which leaves
            // that end of the date range open.
            return DateTime.TryParse(box.Text.Trim(), out d) ? d.Ticks : 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search(GetConstraint());
        }

        private void replayInfoListView1_RefreshRequested(object sender, EventArgs e)
        {
            // Repeats the last search with the same constraint object, without reading the fields
            // again.
            if (lastConstraint != null) Search(lastConstraint);
        }

        /// <summary>
        /// Only replays from DbReplaySource are removed; matching is by Hash, so every row with
        /// that hash goes.
        /// </summary>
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
            // The increment must come before the work is queued, so any worker still running from
            // an older search sees a different counter on its next item.
            int jobId = Interlocked.Increment(ref searchCounter);
            // Cleared on the calling thread before the new worker starts, so results from the old
            // search are not mixed with the new ones.
            replayInfoListView1.ClearData();
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    foreach (ReplayInfo info in ReplaysDataProvider.Instance.GetReplayInfos(constraint))
                    {
                        // The check runs before each append, so an outdated worker adds nothing
                        // more once a newer search has started. Items it has already appended stay
                        // until the next ClearData.
                        if (jobId != searchCounter) return;
                        replayInfoListView1.AppendData(info);
                    }
                }
                catch (Exception ex)
                {
                    // A failed search is only logged; the list keeps whatever rows arrived before
                    // the failure.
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
            // PostOffice.ReplayDeleted is reached through the class itself, so unsubscribing here
            // stops the event from calling back into a disposed control.
            if (disposing) PostOffice.ReplayDeleted -= new SimpleEventHandler<ReplayInfo>(this.PostOffice_ReplayDeleted);
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtTags and btnSearch have TabIndex 8 and 9, so Tab reaches them before the hero,
        /// ability, length, rating and date fields, which use 11 to 20.
        /// </summary>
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
            this.lblHeroA = new System.Windows.Forms.Label();
            this.txtHeroA = new System.Windows.Forms.TextBox();
            this.lblAbilityA = new System.Windows.Forms.Label();
            this.txtAbilityA = new System.Windows.Forms.TextBox();
            this.lblHeroB = new System.Windows.Forms.Label();
            this.txtHeroB = new System.Windows.Forms.TextBox();
            this.lblAbilityB = new System.Windows.Forms.Label();
            this.txtAbilityB = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtLengthFrom = new System.Windows.Forms.TextBox();
            this.txtLengthTo = new System.Windows.Forms.TextBox();
            this.lblRating = new System.Windows.Forms.Label();
            this.txtRatingFrom = new System.Windows.Forms.TextBox();
            this.txtRatingTo = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDateFrom = new System.Windows.Forms.TextBox();
            this.txtDateTo = new System.Windows.Forms.TextBox();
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
            this.pnlConditions.Controls.Add(this.lblHeroA);
            this.pnlConditions.Controls.Add(this.txtHeroA);
            this.pnlConditions.Controls.Add(this.lblAbilityA);
            this.pnlConditions.Controls.Add(this.txtAbilityA);
            this.pnlConditions.Controls.Add(this.lblHeroB);
            this.pnlConditions.Controls.Add(this.txtHeroB);
            this.pnlConditions.Controls.Add(this.lblAbilityB);
            this.pnlConditions.Controls.Add(this.txtAbilityB);
            this.pnlConditions.Controls.Add(this.lblLength);
            this.pnlConditions.Controls.Add(this.txtLengthFrom);
            this.pnlConditions.Controls.Add(this.txtLengthTo);
            this.pnlConditions.Controls.Add(this.lblRating);
            this.pnlConditions.Controls.Add(this.txtRatingFrom);
            this.pnlConditions.Controls.Add(this.txtRatingTo);
            this.pnlConditions.Controls.Add(this.lblDate);
            this.pnlConditions.Controls.Add(this.txtDateFrom);
            this.pnlConditions.Controls.Add(this.txtDateTo);
            this.pnlConditions.Controls.Add(this.lblTags);
            this.pnlConditions.Controls.Add(this.txtTags);
            this.pnlConditions.Controls.Add(this.btnSearch);
            this.pnlConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConditions.Location = new System.Drawing.Point(0, 0);
            this.pnlConditions.Name = "pnlConditions";
            this.pnlConditions.Size = new System.Drawing.Size(648, 110);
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
            this.cmbVersion.FormattingEnabled = true;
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
            this.lblPlayerB.Location = new System.Drawing.Point(3, 61);
            this.lblPlayerB.Name = "lblPlayerB";
            this.lblPlayerB.Text = "玩家B:";
            this.txtPlayerB.Location = new System.Drawing.Point(48, 57);
            this.txtPlayerB.Name = "txtPlayerB";
            this.txtPlayerB.Size = new System.Drawing.Size(130, 21);
            this.txtPlayerB.TabIndex = 6;
            this.cmbRaceB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRaceB.Location = new System.Drawing.Point(184, 57);
            this.cmbRaceB.Name = "cmbRaceB";
            this.cmbRaceB.Size = new System.Drawing.Size(80, 20);
            this.cmbRaceB.TabIndex = 7;
            // 
            // lblHeroA
            // 
            this.lblHeroA.AutoSize = true;
            this.lblHeroA.Location = new System.Drawing.Point(280, 35);
            this.lblHeroA.Name = "lblHeroA";
            this.lblHeroA.Text = "首发英雄:";
            this.txtHeroA.Location = new System.Drawing.Point(340, 31);
            this.txtHeroA.Name = "txtHeroA";
            this.txtHeroA.Size = new System.Drawing.Size(50, 21);
            this.txtHeroA.TabIndex = 11;
            // 
            // lblAbilityA
            // 
            this.lblAbilityA.AutoSize = true;
            this.lblAbilityA.Location = new System.Drawing.Point(400, 35);
            this.lblAbilityA.Name = "lblAbilityA";
            this.lblAbilityA.Text = "首个技能:";
            this.txtAbilityA.Location = new System.Drawing.Point(460, 31);
            this.txtAbilityA.Name = "txtAbilityA";
            this.txtAbilityA.Size = new System.Drawing.Size(50, 21);
            this.txtAbilityA.TabIndex = 12;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(514, 35);
            this.lblLength.Name = "lblLength";
            this.lblLength.Text = "时长(分):";
            this.txtLengthFrom.Location = new System.Drawing.Point(568, 31);
            this.txtLengthFrom.Name = "txtLengthFrom";
            this.txtLengthFrom.Size = new System.Drawing.Size(35, 21);
            this.txtLengthFrom.TabIndex = 13;
            this.txtLengthTo.Location = new System.Drawing.Point(607, 31);
            this.txtLengthTo.Name = "txtLengthTo";
            this.txtLengthTo.Size = new System.Drawing.Size(35, 21);
            this.txtLengthTo.TabIndex = 14;
            // 
            // lblHeroB
            // 
            this.lblHeroB.AutoSize = true;
            this.lblHeroB.Location = new System.Drawing.Point(280, 61);
            this.lblHeroB.Name = "lblHeroB";
            this.lblHeroB.Text = "首发英雄:";
            this.txtHeroB.Location = new System.Drawing.Point(340, 57);
            this.txtHeroB.Name = "txtHeroB";
            this.txtHeroB.Size = new System.Drawing.Size(50, 21);
            this.txtHeroB.TabIndex = 15;
            // 
            // lblAbilityB
            // 
            this.lblAbilityB.AutoSize = true;
            this.lblAbilityB.Location = new System.Drawing.Point(400, 61);
            this.lblAbilityB.Name = "lblAbilityB";
            this.lblAbilityB.Text = "首个技能:";
            this.txtAbilityB.Location = new System.Drawing.Point(460, 57);
            this.txtAbilityB.Name = "txtAbilityB";
            this.txtAbilityB.Size = new System.Drawing.Size(50, 21);
            this.txtAbilityB.TabIndex = 16;
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.Location = new System.Drawing.Point(514, 61);
            this.lblRating.Name = "lblRating";
            this.lblRating.Text = "评分:";
            this.txtRatingFrom.Location = new System.Drawing.Point(568, 57);
            this.txtRatingFrom.Name = "txtRatingFrom";
            this.txtRatingFrom.Size = new System.Drawing.Size(35, 21);
            this.txtRatingFrom.TabIndex = 17;
            this.txtRatingTo.Location = new System.Drawing.Point(607, 57);
            this.txtRatingTo.Name = "txtRatingTo";
            this.txtRatingTo.Size = new System.Drawing.Size(35, 21);
            this.txtRatingTo.TabIndex = 18;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(3, 87);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "日期:";
            this.txtDateFrom.Location = new System.Drawing.Point(48, 83);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(80, 21);
            this.txtDateFrom.TabIndex = 19;
            this.txtDateTo.Location = new System.Drawing.Point(134, 83);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(80, 21);
            this.txtDateTo.TabIndex = 20;
            // 
            // lblTags
            // 
            this.lblTags.AutoSize = true;
            this.lblTags.Location = new System.Drawing.Point(226, 87);
            this.lblTags.Name = "lblTags";
            this.lblTags.Text = "标签:";
            this.txtTags.Location = new System.Drawing.Point(271, 83);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(100, 21);
            this.txtTags.TabIndex = 8;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(377, 82);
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
            this.replayInfoListView1.Location = new System.Drawing.Point(0, 110);
            this.replayInfoListView1.Name = "replayInfoListView1";
            this.replayInfoListView1.ShowFilter = false;
            this.replayInfoListView1.Size = new System.Drawing.Size(648, 135);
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
