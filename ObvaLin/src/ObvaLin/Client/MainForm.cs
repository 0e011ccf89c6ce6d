/*
 * Runs the main window and its tray icon, linking them to the shared PostOffice messaging and to
 * ClientSettings. OnLoad does the startup wiring: it subscribes to PostOffice requests, closes the
 * splash screen and copies the keyboard options into the tray menu. It then subscribes to their
 * change events, inserts a menu item per external tool, and finally opens a replay, minimizes or
 * activates. The toggle menu items only flip a setting, and the check marks follow through the
 * Changed handlers. Minimize, hide and close handling cooperate so the window can retreat to the
 * tray and come back through the icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObvaLin.Client.Controls;
using ObvaLin.Client.DAL;
using ObvaLin.Components;
using ObvaLin.Client.RepInfoDisplay;
using ObvaLin.Client.Dialogs;
using ObvaLin.Client.SharedContexts;
using System.IO;

namespace ObvaLin.Client
{
    public partial class MainForm : Form
	{
        #region 公共数据和函数

        public MainForm()
		{
			Logger.Instance.Trace("-- MainForm");
            InitializeComponent();
			Logger.Instance.Trace("+- MainForm");
        }

        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+ MainForm");
            base.OnLoad(e);
            // The form announces itself to PostOffice before it subscribes to PostOffice's
            // requests.
            PostOffice.NotifyMainFormLoaded(this);
            // BeginInvoke queues the work onto the form's own thread whatever thread raises the
            // event. It reuses the tray double-click path to show and maximize the window, then
            // activates it.
            PostOffice.BringToFrontRequested += delegate { BeginInvoke(new MethodInvoker(delegate { notifyIcon1_DoubleClick(this, EventArgs.Empty); Activate(); })); };
            // Process.Start with a directory path opens that directory in the shell.
            PostOffice.OpenDirectoryWithMyComputerRequested += delegate(object sender, SimpleEventArgs<string> args) { System.Diagnostics.Process.Start(args.Value); };

            // The splash screen stays up until the main form has finished loading.
            SplashScreen.CloseForm();

            // The three sub-options are usable only while the keyboard hook is on; their check
            // marks still show the stored settings.
            mnuKeyboardFilter.Checked = ClientSettings.EnableKeyboardHook;
            mnuHoldAltKey.Enabled = ClientSettings.EnableKeyboardHook;
            mnuPreventWinKey.Enabled = ClientSettings.EnableKeyboardHook;
            mnuMouseWheelTunningReplaySpeed.Enabled = ClientSettings.EnableKeyboardHook;
            mnuPreventWinKey.Checked = ClientSettings.PreventWinKey;
            mnuHoldAltKey.Checked = ClientSettings.HoldAltKey;
            mnuMouseWheelTunningReplaySpeed.Checked = ClientSettings.MouseWheelTuneReplaySpeed;
            // From here on, settings changed anywhere, including the settings dialog, refresh the
            // menu through these handlers.
            ClientSettings.EnableKeyboardHookChanged += new EventHandler(ClientSettings_EnableKeyboardHookChanged);
            ClientSettings.HoldAltKeyChanged += new EventHandler(ClientSettings_HoldAltKeyChanged);
            ClientSettings.PreventWinKeyChanged += new EventHandler(ClientSettings_PreventWinKeyChanged);
            ClientSettings.MouseWheelTuneReplaySpeedChanged += new EventHandler(ClientSettings_MouseWheelTuneReplaySpeedChanged);

            // Tool items go directly after the launch item, and idx++ keeps them in the order
            // GetTools returns. If the launch item sits at index 8, the first tool goes to 9 and
            // the second to 10, ahead of the separator.
            int idx = trayIconMenu.Items.IndexOf(mnuLaunchGame) + 1;
            foreach (ExternalTool tool in ExternalTools.GetTools())
            {
                ToolStripMenuItem mnu = new ToolStripMenuItem(tool.Name, tool.Icon, toolMenuItem_Click);
                mnu.Tag = tool;
                // The shortcut text is shown only when the tool has a shortcut and that shortcut
                // is registered as global.
                if (tool.Shortcut != Keys.None && tool.GlobalHotkey)
                {
                    mnu.ShortcutKeyDisplayString = "全局 " + KeysHelper.GetDescriptiveString(tool.Shortcut);
                }
                mnu.Click += new EventHandler(mnuTool_Click);
                trayIconMenu.Items.Insert(idx++, mnu);
            }

            // At startup an existing file argument takes precedence over the Minimized flag. A
            // file name that does not exist falls through to the Minimized check.
            if (!string.IsNullOrEmpty(AppParameters.Instance.FileName) &&
                File.Exists(AppParameters.Instance.FileName))
            {
                PostOffice.RequestOpenReplayFile(AppParameters.Instance.FileName);
                Activate();
            }
            else if (AppParameters.Instance.Minimized)
            {
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                Activate();
            }
            // This sets the icon from the setting, but OnVisibleChanged forces it on whenever the
            // window is hidden.
            notifyIcon1.Visible = ClientSettings.AlwaysShowTrayIcon;
            Logger.Instance.Trace("++ MainForm");
        }

        private void ClientSettings_MouseWheelTuneReplaySpeedChanged(object sender, EventArgs e)
        {
            mnuMouseWheelTunningReplaySpeed.Checked = ClientSettings.MouseWheelTuneReplaySpeed;
        }

        private void ClientSettings_PreventWinKeyChanged(object sender, EventArgs e)
        {
            mnuPreventWinKey.Checked = ClientSettings.PreventWinKey;
        }

        private void ClientSettings_HoldAltKeyChanged(object sender, EventArgs e)
        {
            mnuHoldAltKey.Checked = ClientSettings.HoldAltKey;
        }

        /// <summary>
        /// This single switch gates the three sub-options, so their Enabled states are refreshed
        /// together with the main check mark.
        /// </summary>
        void ClientSettings_EnableKeyboardHookChanged(object sender, EventArgs e)
        {
            mnuKeyboardFilter.Checked = ClientSettings.EnableKeyboardHook;
            mnuHoldAltKey.Enabled = ClientSettings.EnableKeyboardHook;
            mnuPreventWinKey.Enabled = ClientSettings.EnableKeyboardHook;
            mnuMouseWheelTunningReplaySpeed.Enabled = ClientSettings.EnableKeyboardHook;
        }

        /// <summary>
        /// Runs the tool stored in the clicked item's Tag during OnLoad.
        /// </summary>
        void mnuTool_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (sender != null)
            {
                ExternalTool tool = item.Tag as ExternalTool;
                if (tool != null)
                {
                    tool.Run();
                }
            }
        }

        void toolMenuItem_Click(object sender, EventArgs e)
        {
            ExternalTool tool = sender as ExternalTool;
            if (tool != null)
            {
                tool.Run();
            }
        }

        #endregion

        #region Form delegates

        protected override void OnClosed(EventArgs e)
        {
            PostOffice.NotifyMainFormClosed();
            base.OnClosed(e);
        }

        /// <summary>
        /// A hidden window can be restored only through the tray, so the icon is forced visible
        /// then. While the window is shown, the icon follows AlwaysShowTrayIcon.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                notifyIcon1.Visible = ClientSettings.AlwaysShowTrayIcon;
            }
            else
            {
                notifyIcon1.Visible = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // PostOffice gets the first chance at every command key, then the toolbar's own
            // shortcuts; returning true stops default form handling such as menu mnemonics.
            if (PostOffice.ProcessCmdKey(ref msg, keyData) || myToolBar1.ProcessShortcut(keyData))
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// With MinimizeToTray on, minimizing hides the window, and OnVisibleChanged then makes the
        /// tray icon visible.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (ClientSettings.MinimizeToTray &&
                WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Only a user close becomes a minimize, which can then hide the window to the tray through
        /// OnResize. Application.Exit reports a different CloseReason, so the Exit menu item still
        /// closes the form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing &&
                ClientSettings.MinimizeWhenClose)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        #endregion

        #region 菜单

        private void mnuShowMainWindow_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// This only flips the setting; the menu check mark updates through
        /// ClientSettings_EnableKeyboardHookChanged. The three toggles below behave the same way.
        /// </summary>
        private void mnuKeyboardFilter_Click(object sender, EventArgs e)
        {
            ClientSettings.EnableKeyboardHook = !ClientSettings.EnableKeyboardHook;
        }

        private void mnuPreventWinKey_Click(object sender, EventArgs e)
        {
            ClientSettings.PreventWinKey = !ClientSettings.PreventWinKey;
        }

        private void mnuHoldAltKey_Click(object sender, EventArgs e)
        {
            ClientSettings.HoldAltKey = !ClientSettings.HoldAltKey;
        }

        private void mnuMouseWheelTunningReplaySpeed_Click(object sender, EventArgs e)
        {
            ClientSettings.MouseWheelTuneReplaySpeed = !ClientSettings.MouseWheelTuneReplaySpeed;
        }

        /// <summary>
        /// Maps the clicked item to the minor version number 20, 21 or 22; any other sender does
        /// nothing.
        /// </summary>
        private void ChangeVersion(object sender, EventArgs e)
        {
            if (sender == mnuVersions120)
            {
                ManualSetUpVersion(20);
            }
            else if (sender == mnuVersions121)
            {
                ManualSetUpVersion(21);
            }
            else if (sender == mnuVersions122)
            {
                ManualSetUpVersion(22);
            }
        }

        /// <summary>
        /// version is the minor number, so 21 is compared with GameVersion.War3Version and shown in
        /// messages as "1.21".
        /// </summary>
        private static void ManualSetUpVersion(int version)
        {
            if (GameVersion.War3Version == version)
            {
                Alerter.Alert("当前的游戏版本已经是1." + version + "了!", AlertType.Message);
                return;
            }
            // Downloading is allowed only when OfflineMode is explicitly false, since a null value
            // counts as offline through GetValueOrDefault(true), and DownloadMode includes the
            // Manual flag.
            bool download = ClientSettings.OfflineMode.GetValueOrDefault(true) == false &&
                (ClientSettings.DownloadMode & DownloadAts.Manual) == DownloadAts.Manual;
            GamePatchContext ctx = GamePatchContext.GetPatchContext(version, download);
            if (ctx.Setup())
            {
                Alerter.Alert("已经将游戏的版本更改到了1." + version, AlertType.Message);
            }
            else
            {
                // When Setup fails, the context's own error message is shown if it has one;
                // otherwise a generic message says the patch may be missing or still downloading.
                if (ctx.HasError)
                {
                    Alerter.Alert(ctx.ErrorMessage, AlertType.Error);
                }
                else
                {
                    Alerter.Alert("未能更改游戏版本,可能是升级补丁不存在,或正在下载中.", AlertType.Message);
                }
            }
        }

        private void mnuLaunchGame_Click(object sender, EventArgs e)
        {
            PostOffice.RequestLaunchWar3();
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once ShowDialog returns.
            using (SettingsForm frm = new SettingsForm())
            {
                frm.ShowDialog();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Maximized;
        }

        #endregion
    }
}
