/*
 * Carries the usual mouse event data plus a settable Handled flag that a handler can use to mark
 * the event as consumed.
 */
using System.Windows.Forms;

namespace ObvaLin.Client.KeyboardFilters
{
    public class CancelableMouseEventArgs: MouseEventArgs
    {
        private bool handled;

        public CancelableMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
    }
}
