namespace ObvaLin.Client.Controls
{
	/// <summary>
	/// The kind of a folder in the directory tree. Each value is also the index of its icon in
	/// DirectoryTreeNode.GetImageList, so the order must not change.
	/// </summary>
	internal enum DirectoryType
	{
		UnknownDisk = 0,
		Desktop = 1,
		MyComputer = 2,
		MyDocuments = 3,
		ReplaysFolder = 4,
		Floppy = 5,
		HardDisk = 6,
		CD = 7,
		Folder = 8,
	}
}
