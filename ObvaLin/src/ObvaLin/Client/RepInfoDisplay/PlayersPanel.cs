/*
 * Lists every team and player of the selected replay, one group per team. It derives straight from
 * ReplayInfomationPanel, so it ignores the player selection and also shows computers and
 * observers. It rebuilds when the replay changes or when ClientSettings.ShowPlayResult is toggled.
 * resultShown records the setting used for the last build, and NeedRefresh compares it with the
 * current setting. The result column is added or removed during each build so the columns match
 * the cells in each row. A context menu copies the players text that ReplayHelper builds from the
 * whole replay.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// The player table under the detail tabs: one group per team (observers last as the replay
    /// lists them), one row per player. The result column is shown only while
    /// ClientSettings.ShowPlayResult is on.
    /// </summary>
    internal class PlayersPanel : ReplayInfomationPanel
    {
        private Vista_Api.ListView listView1;
        private ColumnHeader colName;
        private ColumnHeader colColor;
        private ColumnHeader colType;
        private ColumnHeader colRace;
        private ColumnHeader colHandicap;
        private ColumnHeader colActions;
        private ColumnHeader colTime;
        private ColumnHeader colApm;
        private ColumnHeader colResult;
        private ContextMenuStrip menuContext;
        private ToolStripMenuItem mnuCopy;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting the list was last built with; NeedRefresh compares it to the saved one.
        /// </summary>
        private bool resultShown;

        public PlayersPanel()
        {
            Logger.Instance.Trace("--PlayersPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-PlayersPanel");
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad subscribes to replay changes and queues the first refresh. This override
            // then adds the setting subscription, except in the designer.
            base.OnLoad(e);
            if (VSDesignerFix.IsInDesignMode(this)) return;
            ClientSettings.ShowPlayResultChanged += new EventHandler(ClientSettings_ShowPlayResultChanged);
            this.Disposed += new EventHandler(PlayersPanel_Disposed);
        }

        void PlayersPanel_Disposed(object sender, EventArgs e)
        {
            ClientSettings.ShowPlayResultChanged -= new EventHandler(ClientSettings_ShowPlayResultChanged);
        }

        void ClientSettings_ShowPlayResultChanged(object sender, EventArgs e)
        {
            // RefreshInfomation checks NeedRefresh, so a toggle rebuilds the list only when the
            // setting really differs from the one last drawn.
            RefreshInfomation();
        }

        protected override bool NeedRefresh()
        {
            // For example, if the replay is unchanged and the setting goes from on to off,
            // resultShown (true) differs from false and the list is rebuilt.
            return base.NeedRefresh() || resultShown != ClientSettings.ShowPlayResult;
        }

        protected override void ClearLastStatus()
        {
            // Groups are cleared along with items, because every build creates new group objects.
            listView1.Groups.Clear();
            listView1.Items.Clear();
            listView1.ContextMenuStrip = null;
        }

        protected override void ShowReplayInfo()
        {
            listView1.ContextMenuStrip = menuContext;
            listView1.BeginUpdate();
            // The setting is captured before any columns or rows are built, so the saved value
            // matches what is drawn even if the setting changes later.
            resultShown = ClientSettings.ShowPlayResult;
            // The Contains check keeps the column from being added twice. A column added back goes
            // to the end, which is where it was in InitializeComponent.
            if (resultShown && !listView1.Columns.Contains(colResult))
                listView1.Columns.Add(colResult);
            else if (!resultShown)
                listView1.Columns.Remove(colResult);

            foreach (Team team in SelectedReplay.Teams)
            {
                // Observer teams get one fixed label. Every other team gets a label with its team
                // number appended.
                ListViewGroup group = new ListViewGroup(team.IsObserver ? "观看者" : "队伍" + team.TeamNo);
                listView1.Groups.Add(group);
                foreach (Player p in team.Players)
                {
                    ListViewItem item = new ListViewItem(p.Name);
                    item.Group = group;
                    item.Tag = p;
                    // Observer rows carry only the name, and all their other cells stay empty.
                    if (!p.IsObserver)
                    {
                        // Same colouring as the chat list: the colour's name as a named colour.
                        item.ForeColor = System.Drawing.Color.FromName(p.Color.ToString());
                        item.SubItems.Add(p.Color.ToString());
                        item.SubItems.Add(p.IsComputer ? "电脑" : "玩家");
                        item.SubItems.Add(p.Race.ToString());
                        // A handicap of 100 shows as "100%".
                        item.SubItems.Add(p.Handicap + "%");
                        item.SubItems.Add(p.Actions.ToString());
                        item.SubItems.Add(ReplayHelper.TimeSpan2String(p.GetTime()));
                        // The "N" format uses the current culture's group separator and two
                        // decimals, so an APM of 1234.5 shows as "1,234.50" in an English culture.
                        item.SubItems.Add(p.Apm.ToString("N"));
                        // This cell is added only while the result column exists, so the cells
                        // stay in line with the columns.
                        if (resultShown) item.SubItems.Add(GetResultString(p.Result));
                    }
                    listView1.Items.Add(item);
                }
            }
            // Only the name column is sized to its content. The others keep their designer widths.
            listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.EndUpdate();
        }

        /// <summary>
        /// Any value other than Win, Lose or Draw, including an undefined one, maps to the unknown
        /// text.
        /// </summary>
        private static string GetResultString(PlayResult result)
        {
            switch (result)
            {
                case PlayResult.Win: return "胜";
                case PlayResult.Lose: return "负";
                case PlayResult.Draw: return "平";
                default: return "未知";
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (SelectedReplay != null)
            {
                // The copied text comes from the whole replay, not from the rows in the list.
                Clipboard.SetText(new ReplayHelper(SelectedReplay).GetPlayerInfoString());
            }
        }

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
            this.listView1 = new Vista_Api.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colColor = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colRace = new System.Windows.Forms.ColumnHeader();
            this.colHandicap = new System.Windows.Forms.ColumnHeader();
            this.colActions = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colApm = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.menuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colColor,
            this.colType,
            this.colRace,
            this.colHandicap,
            this.colActions,
            this.colTime,
            this.colApm,
            this.colResult});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(587, 113);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columns
            // 
            this.colName.Text = "玩家";
            this.colName.Width = 120;
            this.colColor.Text = "颜色";
            this.colType.Text = "类型";
            this.colType.Width = 45;
            this.colRace.Text = "种族";
            this.colHandicap.Text = "障碍";
            this.colHandicap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colActions.Text = "操作数";
            this.colActions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTime.Text = "时间";
            this.colApm.Text = "APM";
            this.colApm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colResult.Text = "结果";
            this.colResult.Width = 45;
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
            // PlayersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "PlayersPanel";
            this.Size = new System.Drawing.Size(587, 113);
            this.menuContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
