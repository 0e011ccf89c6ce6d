/*
 * Keeps a FileSystemWatcher on the Warcraft 3 replay folder running while auto-rename or auto-save
 * of replays is enabled, and acts on each new .w3g file. RefreshStatus is the one place that
 * starts, retargets or pauses the watcher. It runs at construction and again whenever either
 * setting or the game path changes. A created file is polled until it can be opened exclusively,
 * then passed to PerformActionsToReplayFile. That method parses the file, may skip short games,
 * saves it and renames LastReplay.w3g as the settings ask. Dispose detaches the instance from the
 * static settings events.
 */
using System;
using System.IO;
using System.Security;
using System.Threading;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Exceptions;

namespace ObvaLin.Client {
    /// <summary>
    /// 录像的文件监视服务：
    /// 如果设置“自动重命名最后录像”，将重命名自"预定义朴素格式"的最新生成录像；
    /// 如果设置“自动保存录像”，将监视 Warcraft 3 录像目录创建新的录像，并保存。
    /// </summary>
    class ReplayFileWatcher : IDisposable {
        // 文件系统监视器
        private FileSystemWatcher watcher;

        /// <summary>
        /// Construction can throw PermissionException from RefreshStatus, and the settings handlers
        /// are attached only after that first refresh has succeeded.
        /// </summary>
        public ReplayFileWatcher() {
            RefreshStatus();
            // These are static events, so each subscription keeps this instance reachable until
            // Dispose removes it.
            ClientSettings.AutoRenameLastReplayChanged += ClientSettings_AutoRenameLastReplayChanged;
            ClientSettings.AutoSaveReplayChanged += ClientSettings_AutoSaveReplayChanged;
            ClientSettings.War3PathChanged += ClientSettings_War3PathChanged;
        }

        /// <summary>
        /// 按当前设置刷新监视服务的状态
        /// </summary>
        private void RefreshStatus() {
            try { // 这两个状态中的一个为 true 时表示监视目录，反之则停止监视目录
                if (ClientSettings.AutoRenameLastReplay || ClientSettings.AutoSaveReplay) {

                    // 立即对 lastreplay.w3g 作相应的设置的操作
                    if (ClientSettings.AutoRenameLastReplay) {
                        // The watcher only reports files created from now on, so a LastReplay.w3g
                        // already on disk is handled here.
                        string file = Path.Combine(ClientSettings.War3ReplayDirectory, "LastReplay.w3g");
                        if (File.Exists(file)) {
                            PerformActionsToReplayFile(file);
                        }
                    }

                    // The watched folder is the replay subfolder of War3Path and is created if it
                    // is absent, so the watcher is always given an existing directory.
                    string path = Path.Combine(ClientSettings.War3Path, "replay");
                    if (!Directory.Exists(path)) {
                        Directory.CreateDirectory(path);
                    }
                    if (watcher == null) {
                        watcher = new FileSystemWatcher();
                        watcher.Path = path;
                        watcher.Filter = "*.w3g";
                        // Only name-level changes are tracked and only Created is handled, so
                        // writes to the content of an existing file are not reported.
                        watcher.NotifyFilter = NotifyFilters.FileName;
                        watcher.Created += FileCreated;
                        watcher.EnableRaisingEvents = true;
                    }
                    else {
                        // Setting Path to an invalid directory throws ArgumentException, which the
                        // handler below logs.
                        watcher.Path = path;
                        watcher.EnableRaisingEvents = true;
                    }
                }
                else {
                    // Turning both settings off only pauses event raising; the watcher object is
                    // kept and re-enabled by the else branch above when a setting is turned back
                    // on.
                    if (watcher != null) {
                        watcher.EnableRaisingEvents = false;
                    }
                }
            }
            catch (UnauthorizedAccessException e) {
                // Access failures are rethrown as PermissionException and so reach the
                // constructor's caller or whoever raised the settings event. Argument errors, such
                // as a bad path, are only logged.
                throw new PermissionException("启动录像文件监视", e);
            }
            catch (ArgumentException e) {
                Logger.Instance.Exception(e);
            }
        }

        private void ClientSettings_AutoRenameLastReplayChanged(object sender, EventArgs e) {
            RefreshStatus();
        }

        private void ClientSettings_AutoSaveReplayChanged(object sender, EventArgs e) {
            RefreshStatus();
        }

