/*
 * Holds the parsed data of one replay. Collections are created once and handed out by reference
 * for the parser to fill, while scalar values use internal setters. IsDota and Hash are worked out
 * from MapKey and CustomData on every read.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Components.Models
{
	/// <summary>
	/// 一个解析后的录像：头信息、玩家、队伍、聊天以及自定义数据。
	/// </summary>
	public class Replay
	{
		private readonly List<Player> players = new List<Player>();
		private readonly List<Player> gamePlayers = new List<Player>();
		private readonly List<Team> teams = new List<Team>();
		private readonly List<Team> gameTeams = new List<Team>();
		private readonly List<ChatInfo> chats = new List<ChatInfo>();
		/// <summary>
		/// Not readonly, because the internal CustomData setter can swap in a whole new dictionary.
		/// </summary>
		private Dictionary<string, string> customData = new Dictionary<string, string>();

		/// <summary>文件大小（字节）</summary>
		public int Size { get; internal set; }

		/// <summary>游戏版本的小版本号，例如 1.22 为 22</summary>
		public int Version { get; internal set; }

		public int BuildNo { get; internal set; }

		public TimeSpan GameLength { get; internal set; }

		public string GameName { get; internal set; }

		public MapKey MapKey { get; internal set; }

		public Player Host { get; internal set; }

		public Player Saver { get; internal set; }

		/// <summary>队伍人数对阵，例如 "1v1"</summary>
		public string PlayType { get; internal set; }

		public string FileName { get; internal set; }

		/// <summary>地图为 DotA 时为 true</summary>
		public bool IsDota
		{
			get
			{
				string name = MapKey.GetName();
				// A case-insensitive substring test, so a map named MyDOTAMap also counts; a null
				// name gives false.
				return name != null && name.IndexOf("dota", StringComparison.OrdinalIgnoreCase) >= 0;
			}
		}

		public List<Player> Players
		{
			get { return players; }
		}

		public List<Player> GamePlayers
		{
			get { return gamePlayers; }
		}

		public List<Team> Teams
		{
			get { return teams; }
		}

		public List<Team> GameTeams
		{
			get { return gameTeams; }
		}

		public List<ChatInfo> Chats
		{
			get { return chats; }
		}

		public Dictionary<string, string> CustomData
		{
			get { return customData; }
			internal set { customData = value; }
		}

		/// <summary>
		/// 64-bit hash of the replay content, kept as CustomData["Hash"].
		/// </summary>
		public long Hash
		{
			get
			{
				string s;
				// A missing entry gives 0; text that is not a number makes Convert.ToInt64 throw.
				return customData.TryGetValue("Hash", out s) ? Convert.ToInt64(s) : 0;
			}
		}

		internal MapItemData ItemData { get; set; }

		/// <summary>
		/// The item's name from the map's item data, or its four-character code when unknown.
		/// </summary>
		public string GetItemName(int id)
		{
			// An unset ItemData and an unknown id both fall through to the same fallback.
			var item = ItemData == null ? null : ItemData.GetItemById(id);
			return item != null ? item.Name : ParserUtility.StringFromInt(id);
		}
	}
}
