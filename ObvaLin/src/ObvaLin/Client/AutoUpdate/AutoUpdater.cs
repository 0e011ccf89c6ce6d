using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ObvaLin.Client.DAL;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Utilities;

namespace ObvaLin.Client.AutoUpdate
{
	/// <summary>
	/// Checks for and installs a newer version of the program. The server holds the update
	/// manifest (ClientVersion XML) at http://&lt;server&gt;/client/version.&lt;extension&gt;; its files
	/// are found at baseUrl, which may be relative to the manifest. Replaced files are kept as
	/// .old until the next start deletes them.
	/// </summary>
	internal class AutoUpdater
	{
		private ClientVersion latest;

		private static string ManifestUrl
		{
			get { return string.Format("http://{0}/client/version.{1}", ClientSettings.Server, ClientSettings.ServerExtension); }
		}

		/// <summary>
		/// The folder the program runs from.
		/// </summary>
		private static string InstallDirectory
		{
			get { return Path.GetDirectoryName(typeof(AutoUpdater).Assembly.Location); }
		}

		/// <summary>
		/// The running version, taken the way the manifest takes it: the file version of the exe.
		/// </summary>
		public static Version CurrentVersion
		{
			get { return FileVersion.GetFileVersion(typeof(AutoUpdater).Assembly.Location); }
		}

		/// <summary>
		/// Fetches the manifest; a failed fetch throws.
		/// </summary>
		public bool IsNewVersionAviable()
		{
			using (WebClient client = new WebClient())
			using (MemoryStream stream = new MemoryStream(client.DownloadData(ManifestUrl)))
			{
				latest = ClientVersion.FromXml(stream);
			}
			return latest.ApplicationVersion > CurrentVersion;
		}

		/// <summary>
		/// Asks the user, unless the update-yes setting says to upgrade without asking.
		/// </summary>
		public bool AlertShouldUpgrade()
		{
			if (ClientSettings.UpdateWithoutAlert)
				return true;
			string message = string.Format("ObvaLin有新版本 {0} ({1}发布):\r\n{2}\r\n\r\n是否现在升级? 升级后ObvaLin会重新启动.",
				latest.ApplicationVersion, latest.ReleaseTime.ToShortDateString(), string.Join("\r\n", latest.Changes.ToArray()));
			return MessageBox.Show(message, "ObvaLin", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		/// <summary>
		/// The manifest's files that are missing here or have another version.
		/// </summary>
		private List<FileVersion> GetChangedFiles()
		{
			List<FileVersion> changed = new List<FileVersion>();
			foreach (FileVersion file in latest.Files)
			{
				string local = GetLocalPath(file);
				if (!File.Exists(local) || FileVersion.GetFileVersion(local) != file.Version)
					changed.Add(file);
			}
			return changed;
		}

		/// <summary>
		/// Downloads every changed file beside its old one as .tmp, and only when all have come
		/// puts them in place, the old ones renamed to .old.
		/// </summary>
		public void PerformUpgrade()
		{
			List<FileVersion> changed = GetChangedFiles();
			using (WebClient client = new WebClient())
			{
				foreach (FileVersion file in changed)
				{
					string tmp = GetLocalPath(file) + ".tmp";
					Directory.CreateDirectory(Path.GetDirectoryName(tmp));
					client.DownloadFile(new Uri(new Uri(ManifestUrl), latest.GetFileUrl(file)), tmp);
					if (new FileInfo(tmp).Length != file.Size)
						throw new ClientException(string.Format("下载的文件{0}大小不对.", file.FilePath));
				}
			}
			foreach (FileVersion file in changed)
			{
				string local = GetLocalPath(file);
				if (File.Exists(local))
				{
					File.Delete(local + ".old");
					File.Move(local, local + ".old");
				}
				File.Move(local + ".tmp", local);
				// Files other than exe and dll take their version from the write time.
				if (FileVersion.GetFileVersion(local) != file.Version)
					File.SetLastWriteTime(local, new DateTime(2000, 1, 1).AddDays(file.Version.Build).AddSeconds(file.Version.Revision * 2));
			}
			Logger.Instance.Info("upgraded to {0}: {1} files", latest.ApplicationVersion, changed.Count);
		}

		private static string GetLocalPath(FileVersion file)
		{
			return Path.Combine(InstallDirectory, file.FilePath.Replace('\\', Path.DirectorySeparatorChar));
		}
	}
}
