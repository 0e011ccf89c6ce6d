using System;
using System.Windows.Forms;

namespace Vista_Api
{
    /// <summary>
    /// File picker. Wraps the Windows Forms dialog, which Mono also provides.
    /// </summary>
    public class OpenFileDialog : IDisposable
    {
        private System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        public string FileName
        {
            get { return dialog.FileName; }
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
