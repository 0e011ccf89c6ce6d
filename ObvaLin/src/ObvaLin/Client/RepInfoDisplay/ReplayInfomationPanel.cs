using System;
using System.Windows.Forms;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.RepInfoDisplay
{
    /// <summary>
    /// Base of the panels that show one replay. It follows PostOffice.SelectedReplayChanged, which
    /// is raised on the parse thread, and rebuilds the panel on the UI thread when NeedRefresh says
    /// so.
    /// </summary>
    public abstract class ReplayInfomationPanel : UserControl
    {
        private Replay selectedReplay;
        private Replay shownReplay;

        protected Replay SelectedReplay
        {
            get { return selectedReplay; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (VSDesignerFix.IsInDesignMode(this)) return;

            PostOffice.SelectedReplayChanged += new SimpleEventHandler<Replay>(PostOffice_SelectedReplayChanged);
            this.Disposed += new EventHandler(ReplayInfomationPanel_Disposed);
            // A panel loaded after the selection (a hidden tab, a new window) takes the current
            // replay. It is shown after the derived OnLoad has finished setting itself up.
            selectedReplay = PostOffice.SelectedReplay;
            this.BeginInvoke((MethodInvoker)delegate { RefreshInfomation(); });
        }

        void ReplayInfomationPanel_Disposed(object sender, EventArgs e)
        {
            PostOffice.SelectedReplayChanged -= new SimpleEventHandler<Replay>(PostOffice_SelectedReplayChanged);
        }

        void PostOffice_SelectedReplayChanged(object sender, SimpleEventArgs<Replay> e)
        {
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { PostOffice_SelectedReplayChanged(sender, e); });
                return;
            }
            selectedReplay = e.Value;
            OnSelectedReplayChanged();
        }

        /// <summary>
        /// Runs on the UI thread after SelectedReplay has changed.
        /// </summary>
        internal virtual void OnSelectedReplayChanged()
        {
            RefreshInfomation();
        }

        /// <summary>
        /// Clears and rebuilds the panel when NeedRefresh says the shown data is out of date.
        /// </summary>
        protected void RefreshInfomation()
        {
            if (NeedRefresh())
            {
                ClearLastStatus();
                if (SelectedReplay != null)
                {
                    ShowReplayInfo();
                }
                RememberShownStatus();
            }
        }

        internal virtual void RememberShownStatus()
        {
            shownReplay = selectedReplay;
        }

        protected virtual bool NeedRefresh()
        {
            return shownReplay != selectedReplay;
        }

        protected virtual void ClearLastStatus()
        {
        }

        protected virtual void ShowReplayInfo()
        {
        }
    }
}
