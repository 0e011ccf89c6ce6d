using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using ObvaLin.Client.Exceptions;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.DAL
{
	/// <summary>
	/// The maps known here, found by checksum: those in "Downloaded Maps", "My Maps" and the game's
	/// Maps folder, kept in the maps database (MapsDatabasePath) with their checksums for each
	/// checksum storage version, and the list of the maps the server holds.
	/// </summary>
	internal class MapsDataProvider
	{
		private static readonly MapsDataProvider instance = new MapsDataProvider();

		public static MapsDataProvider Instance
		{
			get { return instance; }
		}

		private SQLiteConnection connection;

		private MapsDataProvider()
		{
		}

		/// <summary>
		/// Opened on first use; the tables are made if the database is new.
		/// </summary>
		private SQLiteConnection Connection
		{
			get
			{
				if (connection == null)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(ClientSettings.MapsDatabasePath));
					connection = new SQLiteConnection("Data Source=" + ClientSettings.MapsDatabasePath);
					connection.Open();
					Execute("CREATE TABLE IF NOT EXISTS maps (path TEXT NOT NULL, writeTime INTEGER NOT NULL, version INTEGER NOT NULL, checksum INTEGER NOT NULL, PRIMARY KEY (path, version))");
					Execute("CREATE TABLE IF NOT EXISTS servermaps (version INTEGER NOT NULL, checksum INTEGER NOT NULL, PRIMARY KEY (version, checksum))");
				}
				return connection;
			}
		}

		public bool ExistsLocation(MapChecksum checksum)
		{
			return FindFile(checksum) != null;
		}

		/// <summary>
		/// null when no map known here has this checksum.
		/// </summary>
		public Map GetMap(MapChecksum checksum)
		{
			string file = FindFile(checksum);
			return file == null ? null : new Map(file);
		}

		/// <summary>
		/// Copies a map file into "My Maps". False when a map with its checksum is already known
		/// here; a file that is not a map throws.
		/// </summary>
		public bool AddMap(string file)
		{
			MapChecksum checksum = new Map(file).GetChecksum(MapChecksumVersion.GetDefaultStorageVersion());
			if (ExistsLocation(checksum))
				return false;
			string target = GetNewUserMapPath(Path.GetFileName(file));
			File.Copy(file, target);
			lock (this)
			{
				Register(target);
			}
			return true;
		}

		/// <summary>
		/// A path in "My Maps" with the given file name, numbered when the name is taken.
		/// </summary>
		public string GetNewUserMapPath(string fileName)
		{
			Directory.CreateDirectory(ClientSettings.UserMapsDirectory);
			string name = Path.GetFileNameWithoutExtension(fileName);
			string target = Path.Combine(ClientSettings.UserMapsDirectory, fileName);
			for (int i = 1; File.Exists(target); i++)
				target = Path.Combine(ClientSettings.UserMapsDirectory, name + "_" + i + Path.GetExtension(fileName));
			return target;
		}

		/// <summary>
		/// Remembers the maps the server holds, as the map list gives them (game version and
		/// checksum).
		/// </summary>
		public void AddServerMaps(List<KeyValuePair<int, long>> maps)
		{
			lock (this)
			{
				using (SQLiteTransaction transaction = Connection.BeginTransaction())
				{
					foreach (KeyValuePair<int, long> map in maps)
						Execute("INSERT OR IGNORE INTO servermaps (version, checksum) VALUES (@version, @checksum)",
							MapChecksumVersion.GetStorageVersion(map.Key), map.Value);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// The server held this map when its map list was last fetched.
		/// </summary>
		public bool ExistsAtServer(MapChecksum checksum)
		{
			lock (this)
			{
				using (SQLiteCommand command = CreateCommand("SELECT COUNT(*) FROM servermaps WHERE version = @version AND checksum = @checksum",
					MapChecksumVersion.GetStorageVersion(checksum.Version), checksum.Checksum))
				{
					return Convert.ToInt64(command.ExecuteScalar()) > 0;
				}
			}
		}

		private string FindFile(MapChecksum checksum)
		{
			lock (this)
			{
				Refresh();
				using (SQLiteCommand command = CreateCommand("SELECT path FROM maps WHERE version = @version AND checksum = @checksum",
					MapChecksumVersion.GetStorageVersion(checksum.Version), checksum.Checksum))
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						if (File.Exists(reader.GetString(0)))
							return reader.GetString(0);
					}
				}
				return null;
			}
		}

		private static List<string> GetMapDirectories()
		{
			List<string> dirs = new List<string>();
			dirs.Add(ClientSettings.DownloadedMapsDirectory);
			dirs.Add(ClientSettings.UserMapsDirectory);
			try
			{
				dirs.Add(ClientSettings.War3MapsDirectory);
			}
			catch (PathSettingException ex)
			{
				// Without a game folder only the program's own map folders are searched.
				Logger.Instance.Exception(ex);
			}
			return dirs;
		}

		/// <summary>
		/// Brings the maps table in line with the map folders: new and changed files get their
		/// checksums, files gone are dropped.
		/// </summary>
		private void Refresh()
		{
			Dictionary<string, long> known = new Dictionary<string, long>();
			using (SQLiteCommand command = CreateCommand("SELECT DISTINCT path, writeTime FROM maps"))
			using (SQLiteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
					known[reader.GetString(0)] = reader.GetInt64(1);
			}
			using (SQLiteTransaction transaction = Connection.BeginTransaction())
			{
				foreach (string dir in GetMapDirectories())
				{
					if (!Directory.Exists(dir))
						continue;
					foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
					{
						string ext = Path.GetExtension(file).ToLowerInvariant();
						if (ext != ".w3x" && ext != ".w3m")
							continue;
						long writeTime;
						if (!known.TryGetValue(file, out writeTime) || writeTime != File.GetLastWriteTimeUtc(file).Ticks)
							Register(file);
						known.Remove(file);
					}
				}
				foreach (string gone in known.Keys)
					Execute("DELETE FROM maps WHERE path = @path", gone);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Stores the file's checksum for each storage version. A file that is not a readable map
		/// is stored under version 0, which no lookup uses, so it is not read again until it
		/// changes.
		/// </summary>
		private void Register(string file)
		{
			long writeTime = File.GetLastWriteTimeUtc(file).Ticks;
			List<MapChecksum> checksums;
			try
			{
				checksums = new Map(file).GetChecksums();
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
				checksums = new List<MapChecksum>();
				checksums.Add(new MapChecksum(0, 0));
			}
			Execute("DELETE FROM maps WHERE path = @path", file);
			foreach (MapChecksum checksum in checksums)
				Execute("INSERT INTO maps (path, writeTime, version, checksum) VALUES (@path, @writeTime, @version, @checksum)",
					file, writeTime, checksum.Version, checksum.Checksum);
		}

		/// <summary>
		/// The values fill the @names of the SQL in the order they appear.
		/// </summary>
		private SQLiteCommand CreateCommand(string sql, params object[] values)
		{
			SQLiteCommand command = new SQLiteCommand(sql, Connection);
			int i = 0;
			foreach (string part in sql.Split(' ', ',', '(', ')'))
			{
				if (part.StartsWith("@") && !command.Parameters.Contains(part))
					command.Parameters.AddWithValue(part, values[i++]);
			}
			return command;
		}

		private void Execute(string sql, params object[] values)
		{
			using (SQLiteCommand command = CreateCommand(sql, values))
			{
				command.ExecuteNonQuery();
			}
		}
	}
}
