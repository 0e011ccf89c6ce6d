using System;

namespace ObvaLin.Client.DAL
{
	/// <summary>
	/// When game patches and maps may be downloaded without asking.
	/// </summary>
	[Flags]
	internal enum DownloadAts
	{
		None = 0,
		/// <summary>when a replay is about to be watched</summary>
		WatchReplay = 1,
		/// <summary>when a replay is selected</summary>
		SelectReplay = 2,
		/// <summary>when the game version is switched by hand</summary>
		Manual = 4,
	}
}
