/*
 * Keeps saved replays in a SQLite database. SaveReplay writes the replay's bytes (with its custom
 * data flushed into them), a summary row, the custom data rows and the player rows in one
 * transaction. GetReplayInfos turns a ReplayConstraint into one query by appending joins,
 * conditions and parameter name/value pairs, then loads each hit's custom data with a second query
 * per replay. Every public call goes through Open, which creates the folder and runs the schema
 * first, so a new database works on first use. The watched table only records hashes and is kept
 * apart from the replays table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client.DAL
{
	/// <summary>
	/// The store of saved replays (ClientSettings.ReplaysDatabasePath): each replay's bytes with its
	/// summary, its custom data (Event, Rating, Date, Tags …) and its players, plus the hashes of the
	/// replays that were watched. Every call opens its own connection, so it may be used from any
	/// thread. Lengths and dates are kept as ticks, as ReplayConstraint gives them.
	/// </summary>
	internal class ReplaysDataProvider
	{
		/// <summary>
		/// The hash is the primary key of replays, so each replay is stored once. Customdata allows
		/// one row per hash and key. Players has no key and holds one row per player of a replay.
		/// "if not exists" lets this run harmlessly on every Open.
		/// </summary>
		private const string Schema =
			"create table if not exists replays (hash integer primary key, name text, data blob, size integer, savetime integer, date integer, version integer, mapversion integer, mapchecksum integer, mappath text, length integer);" +
			"create table if not exists customdata (hash integer, key text, value text, primary key (hash, key));" +
			"create table if not exists players (hash integer, team integer, name text, race integer, firsthero integer, firstability integer);" +
			"create table if not exists watched (hash integer primary key);";

		/// <summary>
		/// Created eagerly, so the constructor and its function registration run once per process.
		/// </summary>
		private static readonly ReplaysDataProvider instance = new ReplaysDataProvider();

		public static ReplaysDataProvider Instance
		{
			get { return instance; }
		}

		private ReplaysDataProvider()
		{
			// The rating filter compares the text values of the custom data as numbers.
			SQLiteFunction.RegisterFunction(typeof(String2Int));
		}

		/// <summary>
		/// The directory is created first so the database file can be made in it. The caller owns
		/// the returned connection and must dispose it.
		/// </summary>
		private SQLiteConnection Open()
		{
			string path = ClientSettings.ReplaysDatabasePath;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			SQLiteConnection conn = new SQLiteConnection(string.Format("Data Source={0}", path));
			conn.Open();
			using (SQLiteCommand cmd = new SQLiteCommand(Schema, conn))
			{
				cmd.ExecuteNonQuery();
			}
			return conn;
		}

		private static SQLiteCommand Command(SQLiteConnection conn, string sql, params object[] values)
		{
			SQLiteCommand cmd = new SQLiteCommand(sql, conn);
			for (int i = 0; i < values.Length; i += 2)
			{
				cmd.Parameters.AddWithValue((string)values[i], values[i + 1]);
			}
			return cmd;
		}

		/// <summary>
		/// Opens a connection for this one statement only and closes it afterwards.
		/// </summary>
		private object Scalar(string sql, params object[] values)
		{
			using (SQLiteConnection conn = Open())
			using (SQLiteCommand cmd = Command(conn, sql, values))
			{
				return cmd.ExecuteScalar();
			}
		}

		private int Execute(string sql, params object[] values)
		{
			using (SQLiteConnection conn = Open())
			using (SQLiteCommand cmd = Command(conn, sql, values))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Stores the replay file with its custom data written into it. Returns false when a replay
		/// with the same hash is saved already.
		/// </summary>
		public bool SaveReplay(Replay replay, string name)
		{
			// The stored blob is the file with the custom data written into it, so it can differ
			// from the file on disk, and its length becomes the size column.
			byte[] data;
			using (Stream src = File.OpenRead(replay.FileName))
			using (MemoryStream dest = new MemoryStream())
			{
				ReplayParser.FlushCustomData(dest, src, replay.CustomData);
				data = dest.ToArray();
			}
			long hash = replay.Hash;
			// The local time when the replay is saved. It also serves as the filter date when the
			// custom "Date" is missing or does not parse.
			DateTime saveTime = DateTime.Now;
			using (SQLiteConnection conn = Open())
			using (SQLiteTransaction tran = conn.BeginTransaction())
			{
				// The duplicate check runs inside the transaction. Returning here disposes the
				// transaction uncommitted, and nothing has been written yet.
				using (SQLiteCommand cmd = Command(conn, "select count(*) from replays where hash = @hash", "@hash", hash))
				{
					if ((long)cmd.ExecuteScalar() > 0) return false;
				}
				using (SQLiteCommand cmd = Command(conn,
					"insert into replays (hash, name, data, size, savetime, date, version, mapversion, mapchecksum, mappath, length) values (@hash, @name, @data, @size, @savetime, @date, @version, @mapversion, @mapchecksum, @mappath, @length)",
					"@hash", hash, "@name", name, "@data", data, "@size", data.Length, "@savetime", saveTime.Ticks,
					"@date", GetDate(replay.CustomData, saveTime).Ticks, "@version", replay.Version,
					"@mapversion", replay.MapKey.Version, "@mapchecksum", replay.MapKey.Checksum, "@mappath", replay.MapKey.Path,
					"@length", replay.GameLength.Ticks))
				{
					cmd.ExecuteNonQuery();
				}
				// Runs on the same connection and transaction, so it commits or rolls back
				// together with the replay row.
				InsertCustomData(conn, hash, replay.CustomData);
				foreach (Player player in replay.GamePlayers)
				{
					using (SQLiteCommand cmd = Command(conn,
						"insert into players (hash, team, name, race, firsthero, firstability) values (@hash, @team, @name, @race, @firsthero, @firstability)",
						"@hash", hash, "@team", player.TeamNo, "@name", player.Name, "@race", (long)player.Race,
						"@firsthero", player.FirstHeroId, "@firstability", player.FirstAbilityId))
					{
						cmd.ExecuteNonQuery();
					}
				}
				// Committed only after every player is inserted, so an exception on the way leaves
				// nothing of this replay saved.
				tran.Commit();
			}
			return true;
		}

		private static void InsertCustomData(SQLiteConnection conn, long hash, Dictionary<string, string> customData)
		{
			foreach (KeyValuePair<string, string> pair in customData)
			{
				// Empty values are not stored, so such a key reads back as absent and
				// GetCustomData returns null for it.
				if (string.IsNullOrEmpty(pair.Value)) continue;
				using (SQLiteCommand cmd = Command(conn, "insert into customdata (hash, key, value) values (@hash, @key, @value)",
					"@hash", hash, "@key", pair.Key, "@value", pair.Value))
				{
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The date a saved replay is filtered by: its custom "Date" when that parses, as
		/// DbReplaySource.GetCreateTime reads it, else the save time.
		/// </summary>
		private static DateTime GetDate(Dictionary<string, string> customData, DateTime saveTime)
		{
			string s;
			DateTime date;
			// Only the text before the first NUL character is parsed. A value that does not parse
			// falls back to the save time.
			if (customData.TryGetValue("Date", out s) && !string.IsNullOrEmpty(s) && DateTime.TryParse(s.Split('\0')[0], out date))
				return date;
			return saveTime;
		}

		/// <summary>
		/// Returns true only when a replays row was removed. Custom data and player rows for the
		/// hash are deleted in the same transaction either way.
		/// </summary>
		public bool DeleteReplay(long hash)
		{
			using (SQLiteConnection conn = Open())
			using (SQLiteTransaction tran = conn.BeginTransaction())
			{
				int n;
				using (SQLiteCommand cmd = Command(conn, "delete from replays where hash = @hash", "@hash", hash))
				{
					n = cmd.ExecuteNonQuery();
				}
				// Both statements run in one command and share the single @hash parameter.
				using (SQLiteCommand cmd = Command(conn, "delete from customdata where hash = @hash; delete from players where hash = @hash", "@hash", hash))
				{
					cmd.ExecuteNonQuery();
				}
				tran.Commit();
				return n > 0;
			}
		}

		/// <summary>
		/// The saved replays that meet the constraint, newest saved first, at most
		/// ClientSettings.MaxCountInList of them.
		/// </summary>
		public IEnumerable<ReplayInfo> GetReplayInfos(ReplayConstraint constraint)
		{
			// The constraint is normalized before any of its fields are read.
			constraint.Normalize();
			List<object> values = new List<object>();
			// Distinct is needed because the player joins can match several player rows of one
			// replay, which would repeat that replay.
			StringBuilder sql = new StringBuilder("select distinct r.hash, r.name, r.version, r.mapversion, r.mapchecksum, r.mappath, r.length, r.savetime from replays r");
			// The always-true start lets every condition below be appended with " and".
			StringBuilder where = new StringBuilder(" where 1 = 1");
			bool playerAJoined = AddPlayer(sql, where, values, "pa", constraint.PlayerA, null);
			// PlayerB is tied to PlayerA's alias only when PlayerA was joined. If PlayerA is
			// empty, PlayerB matches any player of the replay.
			AddPlayer(sql, where, values, "pb", constraint.PlayerB, playerAJoined ? "pa" : null);
			if (!string.IsNullOrEmpty(constraint.Map))
			{
				where.Append(" and r.mappath like @map");
				// The % on both sides makes this a substring match. Any % or _ typed by the user
				// also acts as a wildcard.
				values.Add("@map"); values.Add("%" + constraint.Map + "%");
			}
			// A version of 0 means any version.
			if (constraint.Version != 0)
			{
				where.Append(" and r.version = @version");
				values.Add("@version"); values.Add(constraint.Version);
			}
			// Both length and date bounds are in ticks, matching what SaveReplay stored.
			AddRange(where, values, "r.length", "length", constraint.LengthFrom, constraint.LengthTo);
			AddRange(where, values, "r.date", "date", constraint.DateFrom, constraint.DateTo);
			if (!string.IsNullOrEmpty(constraint.Events))
			{
				where.Append(" and exists (select 1 from customdata c where c.hash = r.hash and c.key = 'Event' and c.value like @events)");
				values.Add("@events"); values.Add("%" + constraint.Events + "%");
			}
			// A rating bound of 0 means no bound on that side. String2Int converts the stored text
			// so the comparison is numeric.
			if (constraint.RatingFrom != 0)
			{
				where.Append(" and exists (select 1 from customdata c where c.hash = r.hash and c.key = 'Rating' and String2Int(c.value) >= @ratingfrom)");
				values.Add("@ratingfrom"); values.Add(constraint.RatingFrom);
			}
			if (constraint.RatingTo != 0)
			{
				where.Append(" and exists (select 1 from customdata c where c.hash = r.hash and c.key = 'Rating' and String2Int(c.value) <= @ratingto)");
				values.Add("@ratingto"); values.Add(constraint.RatingTo);
			}
			// Tags are kept as one comma separated "Tags" value; every tag asked for must be in it.
			for (int i = 0; i < constraint.Tags.Count; i++)
			{
				where.AppendFormat(" and exists (select 1 from customdata c where c.hash = r.hash and c.key = 'Tags' and (',' || c.value || ',') like @tag{0})", i);
				// Example: a stored value "final,lan" is wrapped as ",final,lan,". The tag "lan"
				// becomes "%,lan,%", which matches, while "la" gives "%,la,%", which does not.
				values.Add("@tag" + i); values.Add("%," + constraint.Tags[i] + ",%");
			}
			sql.Append(where);
			// The limit applies after ordering, so the newest saved replays are kept.
			sql.Append(" order by r.savetime desc limit @max");
			values.Add("@max"); values.Add(ClientSettings.MaxCountInList);

			// All rows are read and the reader is closed before the custom data queries run on the
			// same connection.
			List<ReplayInfo> result = new List<ReplayInfo>();
			using (SQLiteConnection conn = Open())
			{
				using (SQLiteCommand cmd = Command(conn, sql.ToString(), values.ToArray()))
				using (SQLiteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						result.Add(ReadInfo(reader));
					}
				}
				foreach (ReplayInfo info in result)
				{
					// ReadInfo gave each info only its "Hash" entry. Here it receives its full
					// stored custom data.
					info.ApplyNewCustomData(ReadCustomData(conn, info.Hash));
				}
			}
			return result;
		}

		/// <summary>
		/// Joins one player that meets the constraint; a second one must be another player of
		/// another team (the opponent). Returns false, joining nothing, for an empty constraint.
		/// </summary>
		private static bool AddPlayer(StringBuilder sql, StringBuilder where, List<object> values, string alias, PlayerConstraint pc, string other)
		{
			// An empty constraint adds no join, so it does not require the replay to have any
			// player rows.
			if (pc.IsEmpty()) return false;
			sql.AppendFormat(" join players {0} on {0}.hash = r.hash", alias);
			if (other != null)
				sql.AppendFormat(" and {0}.rowid <> {1}.rowid and {0}.team <> {1}.team", alias, other);
			if (!string.IsNullOrEmpty(pc.Name))
			{
				where.AppendFormat(" and {0}.name like @{0}name", alias);
				values.Add("@" + alias + "name"); values.Add("%" + pc.Name + "%");
			}
			if (pc.Race != Race.None)
			{
				where.AppendFormat(" and {0}.race = @{0}race", alias);
				values.Add("@" + alias + "race"); values.Add((long)pc.Race);
			}
			if (pc.FirstHero != 0)
			{
				where.AppendFormat(" and {0}.firsthero = @{0}hero", alias);
				values.Add("@" + alias + "hero"); values.Add(pc.FirstHero);
			}
			if (pc.FirstAbility != 0)
			{
				where.AppendFormat(" and {0}.firstability = @{0}ability", alias);
				values.Add("@" + alias + "ability"); values.Add(pc.FirstAbility);
			}
			return true;
		}

		/// <summary>
		/// Zero leaves that end of the range open.
		/// </summary>
		private static void AddRange(StringBuilder where, List<object> values, string column, string name, long from, long to)
		{
			// Example: from 0 and to 5000 add only "<= @lengthto", giving an upper bound alone.
			if (from != 0)
			{
				where.AppendFormat(" and {0} >= @{1}from", column, name);
				values.Add("@" + name + "from"); values.Add(from);
			}
			if (to != 0)
			{
				where.AppendFormat(" and {0} <= @{1}to", column, name);
				values.Add("@" + name + "to"); values.Add(to);
			}
		}

		private static ReplayInfo ReadInfo(SQLiteDataReader reader)
		{
			long hash = reader.GetInt64(0);
			// The indexes follow the first seven selected columns (hash, name, version,
			// mapversion, mapchecksum, mappath, length). Both GetReplayInfos and GetReplayInfo
			// select them in this order.
			MapKey map = new MapKey(reader.GetInt32(3), reader.GetInt64(4), reader.IsDBNull(5) ? null : reader.GetString(5));
			Dictionary<string, string> customData = new Dictionary<string, string>();
			customData["Hash"] = hash.ToString();
			return new ReplayInfo(new DbReplaySource(hash), map, reader.IsDBNull(1) ? null : reader.GetString(1),
				new TimeSpan(reader.GetInt64(6)), reader.GetInt32(2), customData);
		}

		private static Dictionary<string, string> ReadCustomData(SQLiteConnection conn, long hash)
		{
			Dictionary<string, string> customData = new Dictionary<string, string>();
			using (SQLiteCommand cmd = Command(conn, "select key, value from customdata where hash = @hash", "@hash", hash))
			using (SQLiteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					customData[reader.GetString(0)] = reader.GetString(1);
				}
			}
			// Set after the stored rows are read, so it overrides any stored "Hash" key.
			customData["Hash"] = hash.ToString();
			return customData;
		}

		/// <summary>
		/// null when no replay with this hash is saved.
		/// </summary>
		public ReplayInfo GetReplayInfo(long hash)
		{
			using (SQLiteConnection conn = Open())
			{
				ReplayInfo info = null;
				using (SQLiteCommand cmd = Command(conn, "select hash, name, version, mapversion, mapchecksum, mappath, length from replays where hash = @hash", "@hash", hash))
				using (SQLiteDataReader reader = cmd.ExecuteReader())
				{
					if (reader.Read()) info = ReadInfo(reader);
				}
				if (info != null) info.ApplyNewCustomData(ReadCustomData(conn, hash));
				return info;
			}
		}

		public byte[] GetReplayData(long hash)
		{
			// "as" yields null when no row matches.
			return Scalar("select data from replays where hash = @hash", "@hash", hash) as byte[];
		}

		public int GetReplaySize(long hash)
		{
			// A missing replay gives a null scalar, which Convert.ToInt32 turns into 0.
			return Convert.ToInt32(Scalar("select size from replays where hash = @hash", "@hash", hash));
		}

		public DateTime GetSaveTime(long hash)
		{
			// A missing replay gives a null scalar, which Convert.ToInt64 turns into 0 ticks.
			return new DateTime(Convert.ToInt64(Scalar("select savetime from replays where hash = @hash", "@hash", hash)));
		}

		/// <summary>
		/// null when the replay has no such value.
		/// </summary>
		public string GetCustomData(string key, long hash)
		{
			return Scalar("select value from customdata where hash = @hash and key = @key", "@hash", hash, "@key", key) as string;
		}

		/// <summary>
		/// Replaces the replay's bytes and all its custom data.
		/// </summary>
		public void UpdateReplay(long hash, byte[] data, Dictionary<string, string> customData)
		{
			// Read before the transaction on its own connection, as the fallback for the
			// recomputed filter date.
			DateTime saveTime = GetSaveTime(hash);
			using (SQLiteConnection conn = Open())
			using (SQLiteTransaction tran = conn.BeginTransaction())
			{
				// Only the data, size and date change. The name, map, length and player rows stay
				// as they were.
				using (SQLiteCommand cmd = Command(conn, "update replays set data = @data, size = @size, date = @date where hash = @hash",
					"@data", data, "@size", data.Length, "@date", GetDate(customData, saveTime).Ticks, "@hash", hash))
				{
					cmd.ExecuteNonQuery();
				}
				// Deleting before reinserting means keys missing from customData are removed, not
				// kept.
				using (SQLiteCommand cmd = Command(conn, "delete from customdata where hash = @hash", "@hash", hash))
				{
					cmd.ExecuteNonQuery();
				}
				InsertCustomData(conn, hash, customData);
				tran.Commit();
			}
		}

		public void RenameReplay(long hash, string name)
		{
			// Renaming a hash that is not saved changes no row and raises no error.
			Execute("update replays set name = @name where hash = @hash", "@name", name, "@hash", hash);
		}

		/// <summary>
		/// The hashes of all saved replays.
		/// </summary>
		public List<long> GetReplayHashes()
		{
			return ReadHashes("select hash from replays");
		}

		/// <summary>
		/// The hashes of the replays marked as watched.
		/// </summary>
		public List<long> GetWatchedReplays()
		{
			return ReadHashes("select hash from watched");
		}

		public void SetWatched(long hash)
		{
			// Because hash is the primary key, marking a replay twice keeps a single row.
			Execute("insert or ignore into watched (hash) values (@hash)", "@hash", hash);
		}

		/// <summary>
		/// Expects a query whose first column is the hash.
		/// </summary>
		private List<long> ReadHashes(string sql)
		{
			List<long> result = new List<long>();
			using (SQLiteConnection conn = Open())
			using (SQLiteCommand cmd = Command(conn, sql))
			using (SQLiteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					result.Add(reader.GetInt64(0));
				}
			}
			return result;
		}
	}
}
