/*
 * A Windows Forms ListView that applies the "explorer" window theme on Vista or later each time
 * its handle is created.
 */
using System;

namespace Vista_Api
{
    public class ListView : System.Windows.Forms.ListView
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Vista_Api.Dialog.Native.NativeMethods.IsVistaOrLater)
                Vista_Api.Dialog.Native.NativeMethods.SetWindowTheme(this.Handle, "explorer", null);
        }
    }
}
