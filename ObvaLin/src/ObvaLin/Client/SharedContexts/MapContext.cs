using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Client.BackgroundTasks;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.SharedContexts
{
	/// <summary>
	/// What is known about the map a replay needs: whether a matching copy is here, and the state
	/// of asking the server for it and downloading it. One shared instance per map checksum.
	/// </summary>
	internal class MapContext
	{
		private static readonly Dictionary<MapChecksum, MapContext> contexts = new Dictionary<MapChecksum, MapContext>();

		private readonly MapChecksum checksum;
		private readonly string name;
		private string path;
		private NetworkTask task;
		private bool querying;
		private bool existsAtServer;
		private bool downloading;
		private bool downloaded;
		private string errorMessage;

		private MapContext(MapChecksum checksum, string name, string path)
		{
			this.checksum = checksum;
			this.name = name;
			this.path = path;
		}

		/// <summary>
		/// With autoDownload, a map that is not here is looked up on the server and, if the server
		/// has it, downloaded; each step runs once per program run. A map in the server's map list
		/// kept here (MapCacheTask) is downloaded without asking first.
		/// </summary>
		public static MapContext GetMapContext(MapChecksum checksum, string name, string path, bool autoDownload)
		{
			MapContext context;
			lock (contexts)
			{
				if (!contexts.TryGetValue(checksum, out context))
				{
					context = new MapContext(checksum, name, path);
					contexts.Add(checksum, context);
				}
				// the replay asked about now: its own map path is checked and set up
				context.path = path;
			}
			if (autoDownload)
				context.StartQuery();
			return context;
		}

		private void StartQuery()
		{
			lock (this)
			{
				if (task != null || HasError || ExistLocally)
					return;
				downloading = true;
				if (MapsDataProvider.Instance.ExistsAtServer(checksum))
				{
					existsAtServer = true;
					task = new MapDownloadTask(name, checksum);
					task.TaskFinished += downloadTask_TaskFinished;
				}
				else
				{
					querying = true;
					task = new MapExistsTask(name, checksum);
					task.TaskFinished += queryTask_TaskFinished;
				}
			}
			TaskManager.Instance.AddTask(task);
		}

		private void queryTask_TaskFinished(object sender, TaskFinishedEventArgs e)
		{
			lock (this)
			{
				if (e.Cancelled)
					errorMessage = string.Format("已取消查询地图{0}", name);
				else if (e.Error != null)
					errorMessage = e.Error.Message;
				else if (e.Result is bool)
					existsAtServer = (bool)e.Result;
				downloading = existsAtServer;
				if (existsAtServer)
				{
					task = new MapDownloadTask(name, checksum);
					task.TaskFinished += downloadTask_TaskFinished;
				}
				querying = false;
			}
			if (downloading)
				TaskManager.Instance.AddTask(task);
		}

		private void downloadTask_TaskFinished(object sender, TaskFinishedEventArgs e)
		{
			lock (this)
			{
				if (e.Cancelled)
					errorMessage = string.Format("已取消下载地图{0}", name);
				else if (e.Error != null)
					errorMessage = e.Error.Message;
				else if (e.Result == null)
					errorMessage = string.Format("下载的地图{0}与录像中的不符", name);
				downloaded = e.Result != null;
				downloading = false;
			}
		}

		/// <summary>
		/// A matching copy is at the replay's map path under War3Path or among the stored maps.
		/// </summary>
		public bool ExistLocally
		{
			get { return MatchesAtWar3Path() || MapsDataProvider.Instance.ExistsLocation(checksum); }
		}

		public bool ExistsAtServer
		{
			get { return existsAtServer; }
		}

		public bool Querying
		{
			get { return querying; }
		}

		/// <summary>
		/// The map is being fetched: asked for, or downloading, since autoDownload started it.
		/// </summary>
		public bool Downloading
		{
			get { return downloading; }
		}

		public bool Downloaded
		{
			get { return downloaded; }
		}

		/// <summary>
		/// Maps are never uploaded by this version.
		/// </summary>
		public bool Uploading
		{
			get { return false; }
		}

		public bool Uploaded
		{
			get { return false; }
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
		/// The query or download task last started; null when none was.
		/// </summary>
		public NetworkTask Task
		{
			get { return task; }
		}

		private string War3MapPath
		{
			get { return Path.Combine(ClientSettings.War3Path, path.Replace('\\', Path.DirectorySeparatorChar)); }
		}

		private bool MatchesAtWar3Path()
		{
			if (!File.Exists(War3MapPath))
				return false;
			try
			{
				return new Map(War3MapPath).GetChecksum(checksum.Version).Checksum == checksum.Checksum;
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
				return false;
			}
		}

		/// <summary>
		/// Puts a matching copy of the map at the replay's map path under War3Path, where the game
		/// looks for it; another map at that path is moved into "My Maps". False when no matching
		/// copy is here.
		/// </summary>
		public bool Setup()
		{
			if (MatchesAtWar3Path())
				return true;
			if (!MapsDataProvider.Instance.ExistsLocation(checksum))
				return false;
			Directory.CreateDirectory(Path.GetDirectoryName(War3MapPath));
			if (File.Exists(War3MapPath))
				File.Move(War3MapPath, MapsDataProvider.Instance.GetNewUserMapPath(Path.GetFileName(War3MapPath)));
			File.WriteAllBytes(War3MapPath, MapsDataProvider.Instance.GetMap(checksum).GetBytes());
			return true;
		}
	}
}
