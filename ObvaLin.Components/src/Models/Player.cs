/*
 * Holds one replay player: the header fields that Load reads from the binary stream, result and
 * score values set afterwards, and collections of heroes, units, buildings and orders that are
 * created with the object and filled by other code. APM curves and typed action counts come from
 * the player's ActionDetails, using the player's time in milliseconds. The first-hero properties
 * and HeroNames are derived from the heroes list each time they are read.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Components.Models
{
	/// <summary>
	/// 表示一个Replay内的玩家数据集合，
	/// 包含了玩家的所有数据在内
	/// </summary>
	public class Player
	{
		private byte playerId;
		private string name;
		private GameType gameType;
		private int time;
		private Race race;
		private byte slotNo;
		private PlayerColor color;
		private int handicap;
		private bool isComputer;
		private bool isObserver;
		private int teamNo;

		private int actions;

		private int kills;
		private int death;
		private int creepsKilled;
		private int denies;

		/// <summary>
		/// 得到第一次build的建筑物
		/// </summary>
		/// <returns></returns>
		public List<OrderDetails> GetFirstBuiltItems()
		{
			// Keeps only the first order for each building or unit id, in buildOrders order.
			// Orders A, B, A give A, B, and other item types are dropped. The inner linear scan
			// makes this quadratic in the number of distinct ids.
			var list = new List<OrderDetails>();
			bool isFirstOfId;
			foreach (OrderDetails order in buildOrders)
			{
				if (order.Item.Type == ItemType.Building || order.Item.Type == ItemType.Unit)
				{
					isFirstOfId = true;
					foreach (OrderDetails o in list)
					{
						if (o.Item.Id == order.Item.Id)
						{
							isFirstOfId = false;
							break;
						}
					}
					if (isFirstOfId)
					{
						list.Add(order);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// 生成一个Apm曲线
		/// </summary>
		/// <param name="interval"></param>
		/// <returns></returns>
		public List<float> GetApmCurve(int interval)
		{
			// Delegates to ActionDetails and passes this player's total time in milliseconds.
			return actionDetails.GetAPMCurve(interval, time);
		}

		/// <summary>
		/// 得到该玩家的Apm条目
		/// </summary>
		/// <param name="interval">间隔时间，ms为单位，60000是1分钟</param>
		/// <param name="pointsToGenerate"></param>		
		/// <returns></returns>
		public ApmEntryList GetTypedApmCurve(int interval, int pointsToGenerate)
		{
			var list = actionDetails.GetTypedApmCurve(interval, pointsToGenerate, time);
			// Sets the list's back-reference to this player before handing it out.
			list.Player = this;
			return list;
		}

		/// <summary>
		/// 得到被点击过的操作的Counts，英雄技除外
		/// </summary>
		/// <returns></returns>
		public Dictionary<ActionType, int> GetTypedActionCounts()
		{
			return actionDetails.GetTypedActionCounts();
		}

		/// <summary>
		/// 得到玩家的Id
		/// </summary>
		public byte Id
		{
			get { return playerId; }
			set { playerId = value; }
		}

		/// <summary>
		/// 得到玩家的名字
		/// </summary>
		public string Name
		{
			get { return name; }
			internal set { name = value; }
		}

		/// <summary>
		/// 得到玩家在游戏列表中的格子位置（不是某个数组Index！！！）
		/// </summary>
		public byte SlotNo
		{
			get { return slotNo; }
			internal set { slotNo = value; }
		}

		/// <summary>
		/// 得到玩家的种族
		/// </summary>
		public Race Race
		{
			get { return race; }
			internal set { race = value; }
		}

		/// <summary>
		/// 得到玩家的颜色
		/// </summary>
		public PlayerColor Color
		{
			get { return color; }
			internal set { color = value; }
		}

		/// <summary>
		/// 得到玩家的优惠出生资源百分比
		/// </summary>
		public int Handicap
		{
			get { return handicap; }
			internal set { handicap = value; }
		}

		/// <summary>
		/// 玩家是否为电脑作战
		/// </summary>
		public bool IsComputer
		{
			get { return isComputer; }
			internal set { isComputer = value; }
		}

		/// <summary>
		/// 玩家是否为观察者
		/// </summary>
		public bool IsObserver
		{
			get { return isObserver; }
			internal set { isObserver = value; }
		}

		/// <summary>
		/// 得到玩家的队伍
		/// </summary>
		public int TeamNo
		{
			get { return teamNo; }
			internal set { teamNo = value; }
		}

		/// <summary>
		/// 得到游戏类型
		/// </summary>
		public GameType GameType
		{
			// Has no setter; only Load assigns the game type.
			get { return gameType; }
		}

		/// <summary>
		/// 得到玩家的总操作数
		/// </summary>
		public int Actions
		{
			get { return actions; }
			internal set { actions = value; }
		}

		/// <summary>
		/// 得到玩家游戏时间，以毫秒为单位
		/// </summary>
		public int Time
		{
			get { return time; }
			internal set { time = value; }
		}

		/// <summary>
		/// 得到玩家游戏的时间
		/// </summary>
		/// <returns></returns>
		public TimeSpan GetTime()
		{
			// Uses the milliseconds constructor, so a time of 90500 gives 1 minute 30.5 seconds.
			return new TimeSpan(0, 0, 0, 0, time);
		}

		/// <summary>
		/// 得到玩家的Apm
		/// </summary>
		public float Apm
		{
			get
			{
				// A zero time returns 0 instead of dividing by zero.
				if (time == 0) return 0;
				// The arithmetic is done in int, and only the quotient becomes a float. So 1234
				// actions over 600000 ms gives 74040000 / 600000 = 123, not 123.4.
				return (actions * 1000 * 60) / time;
			}
		}

		/// <summary>
		/// 得到玩家当局所有英雄信息
		/// </summary>
		public Heroes Heroes
		{
			get { return heroes; }
		}

		/// <summary>
		/// 得到玩家当局所有建筑信息
		/// </summary>
		public Units Buildings
		{
			get { return buildings; }
		}


		/// <summary>
		/// 得到玩家当局所有物品信息
		/// </summary>
		public Units Items
		{
			get { return items; }
		}

		/// <summary>
		/// 得到玩家当局所有生物信息
		/// </summary>
		public Units Units
		{
			get { return units; }
		}

		/// <summary>
		/// 得到玩家当局所有的科技信息
		/// </summary>
		public Units Researches
		{
			get { return researches; }
		}

		/// <summary>
		/// 得到玩家当局所有的快捷键组信息
		/// </summary>
		internal Groups HotKeygroups
		{
			get { return hotKeyGroups; }
		}

		/// <summary>
		/// 得到玩家的结局
		/// </summary>
		public PlayResult Result
		{
			get { return result; }
			internal set { result = value; }
		}

		/// <summary>
		/// 得到玩家当局的行动信息
		/// </summary>
		internal ActionDetails ActionDetails
		{
			get { return actionDetails; }
		}

		/// <summary>
		/// 得到战绩 杀敌
		/// </summary>
		public int Kills {
			get { return kills; }
			set { kills = value; }
		}
		
		/// <summary>
		/// 得到战绩 死亡
		/// </summary>
		public int Death {
			get { return death; }
			set { death = value; }
		}
		
		/// <summary>
		/// 得到战绩 野怪击杀
		/// </summary>
		public int CreepsKilled {
			get { return creepsKilled; }
			set { creepsKilled = value; }
		}
		
		/// <summary>
		/// 得到战绩 补刀
		/// </summary>
		public int Denies {
			get { return denies; }
			set { denies = value; }
		}

		/// <summary>
		/// Stays Unknown until the internal setter assigns a result.
		/// </summary>
		private PlayResult result = PlayResult.Unknown;

		/// <summary>
		/// Each collection is created once per player and never replaced, so the getters always
		/// return the same instances.
		/// </summary>
		private readonly Heroes heroes = new Heroes();
		private readonly Units buildings = new Units();
		private readonly Units items = new Units();
		private readonly Units units = new Units();
		private readonly Units upgrades = new Units();
		private readonly Units researches = new Units();
		private readonly Groups hotKeyGroups = new Groups();
		private readonly ActionDetails actionDetails = new ActionDetails();
		private readonly List<OrderDetails> buildOrders = new List<OrderDetails>();

		/// <summary>
		/// 得到玩家的Build序列
		/// </summary>
		public List<OrderDetails> BuildOrders
		{
			get { return buildOrders; }
		}
		
		/// <summary>
		/// 玩家的第一个Hero
		/// </summary>
		public int FirstHeroId {
			get {
				// Takes the hero at index 0 of the heroes list. 0 stands for no hero.
				if (heroes.heroes.Count > 0) {
					return heroes.heroes[0].Id;
				}
				return 0;
			}
		}

		/// <summary>
		/// 得到玩家的第一个英雄技能Id
		/// </summary>
		public int FirstAbilityId
		{
			get
			{
				// Looks the first hero up again by its id through the Heroes indexer to read its
				// first ability. A hero id of 0 means no hero, and the result is then 0.
				if (FirstHeroId != 0)
				{
					return heroes[FirstHeroId].firstAbility;
				}
				return 0;
			}
		}

		/// <summary>
		/// 玩家的第一个Hero的名字
		/// </summary>
		public string FirstHeroName {
			get {
				if (heroes.heroes.Count > 0) {
					return heroes.heroes[0].Item.Name;
				}
				return null;
			}
		}

		/// <summary>
		/// 玩家的Hero名字，可能有多个
		/// </summary>
		public string HeroNames {
			get {
				// With no heroes the array is empty and Join returns an empty string, whereas
				// FirstHeroName returns null. Two heroes named A and B give "A,B".
				string[] names = new string[heroes.heroes.Count];
				for (int i = 0; i < heroes.heroes.Count; i++) names[i] = heroes.heroes[i].Item.Name;
				return string.Join(",", names);
			}
		}


		/// <summary>
		/// 解析玩家数据
		/// </summary>
		internal void Load(System.IO.BinaryReader reader)
		{
			// The reads must follow the record layout: one skipped byte, the id byte, a string
			// through ParserUtility, then the game type byte. For a custom game type a single
			// further byte is skipped and Race is left unset.
			reader.ReadByte(); //Scipped
			playerId = reader.ReadByte();
			ParserUtility.ReadString(reader, out name);
			gameType = (GameType)reader.ReadByte();

			//it is not the host
			if (gameType == GameType.Custom) reader.ReadByte(); //scipped
			else
			{
				// For any other game type, four bytes are skipped and the race is read as a 32-bit
				// value.
				reader.ReadInt32(); //useless
				Race = (Race)reader.ReadUInt32();
			}
		}

		

		public string GetShortRace()
		{
			// Any race other than the four listed falls to the default abbreviation.
			switch (Race)
			{
				case Race.Human: return "Hum";
				case Race.NightElf: return "NE";
				case Race.Orc: return "Orc";
				case Race.Undead: return "UD";
				default: return "Ran";
			}
		}

		public override string ToString()
		{
			// A player named x with id 3 gives "x:3".
			return name + ":" + playerId;
		}

	}
}
