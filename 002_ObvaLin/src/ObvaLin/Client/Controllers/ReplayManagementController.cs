namespace ObvaLin.Client.Controllers
{
	/// <summary>
	/// Knows which replays are saved and which were watched. This version loads no such marks
	/// yet, so every status reads as not known (null).
	/// </summary>
	internal class ReplayManagementController
	{
		private static readonly ReplayManagementController instance = new ReplayManagementController();

		public static ReplayManagementController Instance
		{
			get { return instance; }
		}

		private ReplayManagementController()
		{
		}

		/// <summary>
		/// null while the saved marks are not loaded.
		/// </summary>
		public bool? IsSaved(long hash)
		{
			return null;
		}

		/// <summary>
		/// null while the watched marks are not loaded.
		/// </summary>
		public bool? IsWatched(long hash)
		{
			return null;
		}
	}
}
