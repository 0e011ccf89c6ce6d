using System.Windows.Forms;

namespace ObvaLin.Client.CommonControls
{
    /// <summary>
    /// The track bar the panels use; its callers need nothing beyond TrackBar itself.
    /// </summary>
    internal class TrackBarEx : TrackBar
    {
    }
}
