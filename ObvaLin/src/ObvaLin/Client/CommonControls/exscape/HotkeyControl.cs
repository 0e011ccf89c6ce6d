using System;
using System.Windows.Forms;

namespace ObvaLin.Client.CommonControls.exscape
{
    /// <summary>
    /// A text box that records a key combination instead of text. Backspace or Delete on its own
    /// clears it; a modifier on its own records nothing.
    /// </summary>
    internal class HotkeyControl : TextBox
    {
        private const string NoneText = "无输入";
        private Keys hotkey = Keys.None;

        public event EventHandler HotkeyChanged;

        public HotkeyControl()
        {
            this.Text = NoneText;
        }

        public Keys Hotkey
        {
            get { return hotkey; }
            set
            {
                this.Text = value == Keys.None ? NoneText : KeysHelper.GetDescriptiveString(value);
                if (hotkey != value)
                {
                    hotkey = value;
                    if (HotkeyChanged != null) HotkeyChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            Keys key = e.KeyCode;
            if ((key == Keys.Back || key == Keys.Delete) && e.Modifiers == Keys.None)
            {
                Hotkey = Keys.None;
            }
            else if (key != Keys.ShiftKey && key != Keys.ControlKey && key != Keys.Menu
                && key != Keys.LWin && key != Keys.RWin)
            {
                Hotkey = e.KeyData;
            }
        }
    }
}
