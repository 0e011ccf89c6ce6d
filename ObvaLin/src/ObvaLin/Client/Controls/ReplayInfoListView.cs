/*
 * Shows a list of replays in a grid, with a name filter and a context menu of replay actions.
 * Callers fill it through ClearData, AppendData, AppendRange, RemoveData, RefreshData and
 * SetSelectedData, which may be called from any thread and are queued onto the UI thread when
 * needed. The list `data` and the grid rows are kept side by side: every add or remove changes
 * both, and each row's Tag points back to its ReplayInfo. Static PostOffice events cause matching
 * rows to be reloaded, while menu clicks and double clicks turn the selected rows into PostOffice
 * requests. Selection changes are passed on through the SelectionChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.CommonControls;
using System.Diagnostics;
using ObvaLin.Client.Properties;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.Controls
{
    internal partial class ReplayInfoListView : UserControl
    {
        /// <summary>
        /// Cell indexes into each row. They must match the order in which CreateColumns adds the
        /// columns and the order of the values AppendRow passes to CreateCells.
        /// </summary>
        private const int ColName = 0, Watched = 1, Saved = 2, Time = 3, Event = 4, MapName = 5, Rating = 6, Hash = 7, Id = 8;

        /// <summary>
        /// Shows or hides the whole filter bar. Hiding it does not reset row visibility that an
        /// earlier filter set.
        /// </summary>
        public bool ShowFilter { get { return pnlSearch.Visible; } set { pnlSearch.Visible = value; } }
        /// <summary>
        /// Raised with the replays behind the currently selected rows, each time the grid selection
        /// changes.
        /// </summary>
        public event EventHandler<SimpleEventArgs<List<ReplayInfo>>> SelectionChanged; 
        /// <summary>
        /// Raised only by the refresh menu item; the grid itself is not changed here, so reloading
        /// is left to the handler.
        /// </summary>
        public event EventHandler RefreshRequested;

        public ReplayInfoListView()
        {
            Logger.Instance.Trace("--ReplayInfoListView");

            InitializeComponent();
            // Columns are created after InitializeComponent, because the grid must exist before
            // columns can be added to it.
            CreateColumns();

            // These handlers subscribe to static events, so they also fire for replays this view
            // does not hold; RefreshData then finds no match and changes nothing.
            PostOffice.ReplayStatusLoaded += new EventHandler(PostOffice_ReplayStatusLoaded);

            PostOffice.ReplayWatched += new SimpleEventHandler<long>(PostOffice_ReplayWatched);
            PostOffice.ReplaySaved += new SimpleEventHandler<long>(PostOffice_ReplaySaved);
            PostOffice.ReplayNoted += new SimpleEventHandler<ReplayInfo>(PostOffice_ReplayNoted);
            PostOffice.ReplayRenamed += new SimpleEventHandler<ReplayInfo>(PostOffice_ReplayRenamed);

            Logger.Instance.Trace("+-ReplayInfoListView");
        }

        private void PostOffice_ReplayStatusLoaded(object sender, EventArgs e)
        {
            // The status is loaded on a worker thread.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues this same handler on the UI thread and returns at once; the
                // second call sees InvokeRequired as false and does the work.
                this.BeginInvoke((MethodInvoker)delegate { PostOffice_ReplayStatusLoaded(sender, e); });
                return;
            }
            // Every row is reloaded so that watched and saved cells that showed the "querying"
            // state pick up the loaded status.
            foreach (DataGridViewRow row in grid.Rows)
            {
                var info = GetInfoByRow(row);
                if (info != null)
                {
                    LoadRow(row, info);
                }
            }
        }
        
        private void CreateColumns()
        {
            var columns = new List<DataGridViewColumn>();

            DataGridViewColumn col = new DataGridViewTextBoxColumn();
            col.Name = "name";
            col.HeaderText = "名称";
            // Name and map both fill the leftover width with weights 2 and 1, so name gets two
            // thirds of it and map one third.
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.FillWeight = 2;
            columns.Add(col);

            col = new NullableBoolImageColumn<WatchedImagePair>();
            col.Name = "watched";
            col.HeaderText = "观看";
            col.ToolTipText = "是否已观看";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            columns.Add(col);

            col = new NullableBoolImageColumn<SavedImagePair>();
            col.Name = "saved";
            col.HeaderText = "收藏";
            col.ToolTipText = "是否已收藏";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            columns.Add(col);

            col = new ReadableDateTimeColumn();
            col.Name = "time";
            col.HeaderText = "时间";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "event";
            col.HeaderText = "赛事";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "map";
            col.HeaderText = "地图";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.FillWeight = 1;
            columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "rating";
            col.HeaderText = "评分";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            columns.Add(col);

            // hash col
            col = new DataGridViewTextBoxColumn();
            col.Name = "hash";
            col.Visible = false;
            // GetInfoByRow casts this cell to long and GetRowByInfo casts the id cell to Guid, so
            // these cells must hold values of exactly those types.
            col.ValueType = typeof(long);
            columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "id";
            col.ValueType = typeof(Guid);
            col.Visible = false;
            columns.Add(col);

            grid.Columns.AddRange(columns.ToArray());
        }

        private void PostOffice_ReplayRenamed(object sender, SimpleEventArgs<ReplayInfo> e)
        {
            // Matched with == against the renamed object, unlike the other handlers below, which
            // match by hash.
            RefreshData(info => info == e.Value);
        }

        private void PostOffice_ReplayNoted(object sender, SimpleEventArgs<ReplayInfo> e)
        {
            // Matching by hash updates every row whose replay has the same hash, not only the
            // instance that was noted.
            RefreshData(info => info.Hash == e.Value.Hash);
        }

        private void PostOffice_ReplayWatched(object sender, SimpleEventArgs<long> e)
        {
            RefreshData(info => info.Hash == e.Value);
        }

        private void PostOffice_ReplaySaved(object sender, SimpleEventArgs<long> e)
        {
            RefreshData(info => info.Hash == e.Value);
        }

        /// <summary>
        /// Replays in the order they were added. It is mirrored by the grid rows, and RemoveData,
        /// RefreshData and SetSelectedData walk it to find their rows.
        /// </summary>
        private List<ReplayInfo> data = new List<ReplayInfo>();

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            MethodInvoker del = null;
            // From a worker thread the call is queued and returns before the grid changes. Calls
            // queued from one thread run in the order they were made.
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { ClearData(); };
                this.BeginInvoke(del);
                return;
            }

            data.Clear();
            grid.Rows.Clear();
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        public void AppendData(ReplayInfo info)
        {
            MethodInvoker del = null;
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { AppendData(info); };
                this.BeginInvoke(del);
                return;
            }

            // The replay is stored before its row is added, so GetInfoByRow can find it by hash if
            // the selection handler reads the row.
            data.Add(info);
            AppendRow(info);
        }

        public void AppendRange(IEnumerable<ReplayInfo> infos)
        {
            MethodInvoker del = null;
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { AppendRange(infos); };
                this.BeginInvoke(del);
                return;
            }

            // The sequence is read twice, once by AddRange and once by the loop, so both passes
            // have to yield the same items.
            data.AddRange(infos);
            foreach (var info in infos)
            {
                AppendRow(info);
            }
        }

        /// <summary>
        /// 删除符合条件的数据
        /// </summary>
        /// <param name="condition"></param>
        public void RemoveData(ReplayInfoCondition condition)
        {
            MethodInvoker del = null;
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { RemoveData(condition); };
                this.BeginInvoke(del);
                return;
            }

            // For each replay that matches, the replay is removed from the list and its row, if it
            // has one, from the grid.
            for (int i = 0; i < data.Count; i++)
            {
                var info = data[i];
                if (condition(info))
                {
                    data.RemoveAt(i);
                    var row = GetRowByInfo(info);
                    if (row != null) grid.Rows.Remove(row);
                    // Stepping back rechecks the index, since RemoveAt shifts the next item into
                    // it. With [A, B, C] and A and B matching: A is removed at 0, i returns to 0,
                    // B is removed there, and then C is checked.
                    i--;
                }
            }
        }

        /// <summary>
        /// 刷新显示的数据
        /// </summary>
        /// <param name="condition"></param>
        public void RefreshData(ReplayInfoCondition condition)
        {
            MethodInvoker del = null;
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { RefreshData(condition); };
                this.BeginInvoke(del);
                return;
            }

            // Only rows of matching replays are rewritten; a matching replay without a row is
            // skipped.
            for (int i = 0; i < data.Count; i++)
            {
                var info = data[i];
                if (condition(info))
                {
                    var row = GetRowByInfo(info);
                    if (row != null) LoadRow(row, info);
                }
            }
        }

        /// <summary>
        /// 根据条件选择
        /// </summary>
        /// <param name="condition"></param>
        public void SetSelectedData(ReplayInfoCondition condition)
        {
            MethodInvoker del = null;
            if (this.InvokeRequired)
            {
                if (del == null) del = () => { SetSelectedData(condition); };
                this.BeginInvoke(del);
                return;
            }

            // Rows are selected or cleared in the order of `data`, and the grid scrolls to each
            // match, so with several matches the last one in `data` ends up at the top.
            for (int i = 0; i < data.Count; i++)
            {
                var info = data[i];
                var row = GetRowByInfo(info);
                if (row != null)
                {
                    if (condition(info))
                    {
                        row.Selected = true;
                        grid.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                    else
                    {
                        // Rows that do not match are deselected, so the result is exactly the set
                        // of matching rows.
                        row.Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each access builds a new list with one entry per selected row, in the order of
        /// grid.SelectedRows.
        /// </summary>
        private List<ReplayInfo> SelectedReplayInfos
        {
            get
            {
                var list = new List<ReplayInfo>();
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                     list.Add(GetInfoByRow(row));
                } 
                return list;
            }
        }

        /// <summary>
        /// Rows are found by scanning for the hidden id cell equal to info.Id, so the cost grows
        /// with the number of rows.
        /// </summary>
        private DataGridViewRow GetRowByInfo(ReplayInfo info)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((Guid)row.Cells[Id].Value == info.Id)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The Tag is tried first. Only if it is not a ReplayInfo is `data` searched for the first
        /// item whose hash equals the hidden hash cell.
        /// </summary>
        private ReplayInfo GetInfoByRow(DataGridViewRow row)
        {
            if (row != null)
            {
                var info = row.Tag as ReplayInfo;
                if (info == null)
                {
                    foreach (var item in data)
                    {
                        if ((long)row.Cells[Hash].Value == item.Hash)
                        {
                            info = item;
                            break;
                        }
                    }
                }
                return info;
            }
            return null;
        }

        private void AppendRow(ReplayInfo info)
        {
            // The values must be passed in the order of the column constants. Name, watched and
            // saved come first, and hash and id come last.
            // The row is filled before it is added: adding the first row selects it, and under
            // Mono the selection handler runs before Rows.Add(values) has set the values.
            var row = new DataGridViewRow();
            row.CreateCells(grid, info.Name, IsWatched(info), IsSaved(info), info.Time,
                info.Event, info.Map.GetName(), info.Rating, info.Hash, info.Id);
            row.Tag = info;
            grid.Rows.Add(row);
            // The tooltip follows the three states of the value: true, false, or null while the
            // status is still being looked up.
            row.Cells[Watched].ToolTipText = IsWatched(info).HasValue ? IsWatched(info).Value ? "已观看" : "未观看" : "查询中...";
            row.Cells[Saved].ToolTipText = IsSaved(info).HasValue ? IsSaved(info).Value ? "已收藏" : "未收藏" : "查询中...";
            row.Tag = info;
        }

        private void LoadRow(DataGridViewRow row, ReplayInfo info)
        {
            // Every cell is written in column order, so a changed name, map or rating shows up as
            // well as the watched and saved state.
            row.Cells[ColName].Value = info.Name;
            row.Cells[Watched].Value = IsWatched(info);
            row.Cells[Saved].Value = IsSaved(info);
            row.Cells[Time].Value = info.Time;
            row.Cells[Event].Value = info.Event;
            row.Cells[MapName].Value = info.Map.GetName();
            row.Cells[Rating].Value = info.Rating;
            row.Cells[Hash].Value = info.Hash;
            row.Cells[Id].Value = info.Id;

            row.Cells[Watched].ToolTipText = IsWatched(info).HasValue ? IsWatched(info).Value ? "已观看" : "未观看" : "查询中...";
            row.Cells[Saved].ToolTipText = IsSaved(info).HasValue ? IsSaved(info).Value ? "已收藏" : "未收藏" : "查询中...";

            // The Tag is reset so that GetInfoByRow returns this info object, which may be a
            // different instance from the one the row was built with.
            row.Tag = info;
        }

        private bool? IsWatched(ReplayInfo info)
        {
            // A hash of 0 is shown as not watched without asking the controller; otherwise the
            // controller's answer is used, and it may be null while the status is unknown.
            return info.Hash != 0L ? ReplayManagementController.Instance.IsWatched(info.Hash) : false; 
        }

        private bool? IsSaved(ReplayInfo info)
        {
            // Same rule as IsWatched: hash 0 counts as not saved, and otherwise the controller
            // decides.
            return info.Hash != 0L ? ReplayManagementController.Instance.IsSaved(info.Hash) : false;
        }

        #region UI事件
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            SendSelectEvent();
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            // Only double clicks below the column headers start playback, so double clicking a
            // header does nothing here.
            if (grid.PointToClient(Control.MousePosition).Y > grid.ColumnHeadersHeight)
            {
                if (grid.SelectedRows.Count < 1) return;

                PostOffice.RequestWatchReplays(SelectedReplayInfos);
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (grid.SelectedRows.Count == 0)
            {
                mnuDelete.Enabled = false;
                mnuAutoRename.Enabled = false;
                mnuSave.Enabled = false;
                mnuMarkWatched.Enabled = false;
                mnuCopyTo.Enabled = false;
                mnuMoveTo.Enabled = false;
                mnuDownloadMapsAndPatches.Enabled = false;
                mnuWatch.Enabled = false;
                mnuSaveInfo.Enabled = false;
                mnuCopyPath.Enabled = false;
            }
            else
            {
                mnuDelete.Enabled = true;
                mnuAutoRename.Enabled = true;
                
                // 保存 - 遍历所选行是否全部已保存
                bool all = true;
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    // A null value (status still being looked up) counts as not saved. With two
                    // selected rows holding true and null, the save item stays enabled.
                    if ((row.Cells[Saved].Value as bool?) != true)
                    {
                        all = false;
                        break;
                    }
                }
                // Save is disabled only when every selected row is already saved.
                mnuSave.Enabled = !all;

                // 观看 - 遍历所选行是否全部已观看
                all = true;
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    if ((row.Cells[Watched].Value as bool?) != true)
                    {
                        all = false;
                        break;
                    }
                }
                // Marking as watched is likewise disabled only when every selected row is already
                // watched.
                mnuMarkWatched.Enabled = !all;

                mnuCopyTo.Enabled = true;
                mnuMoveTo.Enabled = true;
                mnuDownloadMapsAndPatches.Enabled = true;
                mnuSaveInfo.Enabled = true;
                mnuWatch.Enabled = true;
                mnuCopyPath.Enabled = true;
            }

            // 重命名 - 所选行数必须为1
            if (grid.SelectedRows.Count == 1)
            {
                mnuRename.Enabled = true;
                mnuNote.Enabled = true;
            }
            else
            {
                mnuRename.Enabled = false;
                mnuNote.Enabled = false;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtFilter.Text)) // 过滤条件为空，全部显示
            {
                for (int i = 0; i < grid.Rows.Count; i++) grid.Rows[i].Visible = true;
                btnClearFilter.Enabled = false;
            }
            else
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    var replayname = (string)grid[ColName, i].Value; // name
                    // Matching is a substring search that ignores case: the filter "B" matches a
                    // name "abc".
                    if (replayname.IndexOf(txtFilter.Text, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        grid.Rows[i].Visible = false;
                        // Hidden rows are also deselected, so menu actions and SelectionChanged
                        // only cover rows that can be seen.
                        grid.Rows[i].Selected = false;
                    }
                    else
                    {
                        grid.Rows[i].Visible = true;
                    }
                }
                btnClearFilter.Enabled = true;
            }
        }

        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which shows all rows again and disables this
            // button.
            txtFilter.Text = string.Empty;
        }

        /// <summary>
        /// 在选择行改变时发出事件。
        /// </summary>
        internal void SendSelectEvent()
        {
            if (SelectionChanged != null)
            {
                // The list is built when the event is raised, so handlers get the selection as it
                // is at that moment.
                SelectionChanged(this, new SimpleEventArgs<List<ReplayInfo>>(SelectedReplayInfos));
            }
        }

        private void mnuWatch_Click(object sender, EventArgs e)
        {
            PostOffice.RequestWatchReplays(SelectedReplayInfos);
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            PostOffice.RequestSaveReplays(SelectedReplayInfos);
        }

        private void mnuNote_Click(object sender, EventArgs e)
        {
            // Each access to SelectedReplayInfos rebuilds the list, so both the count and the item
            // come from the current selection.
            if (SelectedReplayInfos.Count == 1)
            {
                PostOffice.RequestNoteReplay(SelectedReplayInfos[0]);
            }
        }

        private void mnuMarkWatched_Click(object sender, EventArgs e)
        {
            var list = new List<long>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                // Hashes are read straight from the hidden hash cells rather than from the
                // ReplayInfo objects, and hashes of 0 are included as they are.
                list.Add((long)row.Cells[Hash].Value);
            }
            PostOffice.RequestMarkAsWatched(list);
        }

        private void mnuDownloadMapsAndPatches_Click(object sender, EventArgs e)
        {
            PostOffice.RequestDownlaodMapsAndPatches(SelectedReplayInfos);
        }

        private void mnuCopyTo_Click(object sender, EventArgs e)
        {
            PostOffice.RequestCopyReplaysTo(SelectedReplayInfos);
        }

        private void mnuMoveTo_Click(object sender, EventArgs e)
        {
            PostOffice.RequestMoveReplaysTo(SelectedReplayInfos);
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            PostOffice.RequestDeleteReplays(SelectedReplayInfos);
        }

        private void mnuAutoRename_Click(object sender, EventArgs e)
        {
            PostOffice.RequestAutoRenameReplays(SelectedReplayInfos);
        }

        private void mnuRename_Click(object sender, EventArgs e)
        {
            // Rename works on one replay only. With zero rows or several rows selected the click
            // does nothing.
            if (grid.SelectedRows.Count == 1)
            {
                var info = GetInfoByRow(grid.SelectedRows[0]);
                PostOffice.RequestRenameReplay(info);
            }
        }

        private void mnuSaveInfo_Click(object sender, EventArgs e)
        {
            PostOffice.RequestSaveReplaysInfomation(SelectedReplayInfos);
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshRequested != null) RefreshRequested(this, EventArgs.Empty);
        }

        private void mnuCopyPath_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 0) return;
            if (grid.SelectedRows.Count == 1)
            {
                var info = GetInfoByRow(grid.SelectedRows[0]);
                // With one row selected the clipboard gets that file path, or is cleared when no
                // ReplayInfo is found for the row.
                if (info != null) Clipboard.SetText(info.GetFilePath());
                else Clipboard.Clear();
            }
            else
            {
                string text = null;
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    var info = GetInfoByRow(row);
                    if (info != null)
                    {
                        // For several rows each path is followed by CRLF. Adding to the null start
                        // works because string concatenation treats null as empty.
                        text += info.GetFilePath() + "\r\n";
                    }
                }
                Clipboard.SetText(text);
            }
        }
        #endregion
    }
}
