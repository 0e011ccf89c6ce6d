/*
 * A user control that shows status for the currently selected replay: whether its game patch
 * version and map are available locally, being fetched or missing, whether the client is online,
 * and the progress of the running background task. OnLoad subscribes to replay-selection, task and
 * offline-mode events. Each handler moves onto the UI thread and then redraws the matching label
 * icons and tooltips from the shared replay field. The restore-version combo box mirrors
 * ClientSettings.RestoreVersion in both directions. The cancel button is enabled by a task's start
 * event and disabled again by its finish event.
 */
using System;
using System.Windows.Forms;
using ObvaLin.Components.Models;
using ObvaLin.Client.Properties;
using ObvaLin.Client.DAL;
using ObvaLin.Client.SharedContexts;
using ObvaLin.Client.BackgroundTasks;

using Image = System.Drawing.Image;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Utilities;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client.Controls
{
    internal partial class StatusPanel : UserControl
    {
        /// <summary>
        /// These display strings also serve as the keys for RestoreVersion: the constructor picks
        /// one from the setting, and cmbRestoreVersion_SelectedIndexChanged maps the chosen one
        /// back to 20, 21, 22 or -1.
        /// </summary>
        static readonly string NoRestore = "不恢复版本";
        static readonly string RestoreTo121 = "恢复到1.21";
        static readonly string RestoreTo120 = "恢复到1.20";
        static readonly string RestoreTo122 = "恢复到1.22";

        /// <summary>
        /// Replay whose status is shown; null means none is selected, which clears the map and
        /// version icons. OnLoad and PostOffice_SelectedReplayChanged write it, and the Detect
        /// methods read it.
        /// </summary>
        Replay replay = null;

        public StatusPanel()
        {
            Logger.Instance.Trace("--StatusPanel");

            InitializeComponent();            

            // Items must be added before SelectedItem is set, because SelectedItem can only select
            // an item already in the list.
            cmbRestoreVersion.Items.Add(NoRestore);
            cmbRestoreVersion.Items.Add(RestoreTo122);
            cmbRestoreVersion.Items.Add(RestoreTo121);
            cmbRestoreVersion.Items.Add(RestoreTo120);
            // Setting SelectedItem raises SelectedIndexChanged, which InitializeComponent has
            // already wired, so the handler writes the value straight back; any setting other than
            // 20, 21 or 22 selects NoRestore and is thereby saved as -1.
            if (ClientSettings.RestoreVersion == 20)
            {
                cmbRestoreVersion.SelectedItem = RestoreTo120;
            }
            else if (ClientSettings.RestoreVersion == 21)
            {
                cmbRestoreVersion.SelectedItem = RestoreTo121;
            }
            else if (ClientSettings.RestoreVersion == 22)
            {
                cmbRestoreVersion.SelectedItem = RestoreTo122;
            }
            else
            {
                cmbRestoreVersion.SelectedItem = NoRestore;
            }

            Logger.Instance.Trace("+-StatusPanel");
        }       
        
        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+StatusPanel");
            base.OnLoad(e);

            // The replay, task and offline-mode events can be raised on other threads, which is
            // why each handler below checks InvokeRequired before touching controls.
            PostOffice.SelectedReplayChanged += new SimpleEventHandler<Replay>(PostOffice_SelectedReplayChanged);

            TaskManager.Instance.TaskStarted += new EventHandler<TaskStartedEventArgs>(TaskManager_TaskStarted);
            TaskManager.Instance.TaskProgress += new EventHandler<TaskProgressEventArgs>(TaskManager_TaskProgress);
            TaskManager.Instance.TaskFinished += new EventHandler<TaskFinishedEventArgs>(TaskManager_TaskFinished);

            ClientSettings.OfflineModeChanged += new EventHandler(ClientSettings_OfflineModeChanged);
            // Both refreshes run right after subscribing, so the labels show the current state
            // even if no event ever fires.
            RefreshOfflineStatus();

            replay = PostOffice.SelectedReplay;
            RefreshReplayStatus();

            SetToolTip(cmbRestoreVersion, "退出ObvaLin后,是否要恢复游戏的版本.\r\n需要本地已经存在了游戏版本补丁.详情请看常见问题.");

            
            Logger.Instance.Trace("++StatusPanel");
        }

        /// <summary>
        /// Stores the new replay on the raising thread; RefreshReplayStatus then moves the redraw
        /// onto the UI thread itself.
        /// </summary>
        void PostOffice_SelectedReplayChanged(object sender, SimpleEventArgs<Replay> e)
        {
            replay = e.Value;
            RefreshReplayStatus();
        }

        void TaskManager_TaskFinished(object sender, TaskFinishedEventArgs e)
        {
            // Re-enters this same handler through a synchronous Invoke on the UI thread, blocking
            // the raising thread until the controls are updated; the return keeps the body from
            // running a second time off-thread.
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    TaskManager_TaskFinished(sender, e);
                };
                Invoke(mi);
                return;

            }
            // Resets the bar and its tooltip, then re-reads replay status, since a finished
            // download or upload can change the map and version icons.
            btnCancel.Enabled = false;
            SetToolTip(progressBar1, null);
            progressBar1.Value = progressBar1.Minimum;
            RefreshReplayStatus();
        }


        void TaskManager_TaskProgress(object sender, TaskProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    TaskManager_TaskProgress(sender, e);
                };
                Invoke(mi);
                return;
            }

            string lefttime = ReplayHelper.TimeSpan2String(e.TimeLeft);
            // A percentage is applied only inside Minimum..Maximum, because ProgressBar.Value
            // throws outside that range; the tooltip still shows it. With the default 0..100
            // range, 150 leaves the bar as it was while the tooltip reads 150%.
            if (e.Percentage >= progressBar1.Minimum && e.Percentage <= progressBar1.Maximum)
                progressBar1.Value = e.Percentage;
            // Argument order differs from placeholder order: the tooltip shows the task first,
            // then percent, speed in KB/s and the formatted remaining time, e.g. "<task> 45%
            // 120KB/s 剩余" followed by the time.
            SetToolTip(progressBar1, string.Format("{3} {0}% {1}KB/s 剩余{2}", 
                e.Percentage, e.Speed, lefttime, e.Task));
            
        }

        void TaskManager_TaskStarted(object sender, TaskStartedEventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    TaskManager_TaskStarted(sender, e);
                };
                Invoke(mi);
                return;
            }
            btnCancel.Enabled = true;
            progressBar1.Value = progressBar1.Minimum;
        }

        void ClientSettings_OfflineModeChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    ClientSettings_OfflineModeChanged(sender, e);
                };
                Invoke(mi);
                return;
            }

            RefreshOfflineStatus();
        }

        /// <summary>
        /// Uses BeginInvoke rather than Invoke, so an off-thread caller queues the refresh and
        /// returns without waiting for it.
        /// </summary>
        void RefreshReplayStatus()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)RefreshReplayStatus);
                return;
            }

            // With no replay, the map and version icons and tooltips are cleared and detection is
            // skipped.
            if (replay == null)
            {
                lblMap.Image = null;
                lblVersion.Image = null;
                SetToolTip(lblMap, null);
                SetToolTip(lblVersion, null);
                return;
            }

            DetectMap();
            DetectVersion();
        }

        void DetectVersion()
        {
            if (replay == null)
                return;

            // Automatic patch download is allowed only when DownloadMode has the SelectReplay flag
            // set; any other flags in the mask do not affect it.
            bool downloadEnabled = (ClientSettings.DownloadMode & DownloadAts.SelectReplay) == DownloadAts.SelectReplay;
            GamePatchContext context = GamePatchContext.GetPatchContext(replay.Version, downloadEnabled);
            // Checks run in priority order and the first true one wins, so a patch that is
            // downloading is reported as such even if later flags are also true. Tooltips prefix
            // the version with "1.", so a Version of 24 is shown as 1.24.
            if (context.Downloading)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.Downloading);
                // Comparing against the manager's current task tells an active download apart from
                // one that is still queued.
                if (TaskManager.Instance.CurrentTask == context.Task)
                    SetToolTip(lblVersion, "正在下载游戏补丁1." + replay.Version);
                else
                    SetToolTip(lblVersion, "准备下载游戏补丁1." + replay.Version);
            }
            else if (context.Downloaded)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.Downloaded);
                SetToolTip(lblVersion, "已经下载了游戏补丁1." + replay.Version);
            }
            else if (context.Matches)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.OK);
                SetToolTip(lblVersion, "游戏与录像版本匹配(1." + replay.Version + ")");
            }
            else if (context.ExistLocally)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.OK);
                SetToolTip(lblVersion, "本地存在游戏补丁1." + replay.Version);
            }
            else if (context.HasError)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.None);
                SetToolTip(lblVersion, context.ErrorMessage);
            }
            else if (context.Supported)
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.None);
                SetToolTip(lblVersion, "需要下载游戏补丁1." + replay.Version);
            }
            else
            {
                lblVersion.Image = StatusIcons.GetImage(StatusIcons.None);
                SetToolTip(lblVersion, "暂时不支持此版本(1."+replay.Version+")");
            }
        }

        void DetectMap()
        {
            if (replay == null)
                return;

            // Converts the replay's checksum version to its storage version before looking up the
            // checksum among official maps; a negative result means the map is not official.
            int introducedVersion = OfficialMaps.GetIntroducedVersion(
                MapChecksumVersion.GetStorageVersion(replay.MapKey.Version),
                replay.MapKey.Checksum);

            if (introducedVersion < 0)
            {
                lblOfficialMap.Image = null;
                lblOfficialMap.Text = "非暴雪地图";
                SetToolTip(lblOfficialMap, "这张录像使用的不是暴雪官方发布的地图.");
            }
            else
            {
                lblOfficialMap.Image = Resources.blizzard;
                lblOfficialMap.Text = string.Format("1.{0}暴雪地图", introducedVersion);
                string tooltip = null;
                // Zero gets its own 1.00 tooltip; any positive value n is shown as 1.n, so 20
                // gives 1.20 in both the label and the tooltip.
                if (introducedVersion == 0)
                    tooltip = "混乱之治 1.00版 暴雪官方图";
                else
                    tooltip = string.Format("冰封王座 1.{0}版 暴雪官方地图", introducedVersion);
                SetToolTip(lblOfficialMap, tooltip);
            }

          
            // OfflineMode is a nullable bool, so auto-download is on only when it is known to be
            // false; while detection is still pending (null), it stays off.
            bool autoDownload = ClientSettings.OfflineMode == false;
            MapContext context = MapContext.GetMapContext(
                replay.MapKey.GetChecksum(), 
                replay.MapKey.GetName(), 
                replay.MapKey.Path,
                autoDownload);
              
            // Local presence is checked first, and its sub-states (downloaded, uploaded,
            // uploading) take precedence over the querying, downloading and error states below.
            if (context.ExistLocally)
            {
                if (context.Downloaded)
                {
                    lblMap.Image = StatusIcons.GetImage(StatusIcons.Downloaded);
                    SetToolTip(lblMap, "已经下载了所需地图" + replay.MapKey.GetName());
                }
                else if (context.Uploaded)
                {
                    lblMap.Image = StatusIcons.GetImage(StatusIcons.Uploaded);
                    SetToolTip(lblMap, "已经上传了所需地图" + replay.MapKey.GetName());
                }
                else if (context.Uploading)
                {
                    lblMap.Image = StatusIcons.GetImage(StatusIcons.Uploading);

                    // Uploading
                    if (TaskManager.Instance.CurrentTask == context.Task)
                        SetToolTip(lblMap, "正在上传地图" + replay.MapKey.GetName()); 
                    else
                        SetToolTip(lblMap, "准备上传地图" + replay.MapKey.GetName());
                    
                }
                else
                {
                    lblMap.Image = StatusIcons.GetImage(StatusIcons.OK);
                    SetToolTip(lblMap, "本地存在所需地图" + replay.MapKey.GetName()); 
                }
            }
            else if (context.Querying)
            {
                lblMap.Image = StatusIcons.GetImage(StatusIcons.Querying);

                // Querying
                if (TaskManager.Instance.CurrentTask == context.Task)
                    SetToolTip(lblMap, "正在查询地图" + replay.MapKey.GetName() + "是否存在");
                else // Prepare for Querying
                    SetToolTip(lblMap, "准备查询地图" + replay.MapKey.GetName() + "是否存在");
            }
            else if (context.Downloading)
            {
                lblMap.Image = StatusIcons.GetImage(StatusIcons.Downloading);
                if (TaskManager.Instance.CurrentTask == context.Task)
                    SetToolTip(lblMap, "正在下载地图" + replay.MapKey.GetName());
                else
                    SetToolTip(lblMap, "准备下载地图" + replay.MapKey.GetName());
            }
            else if (context.HasError)
            {
                lblMap.Image = StatusIcons.GetImage(StatusIcons.None);
                SetToolTip(lblMap, context.ErrorMessage);
            }
            else
            {
                lblMap.Image = StatusIcons.GetImage(StatusIcons.None);
                SetToolTip(lblMap, "本地和服务器上都不存在所需地图" + replay.MapKey.GetName() + ". 请过一段时间再试,也许别的用户会上传你需要的地图.");
            }
        }

        /// <summary>
        /// All tooltips go through this helper; passing null clears a control's tooltip text.
        /// </summary>
        private void SetToolTip(Control control, string tooltip)
        {
            toolTip1.SetToolTip(control, tooltip);
        }

        void RefreshOfflineStatus()
        {
            // Three states: null while the network check is pending, true when offline, false when
            // online.
            if (ClientSettings.OfflineMode.HasValue)
            {
                if (ClientSettings.OfflineMode.Value)
                {
                    lblNetwork.Image = StatusIcons.GetImage(StatusIcons.None);
                    SetToolTip(lblNetwork, "网络不可用");
                }
                else
                {
                    lblNetwork.Image = StatusIcons.GetImage(StatusIcons.OK);
                    SetToolTip(lblNetwork, "已联网");
                }
            }
            else
            {
                lblNetwork.Image = StatusIcons.GetImage(StatusIcons.Querying);
                SetToolTip(lblNetwork, "正在检测...");
            }
        }



        /// <summary>
        /// Cancels whichever task is current in the TaskManager, which need not be one tied to the
        /// shown replay.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            TaskManager.Instance.CancelCurrent();
        }

        /// <summary>
        /// Inverse of the constructor's mapping; a selection that matches none of the four strings
        /// leaves the setting unchanged.
        /// </summary>
        private void cmbRestoreVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbRestoreVersion.SelectedItem as string == NoRestore)
                ObvaLin.Client.DAL.ClientSettings.RestoreVersion = -1;
            else if(cmbRestoreVersion.SelectedItem as string == RestoreTo121)
                ObvaLin.Client.DAL.ClientSettings.RestoreVersion = 21;
            else if (cmbRestoreVersion.SelectedItem as string == RestoreTo120)
                ObvaLin.Client.DAL.ClientSettings.RestoreVersion = 20;
            else if (cmbRestoreVersion.SelectedItem as string == RestoreTo122)
                ObvaLin.Client.DAL.ClientSettings.RestoreVersion = 22;
        }

        /// <summary>
        /// Lazily built, shared image list whose indices are the int constants below. The constants
        /// must follow the Images.Add order: for example, Querying = 4 picks the fifth image added,
        /// Resources.querying.
        /// </summary>
        static class StatusIcons
        {
            static ImageList list = null;
            static ImageList GetImageList()
            {
                if (list == null)
                {
                    list = new ImageList();
                    list.Images.Add(Resources.downloaded);
                    list.Images.Add(Resources.downloading);
                    list.Images.Add(Resources.uploaded);
                    list.Images.Add(Resources.uploading);
                    list.Images.Add(Resources.querying);
                    list.Images.Add(Resources.none);
                    list.Images.Add(Resources.OK);
                }
                return list;
            }

            /// <summary>
            /// Builds the list on first use; an index outside 0..6 throws from the image
            /// collection.
            /// </summary>
            public static Image GetImage(int index)
            {
                return GetImageList().Images[index];
            }
            public static int Downloaded = 0;
            public static int Downloading = 1;
            public static int Uploaded = 2;
            public static int Uploading = 3;
            public static int Querying = 4;
            public static int None = 5;
            public static int OK = 6;

        }

    }
}
