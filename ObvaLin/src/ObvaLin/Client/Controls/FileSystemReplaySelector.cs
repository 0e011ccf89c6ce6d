/*
 * Lists the .w3g files of a folder for the file-system tab, kept in step with the folder tree and
 * with PostOffice requests. Every load goes through LoadReplayInfos, which bumps
 * loadReplaysCounter, clears the list and queues a worker that parses the files one by one and
 * appends each row on the UI thread. A row is added only while its load's number still equals the
 * counter, so a later load silently ends an earlier one. PostOffice requests are moved onto the UI
 * thread with BeginInvoke before they touch the tree or the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// The "我的电脑" tab: a folder tree on the left and the folder's replays on the right. The
    /// replays are read on the thread pool; only the newest load fills the list.
    /// </summary>
    internal class FileSystemReplaySelector : UserControl
    {
        SplitContainer splitContainer1;
        DirectoryTreeView directoryTreeView1;
        ReplayInfoListView replayInfoListView1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Numbers each load; a worker keeps going only while its number equals this value.
        /// </summary>
        private int loadReplaysCounter = 0;
        /// <summary>
        /// The folder of the last requested load, even one that did not exist; a refresh reloads
        /// it.
        /// </summary>
        private string loadedDirectory;

        public FileSystemReplaySelector()
        {
            Logger.Instance.Trace("--FileSystemReplaySelector");
            this.InitializeComponent();
            this.directoryTreeView1.SelectedDirectoryChanged += new EventHandler<SimpleEventArgs<string>>(this.directoryTreeView1_SelectedDirectoryChanged);
            this.replayInfoListView1.RefreshRequested += new EventHandler(this.replayInfoListView1_RefreshRequested);
            this.replayInfoListView1.SelectionChanged += new EventHandler<SimpleEventArgs<List<ReplayInfo>>>(this.replayInfoListView1_SelectionChanged);
            Logger.Instance.Trace("+-FileSystemReplaySelector");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer nothing is subscribed or loaded.
            if (VSDesignerFix.IsInDesignMode(this)) return;
            PostOffice.GoToDirectoryRequested += new SimpleEventHandler<string>(PostOffice_GoToDirectoryRequested);
            PostOffice.OpenReplayFileRequested += new SimpleEventHandler<string>(PostOffice_OpenReplayFileRequested);
            PostOffice.ReplayDeleted += new SimpleEventHandler<ReplayInfo>(PostOffice_ReplayDeleted);
            this.directoryTreeView1.LoadTopLevelObjects();
            // The folder shown when the program was last closed is shown again.
            if (!string.IsNullOrEmpty(ClientSettings.LastDirectory))
            {
                this.GoToDirectory(ClientSettings.LastDirectory, null);
            }
        }

        void PostOffice_GoToDirectoryRequested(object sender, SimpleEventArgs<string> e)
        {
            // Marshals to the UI thread, since WinForms controls may only be touched from the
            // thread that created them.
            this.BeginInvoke((MethodInvoker)delegate { this.GoToDirectory(e.Value, null); });
        }

        void PostOffice_OpenReplayFileRequested(object sender, SimpleEventArgs<string> e)
        {
            // Example: "D:\r\a.w3g" goes to "D:\r" and selects that file once it is listed.
            this.BeginInvoke((MethodInvoker)delegate { this.GoToDirectory(Path.GetDirectoryName(Path.GetFullPath(e.Value)), e.Value); });
        }

        /// <summary>
        /// Matched by reference, so only that very ReplayInfo object is removed from the list.
        /// </summary>
        void PostOffice_ReplayDeleted(object sender, SimpleEventArgs<ReplayInfo> e)
        {
            // Deleted or moved away files leave the list.
            this.replayInfoListView1.RemoveData(delegate(ReplayInfo info) { return info == e.Value; });
        }

        /// <summary>
        /// Selects the folder in the tree, which loads it; a folder the tree cannot reach, or whose
        /// node is already selected (no load started), is listed all the same. A given file is
        /// selected once the list is loaded.
        /// </summary>
        private void GoToDirectory(string directory, string fileToSelect)
        {
            // A load started by the tree's selection event raises the counter; comparing against
            // it tells whether SelectDirectory started one.
            int loads = this.loadReplaysCounter;
            // A file to select always loads again here, as the tree's load passes no file; this
            // second load supersedes the first.
            if (!this.directoryTreeView1.SelectDirectory(directory) || fileToSelect != null || loads == this.loadReplaysCounter)
            {
                this.LoadReplayInfos(directory, fileToSelect);
            }
        }

        private void directoryTreeView1_SelectedDirectoryChanged(object sender, SimpleEventArgs<string> e)
        {
            this.LoadReplayInfos(e.Value, null);
        }

        private void replayInfoListView1_RefreshRequested(object sender, EventArgs e)
        {
            this.LoadReplayInfos(this.loadedDirectory, null);
        }

        private void replayInfoListView1_SelectionChanged(object sender, SimpleEventArgs<List<ReplayInfo>> e)
        {
            PostOffice.NotifySelectedReplayInfosChanged(e.Value);
        }

        private void LoadReplayInfos(string directory, string fileToSelect)
        {
            // The new number makes every running worker stop at its next file.
            int jobId = Interlocked.Increment(ref this.loadReplaysCounter);
            this.loadedDirectory = directory;
            // Cleared before the checks, so a missing or empty folder shows an empty list.
            this.replayInfoListView1.ClearData();
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory)) return;
            // Only a folder that exists is remembered for the next start.
            ClientSettings.LastDirectory = directory;
            ThreadPool.QueueUserWorkItem(delegate { this.LoadReplayInfos(directory, fileToSelect, jobId); });
        }

        private void LoadReplayInfos(string directory, string fileToSelect, int jobId)
        {
            string[] files;
            try
            {
                // Only the folder itself is searched, not its subfolders.
                files = Directory.GetFiles(directory, "*.w3g");
            }
            catch (Exception ex)
            {
                // A folder that cannot be listed leaves the list empty.
                Logger.Instance.Exception(ex);
                return;
            }
            // Rows appear in case-insensitive name order.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                // A newer load stops this one, so two folders never mix in the list.
                if (jobId != this.loadReplaysCounter) return;
                try
                {
                    // Each file is parsed on the worker thread, off the UI thread.
                    ReplayInfo info = new FileReplaySource(file).GetReplayInfo();
                    // Checked again on the UI thread, where a newer load clears the list, so a row
                    // already on its way from a superseded load is dropped. Invoke, not
                    // BeginInvoke: Mono runs posted calls out of order, which shuffled the rows.
                    this.Invoke((MethodInvoker)delegate { if (jobId == this.loadReplaysCounter) this.replayInfoListView1.AppendData(info); });
                }
                catch (Exception ex)
                {
                    // A damaged or unreadable file is left out of the list.
                    Logger.Instance.Exception(ex);
                }
            }
            // The selection is set after the last row was appended, and only if no newer load has
            // begun.
            if (fileToSelect != null && jobId == this.loadReplaysCounter)
            {
                string fullName = Path.GetFullPath(fileToSelect);
                this.replayInfoListView1.SetSelectedData(delegate(ReplayInfo info)
                {
                    // Full paths are compared ignoring case, so "a.W3G" and "A.w3g" match.
                    return string.Equals(Path.GetFullPath(info.GetFilePath()), fullName, StringComparison.OrdinalIgnoreCase);
                });
            }
        }

        internal void SendSelectEvent()
        {
            this.replayInfoListView1.SendSelectEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // New delegates over the same method and instance compare equal, so these remove
                // the handlers added in OnLoad.
                PostOffice.GoToDirectoryRequested -= new SimpleEventHandler<string>(PostOffice_GoToDirectoryRequested);
                PostOffice.OpenReplayFileRequested -= new SimpleEventHandler<string>(PostOffice_OpenReplayFileRequested);
                PostOffice.ReplayDeleted -= new SimpleEventHandler<ReplayInfo>(PostOffice_ReplayDeleted);
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.directoryTreeView1 = new ObvaLin.Client.Controls.DirectoryTreeView();
            this.replayInfoListView1 = new ObvaLin.Client.Controls.ReplayInfoListView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.directoryTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.replayInfoListView1);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 300);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            // 
            // directoryTreeView1
            // 
            this.directoryTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.directoryTreeView1.Location = new System.Drawing.Point(0, 0);
            this.directoryTreeView1.Name = "directoryTreeView1";
            this.directoryTreeView1.Size = new System.Drawing.Size(200, 300);
            this.directoryTreeView1.TabIndex = 0;
            // 
            // replayInfoListView1
            // 
            this.replayInfoListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replayInfoListView1.Location = new System.Drawing.Point(0, 0);
            this.replayInfoListView1.Name = "replayInfoListView1";
            this.replayInfoListView1.ShowFilter = true;
            this.replayInfoListView1.Size = new System.Drawing.Size(796, 300);
            this.replayInfoListView1.TabIndex = 0;
            // 
            // FileSystemReplaySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FileSystemReplaySelector";
            this.Size = new System.Drawing.Size(1000, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
