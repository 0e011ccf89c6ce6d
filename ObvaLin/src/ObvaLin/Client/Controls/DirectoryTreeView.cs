/*
 * Shows a folder tree whose four roots are created by LoadTopLevelObjects, with sub-folders filled
 * in through DirectoryTreeNode.LoadChildren. After the roots are added, their children are loaded
 * by a call queued on the UI thread with BeginInvoke. Each expand then loads the next level for
 * the children that just became visible. A selection is reported through SelectedDirectoryChanged
 * with the node's path, and the context-menu commands pass the selected path to PostOffice.
 * LoadDirectory walks down from the roots by path to find and load a given folder; load errors are
 * logged and shown through Alerter only when a user action or a path lookup caused them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Components.Tasks;

namespace ObvaLin.Client.Controls
{
    /// <summary>
    /// Folder tree with four fixed roots. Children are loaded one level ahead of what is visible,
    /// so every shown node already knows whether it has sub-folders.
    /// </summary>
    internal class DirectoryTreeView : UserControl
    {
        /// <summary>
        /// Root nodes created anew by each LoadTopLevelObjects call; until that call they are null
        /// and the tree has no nodes.
        /// </summary>
        private DirectoryTreeNode desktop = null;
        private DirectoryTreeNode myComputer = null;
        private DirectoryTreeNode myDocuments = null;
        private DirectoryTreeNode myReplays = null;

        #region Controls
        private TreeView treeView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripMenuItem mnuMassRename;
        private ToolStripMenuItem mnuMassSave;
        private ToolStripMenuItem mnuOpenWithMyComputer;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuCopyPath;
        #endregion

        /// <summary>
        /// Raised from AfterSelect with the new node's Directory string, on the UI thread that runs
        /// the tree's events.
        /// </summary>
        public event System.EventHandler<SimpleEventArgs<string>> SelectedDirectoryChanged;

        private IContainer components = null;

        #region ctors
        public DirectoryTreeView()
        {
            Logger.Instance.Trace("--DirectoryTreeView");
            InitializeComponent();
            Logger.Instance.Trace("+-DirectoryTreeView");
        }
        #endregion
        #region private methods

        protected override void OnLoad(EventArgs e)
        {
            Logger.Instance.Trace("-+DirectoryTreeView");
            base.OnLoad(e);
            if (!VSDesignerFix.IsInDesignMode(this))
            {
                // The image list is only attached at run time, so the designer never calls into
                // DirectoryTreeNode.
                this.treeView1.ImageList = DirectoryTreeNode.GetImageList();
            }
            Logger.Instance.Trace("++DirectoryTreeView");
        }

        /// <summary>
        /// Runs on the UI thread, queued behind the current message. Failures are only logged,
        /// because no user action asked for this load.
        /// </summary>
        static void LoadChildrenFor(DirectoryTreeNode[] nodes)
        {
            // The using block ends the scope even when a load throws an exception type that
            // LoadChildrenFor(node, ...) does not catch.
            using (new TaskScope(new Task("载入目录树")))
            {
                foreach (DirectoryTreeNode n in nodes)
                {
                    // A caught error on one root does not stop the others, but any other exception
                    // type leaves the loop and is logged by LoadChildrenFor(object).
                    LoadChildrenFor(n, false);
                }
            }
        }

        static void LoadChildrenFor(DirectoryTreeNode node, bool alertException)
        {
            // Plain load without refresh; what refresh changes is decided inside
            // DirectoryTreeNode.LoadChildren.
            LoadChildrenFor(node, alertException, false);
        }
        /// <summary>
        /// Only argument, access and I/O errors are caught; any other exception propagates to the
        /// caller. Access denial is shown as an Error, the other two as an Exception.
        /// </summary>
        static void LoadChildrenFor(DirectoryTreeNode node, bool alertException, bool refresh)
        {
            try
            {
                node.LoadChildren(refresh);
            }
            catch (ArgumentException aex)
            {
                Logger.Instance.Exception(aex);
                if (alertException)
                {
                    Alerter.Alert(aex.Message, AlertType.Exception);
                }
            }
            catch (UnauthorizedAccessException uaex)
            {
                Logger.Instance.Exception(uaex);
                if (alertException)
                {
                    Alerter.Alert(uaex.Message, AlertType.Error);
                }
            }
            catch (IOException ioex)
            {
                Logger.Instance.Exception(ioex);
                if (alertException)
                {
                    Alerter.Alert(ioex.Message, AlertType.Exception);
                }
            }
        }

        DirectoryTreeNode GetSelectedNode()
        {
            // Null when nothing is selected or when the selected node is not a DirectoryTreeNode.
            return this.treeView1.SelectedNode as DirectoryTreeNode;
        }

        #endregion

        #region public
        /// <summary>
        /// Gives the node's Directory as stored, not NormalizedDirectory, or null when nothing is
        /// selected.
        /// </summary>
        public string SelectedDirectory
        {
            get
            {
                DirectoryTreeNode n = GetSelectedNode();
                if (n == null)
                {
                    return null;
                }
                else
                {
                    return n.Directory;
                }
            }
        }

        /// <summary>
        /// Returns false when the path is empty, does not exist, or cannot be reached from the
        /// roots.
        /// </summary>
        public bool SelectDirectory(string directory)
        {
            DirectoryTreeNode n = LoadDirectory(directory);
            if (n != null)
            {
                // Setting SelectedNode raises AfterSelect when the selection changes, so
                // SelectedDirectoryChanged fires just as for a click.
                this.treeView1.SelectedNode = n;
                return true;
            }
            else
            {
                return false;
            }
        }

        public DirectoryTreeNode LoadDirectory(string directory)
        {
            // The input is normalized here so it compares equal to NormalizedDirectory; both sides
            // must use the same normalization.
            if (string.IsNullOrEmpty(directory)) return null;

            directory = PathHelper.NormalizePathString(directory);
            // A missing folder returns null before any node is loaded, so no alerts are raised for
            // it.
            if (!Directory.Exists(directory)) return null;

            return LoadDirectory(directory, this.treeView1.Nodes);
        }

        private DirectoryTreeNode LoadDirectory(string directory, TreeNodeCollection nodes)
        {
            foreach (DirectoryTreeNode n in nodes)
            {
                string nodeDirectory = n.NormalizedDirectory;
                // string.Equals compares ordinally and with case, so a match depends on both paths
                // having gone through the same normalization.
                if (directory.Equals(nodeDirectory)) return n;
                // My Computer is always descended into, whatever its path. Other nodes are entered
                // only when their path is a plain string prefix of the target. The first node
                // entered decides the result; later siblings are only tried if its loading throws.
                if (n.Type == DirectoryType.MyComputer || !string.IsNullOrEmpty(nodeDirectory) && directory.StartsWith(nodeDirectory))
                {
                    try
                    {
                        // Children are loaded before the recursion so that n.Nodes holds something
                        // to search. Errors here are alerted because a caller asked for this path.
                        n.LoadChildren();
                        return LoadDirectory(directory, n.Nodes);
                    }
                    catch (ArgumentException ex)
                    {
                        Logger.Instance.Exception(ex);
                        Alerter.Alert(ex.Message, AlertType.Exception);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Logger.Instance.Exception(ex);
                        Alerter.Alert(ex.Message, AlertType.Error);
                    }
                    catch (IOException ex)
                    {
                        Logger.Instance.Exception(ex);
                        Alerter.Alert(ex.Message, AlertType.Exception);
                    }
                }
            }

            // Null when no node at this level equals the target or leads to it without an error.
            return null;
        }

        private void AsynLoadChildrenFor(DirectoryTreeNode[] topNodes)
        {
            // BeginInvoke returns at once and needs the control's window handle, so
            // LoadTopLevelObjects can only be called once that handle exists.
            this.BeginInvoke(new WaitCallback(LoadChildrenFor), new object[] { topNodes });
        }
        void LoadChildrenFor(object state)
        {
            try
            {
                LoadChildrenFor(state as DirectoryTreeNode[]);
            }
            catch (Exception ex)
            {
                // Catches what the three-type filter lets through, because nothing above a queued
                // call could handle it.
                Logger.Instance.Exception(ex);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the whole tree. The array order is the display order of the roots.
        /// </summary>
        public void LoadTopLevelObjects()
        {
            desktop = new DirectoryTreeNode(DirectoryType.Desktop);
            myComputer = new DirectoryTreeNode(DirectoryType.MyComputer);
            myDocuments = new DirectoryTreeNode(DirectoryType.MyDocuments);
            myReplays = new DirectoryTreeNode(DirectoryType.ReplaysFolder);

            DirectoryTreeNode[] topNodes = new DirectoryTreeNode[] {
                desktop,
                myReplays,
                myDocuments,
                myComputer,
            };


            // Clearing removes every earlier node, so a repeated call rebuilds the tree from
            // scratch and the current selection is lost.
            this.treeView1.Nodes.Clear();
            this.treeView1.Nodes.AddRange(topNodes);
            // Roots are expanded before their children exist. The background load fills them in
            // afterwards.
            this.treeView1.ExpandAll();

            AsynLoadChildrenFor(topNodes);  //选中“我的电脑”会造成程序运行速度变慢
        }
        #region Event Handlers

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EventHandler<SimpleEventArgs<string>> h = this.SelectedDirectoryChanged;
            if (h != null)
            {
                // Assumes every node in the tree is a DirectoryTreeNode.
                h(this, new SimpleEventArgs<string>((e.Node as DirectoryTreeNode).Directory));
            }
        }
        /// <summary>
        /// Expanding a node loads its grandchildren, so each newly visible child gets its expand
        /// marker. Errors stay silent.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            foreach (DirectoryTreeNode n in e.Node.Nodes)
            {
                // Errors are handled per child, so one unreadable sub-folder does not keep its
                // siblings from loading.
                LoadChildrenFor(n, false);
            }
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            DirectoryTreeNode n = GetSelectedNode();
            if (n != null)
            {
                // A refresh forces a reload of the node and alerts the user on failure.
                LoadChildrenFor(n, true, true);
            }
        }
        private void mnuMassRename_Click(object sender, EventArgs e)
        {
            // SelectedDirectory is passed as it is, including null when nothing is selected. The
            // same holds for the other two PostOffice requests below.
            PostOffice.RequestMassRename(SelectedDirectory);
        }
        private void mnuMassSave_Click(object sender, EventArgs e)
        {
            PostOffice.RequestMassSave(SelectedDirectory);
        }
        private void mnuOpenWithMyComputer_Click(object sender, EventArgs e)
        {
            PostOffice.RequestOpenDirectoryWithMyComputer(SelectedDirectory);
        }
        private void mnuCopyPath_Click(object sender, EventArgs e)
        {
            string dir = SelectedDirectory;
            // Clipboard.SetText throws on a null or empty string, so an empty selection copies
            // nothing.
            if (!string.IsNullOrEmpty(dir))
            {
                Clipboard.SetText(dir);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so disposing it frees the menu; the tree view is
            // disposed by the base class through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree and its seven-item context menu, and wires AfterSelect, AfterExpand and
        /// the five menu handlers. HideSelection is false, so the selected folder stays highlighted
        /// when focus leaves the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMassRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMassSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenWithMyComputer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyPath = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(216, 242);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefresh,
            this.toolStripMenuItem1,
            this.mnuMassRename,
            this.mnuMassSave,
            this.toolStripMenuItem2,
            this.mnuOpenWithMyComputer,
            this.mnuCopyPath});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(187, 126);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(186, 22);
            this.mnuRefresh.Text = "刷新(&E)";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuMassRename
            // 
            this.mnuMassRename.Name = "mnuMassRename";
            this.mnuMassRename.Size = new System.Drawing.Size(186, 22);
            this.mnuMassRename.Text = "批量重命名(&R)";
            this.mnuMassRename.Click += new System.EventHandler(this.mnuMassRename_Click);
            // 
            // mnuMassSave
            // 
            this.mnuMassSave.Name = "mnuMassSave";
            this.mnuMassSave.Size = new System.Drawing.Size(186, 22);
            this.mnuMassSave.Text = "批量收藏(&F)";
            this.mnuMassSave.Click += new System.EventHandler(this.mnuMassSave_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuOpenWithMyComputer
            // 
            this.mnuOpenWithMyComputer.Name = "mnuOpenWithMyComputer";
            this.mnuOpenWithMyComputer.Size = new System.Drawing.Size(186, 22);
            this.mnuOpenWithMyComputer.Text = "在我的电脑里打开(&O)";
            this.mnuOpenWithMyComputer.Click += new System.EventHandler(this.mnuOpenWithMyComputer_Click);
            // 
            // mnuCopyPath
            // 
            this.mnuCopyPath.Name = "mnuCopyPath";
            this.mnuCopyPath.Size = new System.Drawing.Size(186, 22);
            this.mnuCopyPath.Text = "复制目录路径(&C)";
            this.mnuCopyPath.Click += new System.EventHandler(this.mnuCopyPath_Click);
            // 
            // DirectoryTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "DirectoryTreeView";
            this.Size = new System.Drawing.Size(216, 242);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
