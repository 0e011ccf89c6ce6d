using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.DAL
{
	/// <summary>
	/// The maps kept by the program, in "Downloaded Maps" and "My Maps", found by checksum. A
	/// file's checksums are computed once per file version and remembered.
	/// </summary>
	internal class MapsDataProvider
	{
		private static readonly MapsDataProvider instance = new MapsDataProvider();

		public static MapsDataProvider Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// "file|write time|checksum version" → checksum
		/// </summary>
		private readonly Dictionary<string, long> checksums = new Dictionary<string, long>();

		private MapsDataProvider()
		{
		}

		public bool ExistsLocation(MapChecksum checksum)
		{
			return FindFile(checksum) != null;
		}

		/// <summary>
		/// null when no kept map has this checksum.
		/// </summary>
		public Map GetMap(MapChecksum checksum)
		{
			string file = FindFile(checksum);
			return file == null ? null : new Map(file);
		}

		private string FindFile(MapChecksum checksum)
		{
			foreach (string dir in new string[] { ClientSettings.DownloadedMapsDirectory, ClientSettings.UserMapsDirectory })
			{
				if (!Directory.Exists(dir))
					continue;
				foreach (string file in Directory.GetFiles(dir))
				{
					string ext = Path.GetExtension(file).ToLowerInvariant();
					if ((ext == ".w3x" || ext == ".w3m") && GetChecksum(file, checksum.Version) == checksum.Checksum)
						return file;
				}
			}
			return null;
		}

		private long GetChecksum(string file, int version)
		{
			string key = string.Format("{0}|{1}|{2}", file, File.GetLastWriteTimeUtc(file).Ticks, version);
			lock (checksums)
			{
				long value;
				if (checksums.TryGetValue(key, out value))
					return value;
				try
				{
					value = new Map(file).GetChecksum(version).Checksum;
				}
				catch (Exception ex)
				{
					// A broken file matches no checksum.
					Logger.Instance.Exception(ex);
					value = -1;
				}
				checksums[key] = value;
				return value;
			}
		}
	}
}
