/*
 * Handles PostOffice requests to watch replays, fetch their maps and patches ahead of time, launch
 * the game, and move on to the next replay of a batch. A request for one replay is checked and
 * started at once, with dialogs on failure. A larger request first starts downloads for every item
 * and then calls WatchNextReplay. batchWatchList and nextReplayInfoToWatchIndex carry the batch
 * between requests, and each replay that starts is removed from the list.
 * TrySetupReplayWatchEnvirment is the shared gate: it switches the game patch and prepares the map
 * before ReplayStarter opens the file.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using System.Windows.Forms;
using ObvaLin.Client.SharedContexts;
using ObvaLin.Components.Exceptions;
using System.IO;

namespace ObvaLin.Client.Controllers
{
    [Controller]
    internal class ReplayWatchController : IObvaLinController
    {
        public void Init()
        {
            PostOffice.WatchRelaysRequested += this.PostOffice_WatchRelaysRequested;
            PostOffice.DownlaodMapsAndPatchesRequested += this.PostOffice_DownlaodMapsAndPatchesRequested;
            PostOffice.WatchNextReplayRequested += PostOffice_WatchNextReplayRequested;
            PostOffice.LaunchWar3Requested += delegate { ReplayStarter.StartGame(); };
        }

        private void PostOffice_WatchNextReplayRequested(object sender, EventArgs e)
        {
            WatchNextReplay();
        }

        /// <summary>
        /// This comes from an explicit request, so showDialog is true and the user is told whether
        /// any download began.
        /// </summary>
        private void PostOffice_DownlaodMapsAndPatchesRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            DownloadMapsAndPatches(e.Value, true);
        }

        /// <summary>
        /// Replays still waiting in the current batch. Entries are removed as they are started, so
        /// Count shrinks while the batch is watched.
        /// </summary>
        private List<ReplayInfo> batchWatchList = new List<ReplayInfo>();
        /// <summary>
        /// Position where WatchNextReplay resumes its search; it is reset to 0 for each new batch.
        /// </summary>
        private int nextReplayInfoToWatchIndex = 0;
        void PostOffice_WatchRelaysRequested(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            // A new list is built here, so removals below do not change e.Value, which is still
            // passed unchanged to DownloadMapsAndPatches.
            batchWatchList = new List<ReplayInfo>(e.Value);
            nextReplayInfoToWatchIndex = 0;
            Replay replay = null;
            // An empty list matches neither branch and nothing happens.
            if (batchWatchList.Count == 1)
            {
                // 如果列表中只有一个replay.
                try
                {
                    // If reading fails, the error is shown and the method returns before RemoveAt,
                    // so the single entry stays in the batch.
                    replay = batchWatchList[0].GetReplay();
                }
                catch (Exception ex)
                {
                    Alerter.Alert(ex.Message, AlertType.Error);
                    return;
                }
                // The entry is removed before the checks below. Even when setup fails, the batch
                // is then empty, and a later next-replay request finds nothing to watch.
                batchWatchList.RemoveAt(0);
                if (replay != null && !string.IsNullOrEmpty(replay.FileName) && File.Exists(replay.FileName))
                {
                    string fileName = replay.FileName;
                    bool autoDownloadOn = !ClientSettings.OfflineMode.GetValueOrDefault(true)
                        && (ClientSettings.DownloadMode & DownloadAts.WatchReplay) == DownloadAts.WatchReplay;
                    // For a single replay, automatic download also needs the WatchReplay bit of
                    // DownloadMode. The batch path looks at OfflineMode alone.
                    if (this.TrySetupReplayWatchEnvirment(
                        replay,
                        autoDownloadOn,
                        autoDownloadOn,
                        true))
                    {
                        ReplayStarter.WatchReplay(fileName);
                        // Only the replay that was started is marked, identified by its Hash.
                        PostOffice.RequestMarkAsWatched(new List<long> { replay.Hash });
                    }
                }
            }
            else if (batchWatchList.Count > 1)
            {
                // 如果列表中不止一个replay.
                this.DownloadMapsAndPatches(e.Value, false);
                // Downloads start without dialogs, and WatchNextReplay then picks the first entry
                // whose patch and map are already usable.
                this.WatchNextReplay();
            }
        }

        /// <summary>
        /// 观看前校验是否需要下载地图或补丁.
        /// </summary>
        /// <param name="replay"></param>
        /// <param name="autoDownloadMap"></param>
        /// <param name="autoDownloadGamePatch"></param>
        /// <param name="showDialog">一个参数代表是否需要弹出对话框显示错误信息</param>
        /// <returns>true表示可以观看了，false表示出错或无法观看，不可观看</returns>
        private bool TrySetupReplayWatchEnvirment(
            Replay replay,
            bool autoDownloadMap,
            bool autoDownloadGamePatch,
            bool showDialog)
        {
            // The patch is checked first; when the context Matches, no switch is needed and the
            // map check follows directly.
            GamePatchContext gpCxt = GamePatchContext.GetPatchContext(replay.Version, autoDownloadGamePatch);

            if (!gpCxt.Matches)
            {
                // The unsupported, downloading and error states are tested in that order, and each
                // one ends the check. Setup is tried only when none of them applies.
                if (!gpCxt.Supported)
                {
                    if (showDialog)
                        Alerter.Alert("目前只支持1.15到1.22版本的Replay观看.", AlertType.Error);
                    return false;
                }
                if (gpCxt.Downloading)
                {
                    if (showDialog)
                        Alerter.Alert("正在下载游戏补丁,请关注右下角的进度条,等下载完成后再试.", AlertType.Message);
                    return false;
                }
                if (gpCxt.HasError)
                {
                    if (showDialog)
                        Alerter.Alert(string.Format("下载补丁出错: {0}.请重新启动ObvaLin再试.", gpCxt.ErrorMessage), AlertType.Exception);
                    return false;
                }
                // 当前Patch版本支持此录像时，切换补丁.
                if (!gpCxt.Setup())
                {
                    if (showDialog)
                        Alerter.Alert(
                            "暂时无法观看此录像,可能是因为你正在下载游戏补丁(请注意右下角的进度条),或者你的设置禁止了下载游戏补丁.",
                            AlertType.Message);
                    return false;
                }

            }
            // The map is looked at only after the patch matches or has been switched. A replay
            // that then fails on its map leaves the switched patch in place.
            MapContext mapCxt = MapContext.GetMapContext(
                    replay.MapKey.GetChecksum(),
                    replay.MapKey.GetName(),
                    replay.MapKey.Path,
                    autoDownloadMap);
            // An absent map that is downloading, being queried or in error stops here. In every
            // other case Setup below still runs, including when the map already exists locally.
            if (!mapCxt.ExistLocally)
            {
                if (mapCxt.Downloading || mapCxt.Querying)
                {
                    if (showDialog)
                        Alerter.Alert("正在下载地图,请注意右下角的进度条,等下载完成后再试,或者先观看其它录像.", AlertType.Message);
                    return false;
                }
                if (mapCxt.HasError)
                {
                    if (showDialog)
                        Alerter.Alert(string.Format("下载地图出错:{0}，请重启ObvaLin再试。", mapCxt.ErrorMessage), AlertType.Exception);
                    return false;
                }
            }
            if (!mapCxt.Setup())
            {
                if (showDialog)
                    Alerter.Alert("无法观看此录像,可能是本地和服务器上都没有所需要的地图.", AlertType.Error);
                return false;
            }
            return true;

        }

        private void WatchNextReplay()
        {
            // Any running game is stopped first, even when no further replay turns out to be
            // watchable.
            ReplayStarter.KillWar3Process();

            // attempts counts iterations. Wrapping back to 0 happens only while attempts < Count, so the search
            // covers about one pass and a list of unwatchable replays ends instead of looping
            // forever.
            int attempts = 0; // 防止下一个不能观看时进入死循环
            Replay replay = null;
            bool setupSuccess = false;
            while (true)
            {
                attempts++;
                // Example with 3 entries and the index at 2: entries 2, 0, 1 and then 2 again are
                // tried, and on the fifth pass attempts is 5, which is not below 3, so the loop
                // breaks. Starting at index 0, entries 0, 1 and 2 are tried once each. With an
                // empty list the loop breaks on the first pass.
                if (nextReplayInfoToWatchIndex >= batchWatchList.Count)
                {
                    if (attempts < batchWatchList.Count)
                    {
                        nextReplayInfoToWatchIndex = 0;
                    }
                    else
                    {
                        break;
                    }
                }
                try
                {
                    // A replay that cannot be read leaves replay null, so this entry is skipped
                    // and the index moves on.
                    replay = batchWatchList[nextReplayInfoToWatchIndex].GetReplay();
                }
                catch (Exception)
                {
                    // 无法读取的录像跳过，继续尝试下一个.
                    replay = null;
                }
                if (replay != null)
                {
                    // A null OfflineMode counts as offline, so in that case nothing is fetched.
                    bool autoDownloadOn = !ClientSettings.OfflineMode.GetValueOrDefault(true);
                    // showDialog is false, so failures stay silent and the loop simply tries the
                    // next entry.
                    setupSuccess = this.TrySetupReplayWatchEnvirment(
                        replay,
                        autoDownloadOn,
                        autoDownloadOn, // 这里是在观看连续剧，必须自动下载，无论自动下载开关是否打开
                        false);
                    if (setupSuccess)
                    {
                        // After the removal the index already points at the following entry, so
                        // the next call resumes there without an increment.
                        batchWatchList.RemoveAt(nextReplayInfoToWatchIndex);
                        break;
                    }
                }
                nextReplayInfoToWatchIndex++;
            }
            // setupSuccess stays false when the list is empty or every entry fails. The else
            // branch covers those cases and a missing file alike.
            if (setupSuccess && replay != null && !string.IsNullOrEmpty(replay.FileName) && File.Exists(replay.FileName))
            {
                ReplayStarter.WatchReplay(replay.FileName);
                PostOffice.RequestMarkAsWatched(new List<long> { replay.Hash });
            }
            else
            {
                // The window is brought forward first so the message that follows is seen.
                PostOffice.RequestBringToFront();
                Alerter.Alert("当前没有可观看的录像了.\r\n要批量观看多个录像，请启用按键过滤，选中多个录像，选右键菜单里的\"观看\"或直接按F5.\r\n看完一个录像之后，不必退出魔兽，直接按Ctrl + Shift + Delete就会开始观看下一个选中的录像.", AlertType.Message);
            }
        }

        private void DownloadMapsAndPatches(List<ReplayInfo> infos, bool showDialog)
        {
            // A null OfflineMode counts as offline here too.
            if (ClientSettings.OfflineMode.GetValueOrDefault(true))
            {
                if (showDialog)
                    Alerter.Alert("现在无法连接网络.", AlertType.Error);
                return;
            }
            int mapCount = 0;
            int patchCount = 0;
            foreach (ReplayInfo info in infos)
            {
                if (info != null)
                {
                    // Each context is requested with automatic download on. The counters record
                    // how many report Downloading right after that call.
                    GamePatchContext patchCxt = GamePatchContext.GetPatchContext(info.Version, true);
                    if (patchCxt.Downloading)
                    {
                        patchCount++;
                    }
                    MapContext mapCxt = MapContext.GetMapContext(info.Map.GetChecksum(), info.Map.GetName(), info.Map.Path, true);
                    if (mapCxt.Downloading)
                    {
                        mapCount++;
                    }
                }
            }
            if (showDialog)
            {
                // Both counts being zero can mean every file is already local, or that no download
                // began; the message covers both.
                if (mapCount == 0 && patchCount == 0)
                {
                    Alerter.Alert("本地已经存在了所有的地图和游戏补丁,或者网络有错误.", AlertType.Error);
                }
                else
                {
                    Alerter.Alert("正在下载需要的游戏补丁和地图.", AlertType.Message);
                }
            }
        }
        #region IObvaLinController 成员

        public string Name
        {
            get { return "录像观看组件"; }
        }

        #endregion
    }

}
