/*
 * Lists a replay's chat messages in four columns (sender, time, recipient, message) and hides
 * observer messages unless the shared ShowObserversChat setting is on. It overrides the clear,
 * show and refresh-check hooks of ReplayInfomationPanel. observersShown keeps the setting used by
 * the last fill, so NeedRefresh reports a change once the checkbox writes a new value, and the
 * context menu copies the chat text to the clipboard.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ObvaLin.Client.Properties;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.RepInfoDisplay
{
    public partial class ChatsPanel : ReplayInfomationPanel
    {
        /// <summary>
        /// Setting value in force at the last ShowReplayInfo; NeedRefresh compares it with the
        /// current setting.
        /// </summary>
        private bool observersShown;

        public ChatsPanel()
        {
            Logger.Instance.Trace("--ChatsPanel");
            InitializeComponent();
            Logger.Instance.Trace("+-ChatsPanel");
        }

        protected override void OnLoad(System.EventArgs e)
        {
            Logger.Instance.Trace("-+ChatsPanel");
            base.OnLoad(e);
            // Set before Checked, so if CheckedChanged fires here it writes back a value that
            // already matches.
            observersShown = DAL.ClientSettings.ShowObserversChat;
            chkShowObservers.Checked = DAL.ClientSettings.ShowObserversChat;
            Logger.Instance.Trace("-+ChatsPanel");
        }

        protected override void ClearLastStatus()
        {
            lvChat.Items.Clear();
            // The copy menu is detached while the list is empty and attached again in
            // ShowReplayInfo.
            lvChat.ContextMenuStrip = null;
        }

        protected override void ShowReplayInfo()
        {
            lvChat.ContextMenuStrip = menuContext;
            // Batching the adds and resizes between BeginUpdate and EndUpdate lets the list
            // repaint once.
            lvChat.BeginUpdate();
            List<ListViewItem> items = new List<ListViewItem>(SelectedReplay.Chats.Count);
            foreach (ChatInfo chat in SelectedReplay.Chats)
            {
                if (DAL.ClientSettings.ShowObserversChat ||
                    (!chat.From.IsObserver))
                {
                    ListViewItem lviNew = new ListViewItem(chat.From.Name);
                    // Without this the per-subitem ForeColor set on the name column below would be
                    // ignored.
                    lviNew.UseItemStyleForSubItems = false;
                    lviNew.SubItems.Add(ReplayHelper.TimeSpan2String(chat.Time));
                    lviNew.SubItems.Add(ReplayHelper.GetChatTo(chat));
                    lviNew.SubItems.Add(chat.Message);
                    if (!chat.From.IsObserver)
                    {
                        // Players' names take their color's name as a system color; observers keep
                        // the default color.
                        lviNew.SubItems[0].ForeColor = System.Drawing.Color.FromName(chat.From.Color.ToString());
                    }
                    items.Add(lviNew);
                }
            }
            lvChat.Items.AddRange(items.ToArray());
            lvChat.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            lvChat.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
            lvChat.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);
            lvChat.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);
            lvChat.EndUpdate();
            observersShown = DAL.ClientSettings.ShowObserversChat;
        }

        protected override bool NeedRefresh()
        {
            return base.NeedRefresh() ||
                !(observersShown == DAL.ClientSettings.ShowObserversChat);
        }

        private void chkShowObservers_CheckedChanged(object sender, System.EventArgs e)
        {
            DAL.ClientSettings.ShowObserversChat = chkShowObservers.Checked;
            RefreshInfomation();
        }

        private void mnuCopy_Click(object sender, System.EventArgs e)
        {
            if (SelectedReplay != null)
            {
                ReplayHelper repHelper = new ReplayHelper(SelectedReplay);
                Clipboard.SetText(repHelper.GetChatInfoString());
            }
        }
    }
}
