using System;
using System.Windows.Forms;

namespace ObvaLin.Client.CommonControls
{
    /// <summary>
    /// A track bar that raises ValueChanged once when a drag with the mouse ends, not for every
    /// step passed while dragging, so listeners that redraw a chart do it once.
    /// </summary>
    internal class TrackBarEx : TrackBar
    {
        private bool dragging;
        private bool changedWhileDragging;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragging = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            if (changedWhileDragging)
            {
                changedWhileDragging = false;
                base.OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (dragging)
            {
                changedWhileDragging = true;
                return;
            }
            base.OnValueChanged(e);
        }
    }
}
