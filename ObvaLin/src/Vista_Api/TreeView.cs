#region

using System;
using System.Windows.Forms;
using Vista_Api.Dialog.Native;

#endregion

namespace Vista_Api
{
    /// <summary>
    /// Tree view that hides its horizontal scroll bar and uses the Explorer theme on Vista and
    /// later; earlier systems keep the stock look.
    /// </summary>
    public class TreeView : System.Windows.Forms.TreeView
    {
        /// <summary>
        ///     Hides the horizontal scroll bar on Vista and later
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;

                // no horizontal scroll bar, the view scrolls horizontally by itself instead
                if (NativeMethods.IsVistaOrLater)
                    createParams.Style |= TVS_NOHSCROLL;

                return createParams;
            }
        }

        /// <summary>
        ///     Modify the tree view style
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Runs after the native handle exists, which the messages below are sent to.
            base.OnHandleCreated(e);

            // Settings effect only on Vista Later
            if (NativeMethods.IsVistaOrLater)
            {
                // The current extended style is read first so the new flags are added to it and
                // existing flags stay set.
                int TreeStyles = NativeMethods.SendMessage(Handle, TVM_GETEXTENDEDSTYLE, 0, 0);
                TreeStyles |= TVS_EX_AUTOHSCROLL; // scroll horizontally to the selected node
                TreeStyles |= TVS_EX_FADEINOUTEXPANDOS; // fade animation when the user expands or collapses nodes
                NativeMethods.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, 0, TreeStyles);

                // Gives the control the Explorer visual theme.
                NativeMethods.SetWindowTheme(Handle, "explorer", null);
            }
        }
        #region All kind of windows styles

        private const Int32 TVS_NOHSCROLL = 0x8000;

        private const UInt32 TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        private const UInt32 TVM_GETEXTENDEDSTYLE = 0x1100 + 45;

        private const Int32 TVS_EX_AUTOHSCROLL = 0x0020;
        private const Int32 TVS_EX_FADEINOUTEXPANDOS = 0x0040;

        #endregion
    }
}
