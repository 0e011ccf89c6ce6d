/*
 * Looks up strings from the Windows common dialog library by named resource id, through one
 * Win32Resources instance held in a static field.
 */
namespace Vista_Api.Dialog.Native {
    // Used by both the Open and Save dialogs
    internal static class ComDlgResources {
        public enum ComDlgResourceId {
            OpenButton = 0x172,
            Open = 0x180,
            FileNotFound = 0x187,
            CreatePrompt = 0x192,
            ReadOnly = 0x1AB,
            ConfirmSaveAs = 0x1B3
        }

        static Win32Resources _resources = new Win32Resources("comdlg32.dll");

        public static string LoadString(ComDlgResourceId id) {
            return _resources.LoadString((uint)id);
        }

        /// <summary>
        /// The enum value is cast to uint and passed on together with args.
        /// </summary>
        public static string FormatString(ComDlgResourceId id, params string[] args) {
            return _resources.FormatString((uint)id, args);
        }
    }
}
