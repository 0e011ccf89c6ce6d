/*
 * Connects two PostOffice events to game-version handling. A change request is turned into a patch
 * setup, and a stored restore version is applied when the application exits. ManualSetUpVersion
 * first compares the requested number with GameVersion.War3Version. It then asks GamePatchContext
 * for a context for that version and reports one of three outcomes through Alerter: success, the
 * context's own error message, or a general failure notice.
 */
using System.Collections.Generic;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using System.Windows.Forms;
using ObvaLin.Client.SharedContexts;

namespace ObvaLin.Client.Controllers
{
    [Controller]
    internal class GameVersionController : IObvaLinController
    {
        /// <summary>
        /// Only subscribes handlers; the class keeps no fields, so each request is handled on its
        /// own.
        /// </summary>
        public void Init()
        {
            PostOffice.ChangeGameVersionRequested += this.PostOffice_ChangeGameVersionRequested;
            // The version chosen in the status panel ("退出时") is put back when the program exits.
            PostOffice.ApplicationExiting += delegate { if (ClientSettings.RestoreVersion != -1) GameVersion.SetupVersion(ClientSettings.RestoreVersion); };
        }

        void PostOffice_ChangeGameVersionRequested(object sender, SimpleEventArgs<int> e)
        {
            // The value is the minor version number only; messages put "1." in front, so 22 is
            // shown as 1.22.
            int patchVersion = e.Value;
            ManualSetUpVersion(patchVersion);
        }
        #region IObvaLinController 成员

        public string Name
        {
            get { return "游戏版本管理组件"; }
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// 手工更改当前的补丁版本。此时补丁版本必须已经下载到本地。
        /// 此方法会提示补丁版本是否已经在下载中或已经下载。
        /// </summary>
        private static void ManualSetUpVersion(int version)
        {
            if (GameVersion.War3Version == version)
            {
                Alerter.Alert("当前的游戏版本已经是1."
                        + version + "了!",
                        AlertType.Message);
                return;
            }
            // 当前补丁没有适当的替换补丁时，如果自动下载开关没有打开，则：
            // 1.如果允许手动下载，实际上是已经下载了的补丁文件，此时是会安装的
            // 2.如果不允许下载，则下载文件，不会安装
            bool autoDownloadOn = !ClientSettings.OfflineMode.GetValueOrDefault(true)
                && (ClientSettings.DownloadMode & DownloadAts.Manual) == DownloadAts.Manual;
            // Downloads are allowed only when OfflineMode is explicitly false and the Manual bit
            // is set in DownloadMode. A null OfflineMode counts as offline. The bit is tested by
            // masking, so other bits may also be set.
            GamePatchContext patchCxt = GamePatchContext.GetPatchContext(version, autoDownloadOn);
            // A false result from Setup covers both a failure and a patch that is not ready yet.
            // HasError tells them apart, so the context's error text is shown only when it has
            // one.
            if (patchCxt.Setup())
            {
                Alerter.Alert("已经将游戏的版本更改到了1." + version, AlertType.Message);
            }
            else if (patchCxt.HasError)
            {
                Alerter.Alert(patchCxt.ErrorMessage, AlertType.Error);
            }
            else
            {
                Alerter.Alert(
                    "未能更改游戏版本,可能是升级补丁不存在,或正在下载中.",
                    AlertType.Message);
            }
        }
        #endregion
    }
}
