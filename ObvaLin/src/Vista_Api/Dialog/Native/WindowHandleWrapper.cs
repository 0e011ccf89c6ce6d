using System;

namespace Vista_Api.Dialog.Native {
    /// <summary>
    /// Class to wrap an unmanaged window handle in a .Net IWin32Window so
    /// that it can be passed as a parent or owner.
    /// 
    /// Example:
    ///   IWin32Window modalDialogParent = new WindowHandleWrapper(windowHandle);
    ///   DialogResult result = dialog.ShowDialog(modalDialogParent);
    /// 
    /// </summary>
    internal class WindowHandleWrapper : System.Windows.Forms.IWin32Window {
        private IntPtr _handle;
        /// <summary>
        /// Stores the handle as given, with no check that it is nonzero or still names a live
        /// window.
        /// </summary>
        public WindowHandleWrapper(IntPtr handle) {
            _handle = handle;
        }

        public IntPtr Handle {
            get { return _handle; }
        }
    }
}
