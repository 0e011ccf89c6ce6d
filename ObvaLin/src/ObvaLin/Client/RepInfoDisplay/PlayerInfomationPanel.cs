/*
 * Extends the replay panel so it also tracks the selected players and, for panels that ask for it,
 * the icon setting. A rebuild happens only when the replay, the player list or that setting
 * differs from the snapshot that RememberShownStatus took at the last rebuild. A change of replay
 * alone does not trigger a rebuild unless the replay became null. Otherwise the panel waits for
 * the matching players event. Derived panels override ShowPlayersInfo, because ShowReplayInfo is
 * sealed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Base of the per-player panels. Besides the replay it follows
    /// PostOffice.SelectedPlayersChanged, and panels that care about icons are rebuilt when
    /// ClientSettings.ShowIcons changes.
    /// </summary>
    public abstract class PlayerInfomationPanel : ReplayInfomationPanel
    {
        /// <summary>
        /// This field is replaced wholesale and never changed in place. The snapshot in
        /// shownPlayers can therefore safely hold the same reference.
        /// </summary>
        private List<Player> selectedPlayers = new List<Player>();
        private List<Player> shownPlayers = new List<Player>();
        private bool shownWithIcons;

        protected List<Player> SelectedPlayers
        {
            get { return selectedPlayers; }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!VSDesignerFix.IsInDesignMode(this))
            {
                PostOffice.SelectedPlayersChanged += new SimpleEventHandler<List<Player>>(PostOffice_SelectedPlayersChanged);
                ClientSettings.ShowIconsChanged += new EventHandler(ClientSettings_ShowIconsChanged);
                this.Disposed += new EventHandler(PlayerInfomationPanel_Disposed);
                // Seeds the players from the current replay, so the first refresh, which
                // base.OnLoad queues with BeginInvoke, can show players before any players event
                // arrives.
                selectedPlayers = GetHumanPlayers(PostOffice.SelectedReplay);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The players the display controller posts with a replay: humans who are not observers.
        /// </summary>
        private static List<Player> GetHumanPlayers(Replay replay)
        {
            List<Player> list = new List<Player>();
            if (replay != null)
            {
                foreach (Player p in replay.Players)
                {
                    if (!p.IsComputer && !p.IsObserver) list.Add(p);
                }
            }
            return list;
        }

        void PlayerInfomationPanel_Disposed(object sender, EventArgs e)
        {
            // A fresh delegate still unsubscribes, because delegates compare equal when their
            // target and method match.
            PostOffice.SelectedPlayersChanged -= new SimpleEventHandler<List<Player>>(PostOffice_SelectedPlayersChanged);
            ClientSettings.ShowIconsChanged -= new EventHandler(ClientSettings_ShowIconsChanged);
        }

        void PostOffice_SelectedPlayersChanged(object sender, SimpleEventArgs<List<Player>> e)
        {
            // A call queued through BeginInvoke can run after the control is gone, so it is
            // dropped.
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                // Posts the same handler back onto the UI thread, and the code below runs there.
                this.BeginInvoke((MethodInvoker)delegate { PostOffice_SelectedPlayersChanged(sender, e); });
                return;
            }
            // A null list becomes empty, so NeedRefresh and ShowPlayersInfo never deal with null.
            selectedPlayers = e.Value ?? new List<Player>();
            RefreshInfomation();
        }

        void ClientSettings_ShowIconsChanged(object sender, EventArgs e)
        {
            RefreshInfomation();
        }

        /// <summary>
        /// The players of a new replay follow in their own event, so the panel waits for them
        /// instead of showing the new replay with the old players.
        /// </summary>
        internal override void OnSelectedReplayChanged()
        {
            // A null replay has no players event to wait for, so the panel is cleared right away.
            if (SelectedReplay == null) RefreshInfomation();
        }

        internal override void RememberShownStatus()
        {
            base.RememberShownStatus();
            shownPlayers = selectedPlayers;
            shownWithIcons = ClientSettings.ShowIcons;
        }

        protected override bool NeedRefresh()
        {
            // For example, with the same replay and players, toggling icons rebuilds a panel only
            // if CareAboutIcons returns true. Other panels ignore the toggle.
            return base.NeedRefresh()
                || !ReplayHelper.IsSameList(shownPlayers, selectedPlayers)
                || (CareAboutIcons() && shownWithIcons != ClientSettings.ShowIcons);
        }

        protected sealed override void ShowReplayInfo()
        {
            ShowPlayersInfo();
        }

        protected virtual void ShowPlayersInfo()
        {
        }

        /// <summary>
        /// Defaults to false. Panels that draw icons override it so that the ShowIcons change
        /// counts in NeedRefresh.
        /// </summary>
        protected virtual bool CareAboutIcons()
        {
            return false;
        }
    }
}
