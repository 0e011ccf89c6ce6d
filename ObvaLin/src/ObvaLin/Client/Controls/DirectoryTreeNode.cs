/*
 * Builds the nodes of a folder-browser tree. A node is made either from a path or from a special
 * DirectoryType. For a path, drive roots are sorted by drive kind and anything else counts as a
 * Folder. For a DirectoryType, the constructor resolves the path and rejects types that need one.
 * Children are loaded lazily through LoadChildren inside a TaskScope. AddSubNode moves the actual
 * Nodes.Add onto the TreeView's UI thread. Each node's icon index is its type's integer value,
 * used as an index into one static ImageList that all nodes share.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ObvaLin.Components.Tasks;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Client.Properties;

namespace ObvaLin.Client.Controls
{
    class DirectoryTreeNode : TreeNode
    {
        /// <summary>
        /// The raw path as given; NormalizedDirectory recomputes the normalized form from it on
        /// every access.
        /// </summary>
        private readonly string directory;
        /// <summary>
        /// Assigned only by the constructors, and it drives the icon, the tooltip and how children
        /// are loaded.
        /// </summary>
        private DirectoryType type;

        /// <summary>
        /// One ImageList shared by every node, built on first use by GetImageList.
        /// </summary>
        private static ImageList list;

        /// <summary>
        /// 得到经过 PathHelper.NormalizePathString(directory) 的真实路径
        /// </summary>
        public string NormalizedDirectory
        {
            get
            {
                return PathHelper.NormalizePathString(directory);
            }
        }

        /// <summary>
        /// 节点的类型
        /// </summary>
        public DirectoryType Type
        {
            get
            {
                return type;
            }
        }

        /// <summary>
        /// 节点所对应的文件夹路径
        /// </summary>
        public string Directory
        {
            get { return directory; }
        }

        private DirectoryTreeNode()
        {
            // Throws if reached, so a node can be made only through the path or type constructors.
            throw new NotSupportedException("should never call this.");
        }

        public DirectoryTreeNode(string directory)
        {
            this.directory = directory;            
            // A path whose normalized form ends in ":\", such as a drive root, is classified by
            // its drive kind; every other path becomes a Folder.
            if (NormalizedDirectory.EndsWith(":\\",StringComparison.Ordinal))
            {
                // DriveInfo receives the raw directory, not the normalized one.
                DriveInfo info = new DriveInfo(directory);
                switch (info.DriveType)
                {
                    case DriveType.CDRom:
                        type = DirectoryType.CD;
                        break;
                    case DriveType.Fixed:
                        type = DirectoryType.HardDisk;
                        break;
                    // Every removable drive is shown as Floppy. Network, Ram and the other drive
                    // kinds fall to UnknownDisk.
                    case DriveType.Removable:
                        type = DirectoryType.Floppy;
                        break;
                    default:
                        type = DirectoryType.UnknownDisk;
                        break;
                }
            }
            else
            {
                type = DirectoryType.Folder;
            }
            CommonConstruction();
        }

        public DirectoryTreeNode(DirectoryType type)
        {
            this.type = type;
            // Only these four special types resolve their own path. Folder, the disk types and any
            // other value throw ClientException, because they must be built from a path.
            switch (type)
            {
                case DirectoryType.Desktop:
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    break;
                case DirectoryType.MyComputer:
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                    break;
                case DirectoryType.MyDocuments:
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;
                case DirectoryType.ReplaysFolder:
                    // The replays folder is the "replay" subfolder of ClientSettings.War3Path.
                    directory = Path.Combine(ClientSettings.War3Path, "replay");
                    break;
                default:
                    throw new ClientException(String.Format("NodeType {0} should come with a path", type));
            }
            CommonConstruction();
        }

        private void CommonConstruction()
        {
            // The same icon index serves as both the normal and the selected image, so selecting a
            // node does not change its icon.
            Text = PathHelper.GetDirectoryName(type, directory);
            ImageIndex = GetImageIndex();
            SelectedImageIndex = GetImageIndex();
            switch (type)
            {
                case DirectoryType.Desktop:
                    // Only Desktop and ReplaysFolder nodes get a tooltip; all other types keep the
                    // TreeNode default.
                    ToolTipText = "Ctrl + D";
                    break;
                case DirectoryType.ReplaysFolder:
                    ToolTipText = "Ctrl + R";
                    break;
            }
        }

        public void LoadChildren()
        {
            LoadChildren(false);
        }

        public void LoadChildren(bool refresh)
        {
            // Children are loaded only on an explicit refresh or while the node has none. A folder
            // with no subfolders is therefore rescanned on every call, and a loaded folder is not
            // rescanned unless refresh is set.
            if (refresh || Nodes.Count <= 0)
            {
                // The scan runs inside a TaskScope labelled with the directory, and the scope is
                // disposed when the using block ends, even if an exception is thrown.
                using (new TaskScope(new Task(String.Format("加载{0}的子目录", directory))))
                {
                    if (refresh)
                    {
                        // Existing children are cleared only on refresh, so a refresh replaces the
                        // children instead of adding duplicates.
                        Nodes.Clear();
                    }
                    switch (type)
                    {
                        case DirectoryType.MyComputer:
                            LoadDrives();
                            break;
                        case DirectoryType.UnknownDisk:
                        // CD, floppy and unknown-disk nodes never load children, even on refresh,
                        // so they stay leaves.
                        case DirectoryType.Floppy:
                        case DirectoryType.CD:
                            break;
                        default:
                            LoadDirectories();
                            break;
                    }
                }
            }
        }

        private void LoadDirectories()
        {
            // An empty or null path, which Environment.GetFolderPath can return, produces no
            // children.
            if (!String.IsNullOrEmpty(directory))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                // A directory that no longer exists is skipped silently instead of throwing.
                if (directoryInfo.Exists)
                {
                    foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
                    {
                        // Only subfolders with the System attribute are hidden; folders that are
                        // merely Hidden still appear.
                        if ((subDirectory.Attributes & FileAttributes.System) != FileAttributes.System)
                        {
                            // Each child is built from its full path, so it is classified through
                            // the path constructor.
                            AddSubNode(new DirectoryTreeNode(subDirectory.FullName));
                        }
                    }
                }
            }
        }

        private void LoadDrives()
        {
            // Every logical drive root, for example "C:\", becomes a child and is classified by
            // drive kind in the path constructor.
            string[] drives = System.IO.Directory.GetLogicalDrives();
            foreach (string drive in drives)
            {
                AddSubNode(new DirectoryTreeNode(drive));
            }
        }

        /// <summary>
        /// 安全地添加子节点到本节点上
        /// </summary>
        private void AddSubNode(DirectoryTreeNode node)
        {
            // On a worker thread the call re-posts itself with BeginInvoke and returns at once;
            // the re-posted call then runs on the UI thread and takes the Nodes.Add branch.
            if(TreeView.InvokeRequired)
            {
                TreeView.BeginInvoke( (MethodInvoker) 
                    delegate ()
                    {
                        AddSubNode(node);
                    }
                );
            }
            else
            {
                Nodes.Add(node);
            }
        }

        /// <summary>
        /// 得到该节点应显示图标的Index
        /// </summary>
        private int GetImageIndex()
        {
            // The enum's numeric value is used as the index into GetImageList. DirectoryType
            // values must match the order in which the images are added there: unknown disk at 0
            // up to folder at 8.
            return (int)type;
        }

        internal static ImageList GetImageList()
        {
            // The list is built on the first call; every later call returns the same instance.
            if (list == null)
            {
                list = new ImageList();
                list.Images.Add(Resources.unknowndisk);
                list.Images.Add(Resources.desktop);
                list.Images.Add(Resources.mycomputer);
                list.Images.Add(Resources.mydocument);
                list.Images.Add(Resources.replay);
                list.Images.Add(Resources.floppy);
                list.Images.Add(Resources.hd);
                list.Images.Add(Resources.cd);
                list.Images.Add(Resources.folder);
            }
            return list;
        }
    }
}