        private void ClientSettings_War3PathChanged(object sender, EventArgs e) {
            RefreshStatus();
        }

        private void FileCreated(object sender, FileSystemEventArgs e) {
            // Returns at once when both settings are off.
            if (!(ClientSettings.AutoSaveReplay || ClientSettings.AutoRenameLastReplay))
                return;

            try {
                // 等待文件被创建完全再操作
                for (int i = 0; !IsFileReady(e.FullPath); ++i) {
                    // The loop polls at most 22 times. For i from 0 to 20 it sleeps 100 ms after
                    // each failed check, and the failed check at i = 21 gives up. A file still
                    // locked after about 2.1 seconds is skipped, and so is a file deleted while
                    // waiting.
                    if (i > 20) return;
                    if (!File.Exists(e.FullPath)) return;
                    Thread.Sleep(100);
                }
            }
            catch (IOException ex) {
                Logger.Instance.Exception(ex);
                return;
            }
            catch (ArgumentException ex) {
                Logger.Instance.Exception(ex);
                return;
            }
            catch (UnauthorizedAccessException ex) {
                Logger.Instance.Exception(ex);
                return;
            }
            catch (SecurityException ex) {
                Logger.Instance.Exception(ex);
                return;
            }

            // Reached only after the file opened with FileShare.None, so no other handle held it
            // at that moment.
            PerformActionsToReplayFile(e.FullPath);
        }

        private static void PerformActionsToReplayFile(string file) {
            try {
                FileReplaySource source = new FileReplaySource(file);
                Components.Models.Replay replay = source.GetReplay();

                // 忽略过短比赛时间的录像
                if (ClientSettings.IgnoreShortReplays && replay.GameLength < new TimeSpan(0, 3, 0))
                    return;

                // Auto-save keeps the file's own name unless that name is LastReplay (compared
                // case-insensitively); then a name is built from the parsed replay by the rename
                // options. A notification with the replay hash is posted only when SaveReplay
                // returns true.
                if (ClientSettings.AutoSaveReplay) {
                    string replayName = Path.GetFileNameWithoutExtension(file);
                    if (replayName.Equals("LastReplay", StringComparison.OrdinalIgnoreCase)) {
                        replayName = RenameOptions.GetOptions().GetReplayString(replay);
                    }

                    if (ReplaysDataProvider.Instance.SaveReplay(replay, replayName))
                        PostOffice.NotifyReplaySaved(replay.Hash);
                }

                string filename = Path.GetFileName(file);
                // Renaming applies only to a file named LastReplay.w3g (compared
                // case-insensitively) and runs after any save.
                if (string.Equals(filename,"LastReplay.w3g",StringComparison.OrdinalIgnoreCase) && ClientSettings.AutoRenameLastReplay) {
                    RenameOptions.GetOptions().RenameFile(file);
                }
            }
            catch (ReplayParserException e) {
                // Parse, access, contract and I/O failures are logged so one bad replay does not
                // stop later files from being handled; other exception types propagate.
                Logger.Instance.Exception(e);
            }
            catch (UnauthorizedAccessException e) {
                Logger.Instance.Exception(e);
            }
            catch (ContractBrokenException e) {
                Logger.Instance.Exception(e);
            }
            catch (IOException e) {
                Logger.Instance.Exception(e);
            }

        }

        static bool IsFileReady(String filename) {
            // If the file can be opened for exclusive
            FileInfo fi = new FileInfo(filename);
            try {
                // Opening with FileShare.None throws IOException while another handle is open,
                // such as while the game is still writing. A missing file lands in the same catch
                // as FileNotFoundException. An access denial is not caught here and reaches
                // FileCreated, which logs it.
                FileStream fs = fi.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                fs.Close();
                return true;
            }
            catch (IOException) {
                return false;
            }
        }   // end IsFileReady


        public override string ToString() {
            return "录像目录监视模块";
        }


        public void Dispose() {
            ClientSettings.AutoRenameLastReplayChanged -= ClientSettings_AutoRenameLastReplayChanged;
            ClientSettings.AutoSaveReplayChanged -= ClientSettings_AutoSaveReplayChanged;
            ClientSettings.War3PathChanged -= ClientSettings_War3PathChanged;
            // The watcher exists only if a setting was enabled at some point.
            if (watcher != null)
                watcher.Dispose();
            GC.SuppressFinalize(this);
        }
    }

}
