/*
 * Esc empties the text and marks the key handled, with KeyPress suppressed; base.OnKeyDown still
 * runs afterwards.
 */
using System.Windows.Forms;

namespace ObvaLin.Client.CommonControls
{
    /// <summary>
    /// A text box that Esc empties.
    /// </summary>
    internal class EscClearTextBox : TextBox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData must equal Escape exactly, so Esc held with any modifier is not matched.
            if (e.KeyData == Keys.Escape)
            {
                this.Text = string.Empty;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }
    }
}
