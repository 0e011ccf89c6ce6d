using System.Windows.Forms;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Foot of the main window's right column; MainForm only places it.
    /// </summary>
    internal class NewsControl : UserControl
    {
    }
}
