/*
 * Forwards the description, the chosen path, showing and disposal to one Windows Forms
 * FolderBrowserDialog kept for the wrapper's lifetime. SelectedPath is read-only here, so callers
 * can set only the description before ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace Vista_Api
{
    /// <summary>
    /// Folder picker. Wraps the Windows Forms dialog, which Mono also provides.
    /// </summary>
    public class FolderBrowserDialog : IDisposable
    {
        private System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();

        public string Description
        {
            get { return dialog.Description; }
            set { dialog.Description = value; }
        }

        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
