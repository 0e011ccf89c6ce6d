/*
 * A user control whose toolbar turns clicks into requests on PostOffice or writes to
 * ClientSettings, and turns events from both back into button states. Each toggle button writes
 * its Checked value to a ClientSettings property, and the constructor subscribes to the matching
 * Changed event so the button follows the setting when it changes elsewhere. PostOffice selection
 * events enable the watch, note and save buttons and fill the search box, being re-posted to the
 * UI thread when raised on another thread. OnLoad adds one button per external tool after the
 * launch button, and ProcessShortcut lets the hosting window route its keyboard shortcuts here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Client.AutoUpdate;
using ObvaLin.Client.Dialogs;
using ObvaLin.Components.Models;
using ObvaLin.Client.Controllers;
using ObvaLin.Client.Properties;

namespace ObvaLin.Client
{
    public partial class MyToolBar : UserControl
    {
        /// <summary>
        /// Bold copy of the control's font used to mark the current game version in the version
        /// drop-down; rebuilt and the old one disposed each time the drop-down opens.
        /// </summary>
        private Font boldVersionFont;

        public MyToolBar()
        {
            Logger.Instance.Trace("--MyToolBar");
            InitializeComponent();
            // Every toggle starts from the stored setting before its Changed handler is attached,
            // so the first paint already matches ClientSettings.
            btnRenameLastReplay.Checked = ClientSettings.AutoRenameLastReplay;
            ClientSettings.AutoRenameLastReplayChanged += this.ClientSettings_AutoRenameLastReplayChanged;
            btnKeyboardFilter.Checked = ClientSettings.EnableKeyboardHook;
            // The Win-key, hold-Alt, next-replay and mouse-wheel buttons are usable only while the
            // keyboard hook is on; the hook's Changed handler keeps this rule in step.
            btnDisableWin.Enabled = ClientSettings.EnableKeyboardHook;
            btnHoldAlt.Enabled = ClientSettings.EnableKeyboardHook;
            btnWatchNextReplay.Enabled = ClientSettings.EnableKeyboardHook;
            btnMouseWheelTuningReplaySpeed.Enabled = ClientSettings.EnableKeyboardHook;
            ClientSettings.EnableKeyboardHookChanged += this.ClientSettings_EnableKeyboardHookChanged;
            btnDisableWin.Checked = ClientSettings.PreventWinKey;
            ClientSettings.PreventWinKeyChanged += this.ClientSettings_PreventWinKeyChanged;
            btnHoldAlt.Checked = ClientSettings.HoldAltKey;
            ClientSettings.HoldAltKeyChanged += this.ClientSettings_HoldAltKeyChanged;
            btnMouseWheelTuningReplaySpeed.Checked = ClientSettings.MouseWheelTuneReplaySpeed;
            ClientSettings.MouseWheelTuneReplaySpeedChanged += this.ClientSettings_MouseWheelTuneReplaySpeedChanged;
            // Nothing is selected yet, so the selection-dependent buttons start disabled until
            // SelectedReplayInfosChanged reports a selection.
            btnWatch.Enabled = false;
            btnNote.Enabled = false;
            btnSave.Enabled = false;
            PostOffice.SelectedReplayInfosChanged += PostOffice_SelectedReplayInfosChanged;
            PostOffice.SelectedPlayersChanged += PostOffice_SelectedPlayersChanged;
            Logger.Instance.Trace("+-MyToolBar");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 在启动游戏按钮后面插入扩展工具按钮
            int insertIndex = toolStrip1.Items.IndexOf(btnLaunchWar3) + 1;
            foreach (var tool in ExternalTools.GetTools())
            {
                ToolStripButton btn = new ToolStripButton(tool.Name, tool.Icon);
                btn.Tag = tool;
                btn.Click += this.btnExternalTool_Click;
                btn.Size = new Size(36, 36);
                // A tool without an icon shows its name as text instead, so the button is never
                // blank.
                btn.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                if (tool.Icon != null)
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                else
                    btn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btn.ToolTipText = string.Format("启动{0}", tool.Name);
                toolStrip1.Items.Insert(insertIndex++, btn);
            }
        }

        /// <summary>
        /// Shared click handler for every tool button added in OnLoad; the tool to run is read back
        /// from the button's Tag, and a sender or Tag of another type does nothing.
        /// </summary>
        private void btnExternalTool_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = sender as ToolStripButton;
            if (btn != null)
            {
                ExternalTool tool = btn.Tag as ExternalTool;
                if (tool != null)
                    tool.Run();
            }
        }

        private void PostOffice_SelectedPlayersChanged(object sender, SimpleEventArgs<List<Player>> e)
        {
            // The event can be raised off the UI thread; BeginInvoke re-posts the same call with
            // the same arguments to the UI thread without blocking the raiser, and the else branch
            // then runs there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                      {
                          PostOffice_SelectedPlayersChanged(sender, e);
                      }));
            }
            else
            {
                // The list is rebuilt from scratch on each event, leaving out computer players and
                // players with a null or empty name.
                cmbSearch.Items.Clear();
                foreach (Player player in e.Value)
                {
                    if (!player.IsComputer)
                        if (!string.IsNullOrEmpty(player.Name))
                            cmbSearch.Items.Add(player.Name);
                }
                // The first human player's name is preselected so Enter or the search button can
                // search right away.
                if (cmbSearch.Items.Count > 0)
                    cmbSearch.SelectedIndex = 0;
            }
        }

        private void PostOffice_SelectedReplayInfosChanged(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                     {
                         PostOffice_SelectedReplayInfosChanged(sender, e);
                     }));
            }
            else
            {
                // Zero selected disables all three buttons; one enables all three; two or more
                // leave note disabled, because btnNote_Click only acts on a selection of exactly
                // one.
                if (e.Value.Count == 0)
                {
                    btnWatch.Enabled = false;
                    btnNote.Enabled = false;
                    btnSave.Enabled = false;
                }
                else if (e.Value.Count == 1)
                {
                    btnWatch.Enabled = true;
                    btnNote.Enabled = true;
                    btnSave.Enabled = true;
                }
                else
                {
                    btnWatch.Enabled = true;
                    btnNote.Enabled = false;
                    btnSave.Enabled = true;
                }
            }
        }

        private void ClientSettings_HoldAltKeyChanged(object sender, EventArgs e)
        {
            btnHoldAlt.Checked = ClientSettings.HoldAltKey;
        }

        private void ClientSettings_PreventWinKeyChanged(object sender, EventArgs e)
        {
            btnDisableWin.Checked = ClientSettings.PreventWinKey;
        }

        private void ClientSettings_MouseWheelTuneReplaySpeedChanged(object sender, EventArgs e)
        {
            btnMouseWheelTuningReplaySpeed.Checked = ClientSettings.MouseWheelTuneReplaySpeed;
        }

        private void ClientSettings_EnableKeyboardHookChanged(object sender, EventArgs e)
        {
            // Besides mirroring the toggle, this re-applies the rule that the hook-dependent
            // buttons are enabled only while the hook is on.
            btnKeyboardFilter.Checked = ClientSettings.EnableKeyboardHook;
            btnDisableWin.Enabled = ClientSettings.EnableKeyboardHook;
            btnHoldAlt.Enabled = ClientSettings.EnableKeyboardHook;
            btnWatchNextReplay.Enabled = ClientSettings.EnableKeyboardHook;
            btnMouseWheelTuningReplaySpeed.Enabled = ClientSettings.EnableKeyboardHook;
        }

        private void ClientSettings_AutoRenameLastReplayChanged(object sender, EventArgs e)
        {
            btnRenameLastReplay.Checked = ClientSettings.AutoRenameLastReplay;
        }

        /// <summary>
        /// The main window's keys that the tooltips advertise: Ctrl+O opens a replay, Ctrl+D goes
        /// to the desktop, Ctrl+R to the game's replay folder. Returns whether the key was one.
        /// </summary>
        internal bool ProcessShortcut(Keys keyData)
        {
            // Each key combination is compared exactly, so extra modifiers such as Ctrl+Shift+O
            // fall through to return false and the caller keeps handling the key.
            if (keyData == (Keys.Control | Keys.O))
                btnOpenReplay_Click(this, EventArgs.Empty);
            else if (keyData == (Keys.Control | Keys.D))
                btnGoDesktop_ButtonClick(this, EventArgs.Empty);
            else if (keyData == (Keys.Control | Keys.R))
                btnGoReplaysFolder_Click(this, EventArgs.Empty);
            else
                return false;
            return true;
        }

        private void btnGoDesktop_ButtonClick(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            PostOffice.RequestGoToDirectory(path);
        }

        private void btnGoReplaysFolder_Click(object sender, EventArgs e)
        {
            // The replay folder is the "replay" subfolder of the configured game path.
            string path = Path.Combine(ClientSettings.War3Path, @"replay");
            PostOffice.RequestGoToDirectory(path);
        }

        private void btnOpenReplay_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                // Only .w3g files are offered, and nothing is requested if the dialog is
                // cancelled.
                openDialog.Filter = @"冰封王座录像(*.w3g)|*.w3g";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    PostOffice.RequestOpenReplayFile(openDialog.FileName);
                }
            }
        }

        /// <summary>
        /// All eight version menu items share this handler; the sender is matched by reference and
        /// mapped to its minor version number, so the "1.20" item requests 20. A sender that
        /// matches none of them sends no request.
        /// </summary>
        private void mnuVersions_Click(object sender, EventArgs e)
        {
            if (sender == mnuVersions122)
            {
                PostOffice.RequestChangeGameVersion(22);
            }
            else if (sender == mnuVersions121)
            {
                PostOffice.RequestChangeGameVersion(21);
            }
            else if (sender == mnuVersions120)
            {
                PostOffice.RequestChangeGameVersion(20);
            }
            else if (sender == mnuVersions119)
            {
                PostOffice.RequestChangeGameVersion(19);
            }
            else if (sender == mnuVersions118)
            {
                PostOffice.RequestChangeGameVersion(18);
            }
            else if (sender == mnuVersions117)
            {
                PostOffice.RequestChangeGameVersion(17);
            }
            else if (sender == mnuVersions116)
            {
                PostOffice.RequestChangeGameVersion(16);
            }
            else if (sender == mnuVersions115)
            {
                PostOffice.RequestChangeGameVersion(15);
            }
        }

        /// <summary>
        /// 批量改名
        /// </summary>
        private void btnAutoRename_ButtonClick(object sender, EventArgs e)
        {
            PostOffice.RequestMassRename(null);
        }

        private void mnuRenameSettings_Click(object sender, EventArgs e)
        {
            PostOffice.RequestModifyRenameSttings();
        }

		private void btnRenameLastReplay_Click(object sender, EventArgs e)
		{
            // With CheckOnClick, the button has already flipped Checked by the time Click runs, so
            // the new state is what gets stored; the same holds for the other toggle handlers
            // below.
            ClientSettings.AutoRenameLastReplay = btnRenameLastReplay.Checked;
		}

        private void btnKeyboardFilter_Click(object sender, EventArgs e)
        {
            ClientSettings.EnableKeyboardHook = btnKeyboardFilter.Checked;
        }

        private void btnDisableWin_Click(object sender, EventArgs e)
        {
            ClientSettings.PreventWinKey = btnDisableWin.Checked;
        }

        private void btnHoldAlt_Click(object sender, EventArgs e)
        {
            ClientSettings.HoldAltKey = btnHoldAlt.Checked;
        }

        private void btnMouseWheelTuningReplaySpeed_Click(object sender, EventArgs e)
        {
            ClientSettings.MouseWheelTuneReplaySpeed = btnMouseWheelTuningReplaySpeed.Checked;
        }
        
        private void btnLaunchWar3_Click(object sender, EventArgs e)
        {
            PostOffice.RequestLaunchWar3();
        }

        private void btnMassSave_Click(object sender, EventArgs e)
        {
            PostOffice.RequestMassSave(null);
        }

        private void btnMapManage_Click(object sender, EventArgs e)
        {
            PostOffice.RequestAddMaps();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // Settings, history and about forms are shown modally and disposed by the using block
            // once closed.
            using (SettingsForm form = new SettingsForm())
            {
                form.ShowDialog();
            }
        }

        private void mnuFaq_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.helpsite.example/home/faq.replay");
        }

        private void mnuHistory_Click(object sender, EventArgs e)
        {
            using (ChangesForm form = new ChangesForm())
            {
                form.ShowDialog();
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog();
            }
        }

        private void mnuCheckUpdate_Click(object sender, EventArgs e)
        {
            // When an upgrade is accepted, the last check time is set to DateTime.MinValue and
            // saved before PerformUpgrade and Application.Restart, since the restart ends the
            // current process.
            AutoUpdater updater = new AutoUpdater();
            if (updater.IsNewVersionAviable())
            {
                if (updater.AlertShouldUpgrade())
                {
                    ClientSettings.LastUpdateCheckTime = DateTime.MinValue;
                    ClientSettings.Save();
                    updater.PerformUpgrade();
                    Application.Restart();
                }
            }
            else
            {
                // Declining the upgrade shows nothing; this message appears only when no newer
                // version is found.
                Alerter.Alert("当前没有更新的版本。", AlertType.Message);
            }
        }

        private void btnWatchNextReplay_Click(object sender, EventArgs e)
        {
            PostOffice.RequestWatchNextReplay();
        }

        private void btnChangeVersion_DropDownOpening(object sender, EventArgs e)
        {
            // Every item is first reset to the plain font, so the old bold font is no longer in
            // use by any item when it is disposed just below.
            mnuVersions115.Font = this.Font;
            mnuVersions116.Font = this.Font;
            mnuVersions117.Font = this.Font;
            mnuVersions118.Font = this.Font;
            mnuVersions119.Font = this.Font;
            mnuVersions120.Font = this.Font;
            mnuVersions121.Font = this.Font;
            mnuVersions122.Font = this.Font;
            if (boldVersionFont != null)
                boldVersionFont.Dispose();
            // The bold font is built from the current control font each time, so it tracks any
            // font change; a version outside 15 to 22 leaves every item plain.
            boldVersionFont = new Font(this.Font, FontStyle.Bold);
            switch (GameVersion.War3Version)
            {
                case 22:
                    mnuVersions122.Font = boldVersionFont;
                    break;
                case 21:
                    mnuVersions121.Font = boldVersionFont;
                    break;
                case 20:
                    mnuVersions120.Font = boldVersionFont;
                    break;
                case 19:
                    mnuVersions119.Font = boldVersionFont;
                    break;
                case 18:
                    mnuVersions118.Font = boldVersionFont;
                    break;
                case 17:
                    mnuVersions117.Font = boldVersionFont;
                    break;
                case 16:
                    mnuVersions116.Font = boldVersionFont;
                    break;
                case 15:
                    mnuVersions115.Font = boldVersionFont;
                    break;
            }
        }

        private void btnWatch_Click(object sender, EventArgs e)
        {
            // An empty selection sends no request, even when this handler is called while the
            // button is enabled.
            if (PostOffice.SelectedReplayInfos.Count > 0)
                PostOffice.RequestWatchReplays(PostOffice.SelectedReplayInfos);
        }

        private void btnNote_Click(object sender, EventArgs e)
        {
            // A note is attached to a single replay only, matching the selection rule that
            // disables the note button for multi-selection.
            if (PostOffice.SelectedReplayInfos.Count == 1)
            {
                PostOffice.RequestNoteReplay(PostOffice.SelectedReplayInfos[0]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The loop stops at the first replay that is not saved; a null result from IsSaved
            // counts as saved through GetValueOrDefault(true).
            bool allSaved = true;
            bool? replaySaved;
            foreach (var replay in PostOffice.SelectedReplayInfos)
            {
                replaySaved = ReplayManagementController.Instance.IsSaved(replay.Hash);
                if (!replaySaved.GetValueOrDefault(true))
                {
                    allSaved = false;
                    break;
                }
            }
            // A save is requested only when at least one replay is unsaved, and then the whole
            // selection is sent; for two replays where IsSaved gives true and false, both are
            // passed. An empty selection keeps allSaved true and sends nothing.
            if (!allSaved)
            {
                PostOffice.RequestSaveReplays(PostOffice.SelectedReplayInfos);
            }
        }

        private void cmbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Return with no modifiers, so Shift+Enter or Ctrl+Enter does not
            // start a search.
            if (e.KeyData == Keys.Return)
            {
                DoSearchReplayFromNetwork();
            }
        }

        private void DoSearchReplayFromNetwork()
        {
            // The typed text is used as is, whether or not it came from the player list; empty
            // text does nothing.
            string playerId = cmbSearch.Text;
            if (!string.IsNullOrEmpty(playerId))
            {
                bool isDota = false;
                // With no replay selected, isDota stays false and the URL builder is asked for the
                // non-Dota search.
                if (PostOffice.SelectedReplay != null)
                {
                    isDota = PostOffice.SelectedReplay.IsDota;
                }
                string uri = OgameUrlBuilder.GetSearchUrlByPlayerId(isDota, playerId);
                // Process.Start hands the URL to the system's default handler.
                Process.Start(uri);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DoSearchReplayFromNetwork();
        }
    }
}
