using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Client.BackgroundTasks;

namespace ObvaLin.Client.SharedContexts
{
	/// <summary>
	/// What is known about one game patch version: whether the game already runs it, whether its
	/// patch file is here, and the state of its download. One shared instance per version.
	/// </summary>
	internal class GamePatchContext
	{
		private static readonly Dictionary<int, GamePatchContext> contexts = new Dictionary<int, GamePatchContext>();

		private readonly int version;
		private NetworkTask task;
		private bool downloaded;
		private string errorMessage;

		private GamePatchContext(int version)
		{
			this.version = version;
		}

		/// <summary>
		/// With autoDownload, a supported patch that is neither installed nor here is queued for
		/// download at once, unless it is already queued or its download failed.
		/// </summary>
		public static GamePatchContext GetPatchContext(int version, bool autoDownload)
		{
			GamePatchContext context;
			lock (contexts)
			{
				if (!contexts.TryGetValue(version, out context))
				{
					context = new GamePatchContext(version);
					contexts.Add(version, context);
				}
			}
			if (autoDownload)
				context.StartDownload();
			return context;
		}

		private void StartDownload()
		{
			lock (this)
			{
				if (task != null || HasError || !Supported || Matches || ExistLocally)
					return;
				task = new PatchDownloadTask(version);
				task.TaskFinished += task_TaskFinished;
			}
			TaskManager.Instance.AddTask(task);
		}

		private void task_TaskFinished(object sender, TaskFinishedEventArgs e)
		{
			lock (this)
			{
				// a cancel is no error: the next request starts again, resuming from the .tmp
				if (e.Error != null)
					errorMessage = e.Error.Message;
				else if (!e.Cancelled)
					downloaded = ExistLocally;
				if (!downloaded)
					task = null;
			}
		}

		/// <summary>
		/// The game in War3Path already runs this version.
		/// </summary>
		public bool Matches
		{
			get { return GameVersion.War3Version == version; }
		}

		public bool Supported
		{
			get { return GameVersion.IsSupportedVersion(version); }
		}

		/// <summary>
		/// The patch file is in the game patches folder.
		/// </summary>
		public bool ExistLocally
		{
			get { return File.Exists(GameVersion.GetPatchPath(version)); }
		}

		/// <summary>
		/// The download is queued or running.
		/// </summary>
		public bool Downloading
		{
			get { return task != null && !downloaded; }
		}

		public bool Downloaded
		{
			get { return downloaded; }
		}

		public bool HasError
		{
			get { return errorMessage != null; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}

		/// <summary>
		/// The download task, queued or running; null when none was started.
		/// </summary>
		public NetworkTask Task
		{
			get { return task; }
		}

		/// <summary>
		/// Switches the game to this version when its patch is here. True when the game then runs
		/// this version.
		/// </summary>
		public bool Setup()
		{
			if (Matches)
				return true;
			if (!ExistLocally)
				return false;
			return GameVersion.SetupVersion(version);
		}
	}
}
