/*
 * Parses a replay file from an IReplaySource into a Replay. GetReplay runs a fixed pipeline:
 * ReadBlocks checks the header and inflates the zlib blocks into one buffer, ReadCustomData reads
 * the trailing block at the offset where the counted blocks end, then one BinaryReader walks the
 * buffer through ReadGameInfo and, for a full parse, ReadReplayData. The fields replay, data and
 * playersById carry state between these steps: players registered during game info are later
 * looked up by id in leave, chat and action records, and data must be set before Order, Cancel and
 * GetItem run. Low-level read failures are rethrown as ReplayParserException. FlushCustomData
 * reuses ReadBlocks only to find that end offset, then rewrites the trailing block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ObvaLin.Components.Exceptions;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
	/// <summary>
	/// 解析 .w3g 录像（1.15 - 1.22，ROC 与 TFT）。
	/// Layout: a 0x44-byte header, zlib blocks (8-byte block headers), then optionally the "RMK"
	/// custom data block, which lies past the blocks the header counts, so the game never reads it.
	/// </summary>
	public class ReplayParser
	{
		/// <summary>
		/// Matched as ASCII against the first Signature.Length bytes of the file, including the
		/// trailing \x1A character.
		/// </summary>
		private const string Signature = "Warcraft III recorded game\x1A";
		/// <summary>
		/// With the "RMK" prefix and CustomDataVersion this makes a 28-byte head (3 + 20 + 5); the
		/// 4-byte length after it explains the 32-byte minimum checked in ReadCustomData.
		/// </summary>
		private const string CustomDataSignature = "ObvaLin CustomData  ";
		private const string CustomDataVersion = "1.0.0";
		/// <summary>
		/// Buying the item with this id also calls PossibleRetrained on the buyer's heroes in
		/// Order.
		/// </summary>
		private static readonly int Tome = GameItem.IntFromStringId("tret");

		private readonly IReplaySource source;
		private readonly ReplayMapResolver resolver;
		/// <summary>
		/// Set by ReadCustomData when it had to add or replace Hash or Date in the replay's custom
		/// data.
		/// </summary>
		private bool needFlushCustomData;

		/// <summary>
		/// Per-parse state written by the read steps in order; the read methods use these fields
		/// instead of taking them as parameters.
		/// </summary>
		private Replay replay;
		private MapItemData data;
		/// <summary>
		/// Keyed by the player id byte from the file; later leave, chat and command records look
		/// players up here, and an id missing here throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<byte, Player> playersById = new Dictionary<byte, Player>();

		public ReplayParser(IReplaySource source, ReplayMapResolver resolver)
		{
			this.source = source;
			this.resolver = resolver;
		}

		/// <summary>
		/// After GetReplay: true when the file's custom data lacks what the parser added (the Hash).
		/// </summary>
		public bool NeedFlushCustomData
		{
			get { return needFlushCustomData; }
		}

		public Replay GetReplay()
		{
			return GetReplay(true);
		}

		/// <summary>
		/// full = false reads only the header, the game settings and the custom data (what list
		/// summaries show); no actions, chats or results.
		/// </summary>
		public Replay GetReplay(bool full)
		{
			// The whole file is loaded at once, because ReadBlocks and ReadCustomData index the
			// raw bytes by offset.
			byte[] bytes = source.GetBytes();
			replay = new Replay();
			replay.Size = source.GetSize();
			replay.FileName = source.GetFilePath();
			try
			{
				int end;
				// When full is false, body holds only the first block, which is enough for
				// ReadGameInfo.
				byte[] body = ReadBlocks(bytes, replay, full, out end);
				ReadCustomData(bytes, end);
				// ReadReplayData continues from the position where ReadGameInfo stopped, so the
				// two must run in this order on the same reader.
				using (BinaryReader reader = new BinaryReader(new MemoryStream(body)))
				{
					ReadGameInfo(reader);
					if (full) ReadReplayData(reader);
				}
			}
			catch (EndOfStreamException ex)
			{
				throw new ReplayParserException("录像文件不完整", ex);
			}
			catch (IndexOutOfRangeException ex)
			{
				throw new ReplayParserException("录像文件不完整", ex);
			}
			catch (KeyNotFoundException ex)
			{
				throw new ReplayParserException("录像中有未知的玩家", ex);
			}
			catch (ArgumentException ex)
			{
				throw new ReplayParserException("录像文件格式错误", ex);
			}
			catch (ICSharpCode.SharpZipLib.SharpZipBaseException ex)
			{
				throw new ReplayParserException("录像数据解压失败", ex);
			}
			return replay;
		}

		/// <summary>
		/// Writes src to dest with its custom data block replaced by (or, when it has none, added
		/// as) one holding data.
		/// </summary>
		public static void FlushCustomData(Stream dest, Stream src, Dictionary<string, string> data)
		{
			// Copied into a byte array so ReadBlocks can index it.
			MemoryStream copy = new MemoryStream();
			src.CopyTo(copy);
			byte[] bytes = copy.ToArray();
			int end;
			try
			{
				// With replay null nothing is inflated; only the block bounds are checked and the
				// end offset is found.
				ReadBlocks(bytes, null, false, out end);
			}
			catch (IndexOutOfRangeException ex)
			{
				throw new ReplayParserException("录像文件不完整", ex);
			}
			// Everything up to the end of the counted blocks is copied unchanged, so any old
			// custom data after it is dropped rather than kept alongside the new one.
			dest.Write(bytes, 0, end);

			byte[] payload = Encoding.UTF8.GetBytes(ReplayHelper.CustomDataToString(data));
			byte[] head = Encoding.ASCII.GetBytes("RMK" + CustomDataSignature + CustomDataVersion);
			dest.Write(head, 0, head.Length);
			// The payload length goes out as a 4-byte integer in BitConverter's machine byte
			// order, followed by the UTF-8 payload.
			dest.Write(BitConverter.GetBytes(payload.Length), 0, 4);
			dest.Write(payload, 0, payload.Length);
		}

		#region Header, blocks and custom data

		/// <summary>
		/// Checks the header, fills the replay's header fields (when replay is given) and returns
		/// the inflated blocks (only the first when not full); end is the offset past the last
		/// block.
		/// </summary>
		private static byte[] ReadBlocks(byte[] bytes, Replay replay, bool full, out int end)
		{
			if (bytes.Length < 0x44 || Encoding.ASCII.GetString(bytes, 0, Signature.Length) != Signature)
				throw new ReplayParserException("不是魔兽争霸III录像文件");
			// The first block starts at headerSize, which is read from the file instead of being
			// taken as 0x44.
			int headerSize = (int)ParserUtility.GetUInt(bytes, 0x1C);
			int headerVersion = (int)ParserUtility.GetUInt(bytes, 0x24);
			// Only this many blocks are read; bytes after them are left for ReadCustomData.
			int blocks = (int)ParserUtility.GetUInt(bytes, 0x2C);
			if (headerVersion != 1)
				throw new ReplayParserException("不支持的录像版本");
			if (replay != null)
			{
				replay.Version = (int)ParserUtility.GetUInt(bytes, 0x34);
				replay.BuildNo = ParserUtility.GetUShort(bytes, 0x38);
				replay.GameLength = TimeSpan.FromMilliseconds(ParserUtility.GetUInt(bytes, 0x3C));
			}

			MemoryStream body = new MemoryStream();
			int pos = headerSize;
			for (int i = 0; i < blocks; i++)
			{
				// Each block has an 8-byte header: compressed size, then decompressed size, each a
				// ushort; the remaining 4 bytes are skipped.
				int compressed = ParserUtility.GetUShort(bytes, pos);
				int decompressed = ParserUtility.GetUShort(bytes, pos + 2);
				// Keeps the inflater inside the array; callers turn this exception into an
				// incomplete-file error.
				if (pos + 8 + compressed > bytes.Length)
					throw new IndexOutOfRangeException();
				// With no replay (FlushCustomData) nothing is inflated; a list-only parse inflates
				// just block 0.
				if (replay != null && (full || i == 0))
				{
					Inflater inflater = new Inflater();
					inflater.SetInput(bytes, pos + 8, compressed);
					// The buffer is sized from the header, but only the n bytes the inflater
					// actually produced are appended.
					byte[] buffer = new byte[decompressed];
					int n = inflater.Inflate(buffer);
					body.Write(buffer, 0, n);
				}
				// For example, a block at pos 68 with 1000 compressed bytes puts the next block at
				// 68 + 8 + 1000 = 1076.
				pos += 8 + compressed;
			}
			end = pos;
			return body.ToArray();
		}

		private void ReadCustomData(byte[] bytes, int end)
		{
			int start = end;
			// start is a copy, so end stays fixed for the hash; fewer than 32 bytes after the
			// blocks means there is no custom data block.
			CommonCustomData custom = end + 32 <= bytes.Length ? CommonCustomData.FromBytes(bytes, ref start) : null;
			if (custom != null)
				replay.CustomData = ReplayHelper.CustomDataFromString(Encoding.UTF8.GetString(custom.Data));

			string hash;
			using (MD5 md5 = MD5.Create())
				hash = BitConverter.ToInt64(md5.ComputeHash(bytes, 0, end), 0).ToString();
			string stored;
			// A missing or different stored hash is overwritten, and NeedFlushCustomData reports
			// that the file should be rewritten.
			if (!replay.CustomData.TryGetValue("Hash", out stored) || stored != hash)
			{
				replay.CustomData["Hash"] = hash;
				needFlushCustomData = true;
			}
			if (!replay.CustomData.ContainsKey("Date"))
			{
				replay.CustomData["Date"] = source.GetCreateTime().ToString();
				needFlushCustomData = true;
			}
		}

		#endregion

		#region Game info

		private void ReadGameInfo(BinaryReader reader)
		{
			reader.ReadUInt32(); // unknown (0x00000110)
			Player host = new Player();
			// The host comes first and is registered by id like every other player, so later
			// records can name the host.
			host.Load(reader);
			replay.Host = host;
			playersById[host.Id] = host;
			string gameName;
			ParserUtility.ReadString(reader, out gameName);
			replay.GameName = gameName;
			reader.ReadByte(); // null byte

			// The checksum at offset 9 and the map path at offset 13 of the decoded settings form
			// the MapKey, together with the version ReadBlocks already set.
			byte[] settings = ParserUtility.GetDecodedBytes(reader);
			long checksum = ParserUtility.GetUInt(settings, 9);
			string mapPath = ParserUtility.GetString(settings, 13);
			replay.MapKey = new MapKey(replay.Version, checksum, mapPath);

			reader.ReadUInt32(); // player count
			reader.ReadUInt32(); // game type
			reader.ReadUInt32(); // language id
			byte record;
			// Each further player record starts with 0x16; the marker is read to test for it, then
			// the position steps back one byte so Player.Load reads the record from its marker.
			while ((record = reader.ReadByte()) == 0x16)
			{
				reader.BaseStream.Position--;
				Player player = new Player();
				player.Load(reader);
				// A dword after each player record is skipped.
				reader.ReadUInt32();
				playersById[player.Id] = player;
			}

			// The first byte that is not 0x16 must begin the 0x19 record holding the slot table.
			if (record != 0x19)
				throw new ReplayParserException("录像缺少游戏开始记录");
			reader.ReadUInt16();
			int slots = reader.ReadByte();
			Dictionary<int, Team> teams = new Dictionary<int, Team>();
			// Each slot is 9 bytes, and all of them are read before the status check, so skipped
			// slots keep the reader aligned.
			for (byte slot = 0; slot < slots; slot++)
			{
				byte id = reader.ReadByte();
				reader.ReadByte(); // download percent
				byte status = reader.ReadByte();
				bool computer = reader.ReadByte() == 1;
				// The file stores teams from 0, so a stored 0 becomes team 1.
				int teamNo = reader.ReadByte() + 1;
				byte color = reader.ReadByte();
				byte race = reader.ReadByte();
				AIStrength ai = (AIStrength)reader.ReadByte();
				byte handicap = reader.ReadByte();
				// Only slots with status 2 become players.
				if (status != 2) continue;

				Player player;
				if (computer)
				{
					player = new Player();
					// Computer players are new objects with no entry in playersById, named with
					// their AI strength.
					player.Name = "电脑(" + ai + ")";
				}
				else if (!playersById.TryGetValue(id, out player))
					continue;
				player.SlotNo = slot;
				player.IsComputer = computer;
				player.IsObserver = color == (byte)PlayerColor.Observer;
				player.TeamNo = teamNo;
				player.Color = (PlayerColor)color;
				// Only the low 6 bits give the race; for example, 0x44 gives 0x04.
				player.Race = (Race)(race & 0x3F);
				player.Handicap = handicap;
				// Defaults to the whole game length; ReadLeave replaces it with the time the
				// player left.
				player.Time = (int)replay.GameLength.TotalMilliseconds;
				replay.Players.Add(player);

				// Teams are added in slot order, one per team number. Teams also holds observer
				// teams, while GameTeams holds only teams with at least one non-observer.
				Team team;
				if (!teams.TryGetValue(teamNo, out team))
				{
					team = new Team(teamNo);
					teams.Add(teamNo, team);
					replay.Teams.Add(team);
				}
				team.Add(player);
				if (!player.IsObserver)
				{
					replay.GamePlayers.Add(player);
					if (!replay.GameTeams.Contains(team)) replay.GameTeams.Add(team);
				}
			}
			reader.ReadUInt32(); // random seed
			reader.ReadByte(); // select mode
			reader.ReadByte(); // start spots

			string[] counts = new string[replay.GameTeams.Count];
			for (int i = 0; i < counts.Length; i++) counts[i] = replay.GameTeams[i].Players.Count.ToString();
			// For example, two game teams with 2 players each give "2v2". The count is
			// team.Players.Count, so it includes every player added to that team.
			replay.PlayType = string.Join("v", counts);
		}

		#endregion

		#region Replay data

		private void ReadReplayData(BinaryReader reader)
		{
			// With no resolver, or no map or item data for this key, melee data is used, so data
			// is never null for GetItem.
			IMap map = resolver == null ? null : resolver(replay.MapKey);
			data = map == null ? null : map.GetItemData();
			if (data == null) data = MeleeMapItemData.Instance;
			replay.ItemData = data;

			Stream stream = reader.BaseStream;
			// Game time in milliseconds, the sum of the increments from every time-slot block read
			// so far.
			int time = 0;
			while (stream.Position < stream.Length)
			{
				byte id = reader.ReadByte();
				switch (id)
				{
					case 0x00: // padding of the last block
						// Jumping to the end stops the loop.
						stream.Position = stream.Length;
						break;
					case 0x17:
						ReadLeave(reader, time);
						break;
					case 0x1A:
					case 0x1B:
					case 0x1C:
						reader.ReadUInt32();
						break;
					case 0x1E:
					case 0x1F:
						{
							long next = reader.ReadUInt16();
							// next is measured from just after the length field, so it covers the
							// time increment read next and all command blocks.
							next += stream.Position;
							// The increment is added before the commands are read, so every action
							// in this block is stamped with the new time.
							time += reader.ReadUInt16();
							while (stream.Position < next)
							{
								Player player = playersById[reader.ReadByte()];
								int length = reader.ReadUInt16();
								long blockEnd = stream.Position + length;
								ReadActions(reader, player, time, blockEnd);
								// Jumping to blockEnd also skips the rest of a block whose unknown
								// action made ReadActions return early.
								stream.Position = blockEnd;
							}
						}
						break;
					case 0x20:
						ReadChat(reader, time);
						break;
					case 0x22:
						// The byte gives the length of the bytes skipped after it.
						reader.ReadBytes(reader.ReadByte());
						break;
					case 0x23:
						reader.ReadBytes(10);
						break;
					case 0x2F:
						reader.ReadBytes(8);
						break;
					default:
						throw new ReplayParserException("未知的录像数据块: 0x" + id.ToString("X2"));
				}
			}
			// Results are decided only after every leave record has been read.
			DecideResults();
		}

		private void ReadLeave(BinaryReader reader, int time)
		{
			uint reason = reader.ReadUInt32();
			Player player = playersById[reader.ReadByte()];
			uint result = reader.ReadUInt32();
			reader.ReadUInt32();
			player.Time = time;
			// The leave record with reason 0x0C names the player who saved the replay.
			if (reason == 0x0C) replay.Saver = player;
			// Observers get only their leave time, never a result.
			if (player.IsObserver) return;
			// 0x08 lost, 0x09 won, 0x0A draw; 0x07 is leaving, a loss unless the saver reports it.
			if (result == 0x08 || (result == 0x07 && reason != 0x0C)) player.Result = PlayResult.Lose;
			else if (result == 0x09) player.Result = PlayResult.Win;
			else if (result == 0x0A) player.Result = PlayResult.Draw;
		}

		/// <summary>
		/// A team with a winner wins, one whose players all lost loses; once a team has won, or
		/// only one team has not lost, the rest of the teams are decided too.
		/// </summary>
		private void DecideResults()
		{
			Team open = null;
			int openCount = 0;
			bool won = false;
			foreach (Team team in replay.GameTeams)
			{
				// In the first pass, open keeps the last undecided team and openCount counts
				// undecided teams.
				if (team.OneWin()) team.Result = PlayResult.Win;
				else if (team.AllLose()) team.Result = PlayResult.Lose;
				else
				{
					open = team;
					openCount++;
				}
				won |= team.Result == PlayResult.Win;
			}
			foreach (Team team in replay.GameTeams)
			{
				if (team.Result != PlayResult.Unknown) continue;
				// For example, with teams A and B all lost and C undecided, openCount is 1 and C
				// wins; with only one game team nothing is inferred.
				if (won) team.Result = PlayResult.Lose;
				else if (openCount == 1 && team == open && replay.GameTeams.Count > 1) team.Result = PlayResult.Win;
			}
		}

		private void ReadChat(BinaryReader reader, int time)
		{
			// An unknown sender id raises KeyNotFoundException, which GetReplay reports as an
			// unknown player.
			Player from = playersById[reader.ReadByte()];
			reader.ReadUInt16();
			byte flags = reader.ReadByte();
			// The mode dword is present only when the flag byte is 0x20; otherwise the mode is 0.
			int mode = flags == 0x20 ? reader.ReadInt32() : 0;
			string message;
			ParserUtility.ReadString(reader, out message);
			Player to = null;
			// Modes from TalkTo.Player up address one slot; for example, TalkTo.Player + 3 means
			// slot 3. If no player holds that slot, to stays null.
			if (mode >= (int)TalkTo.Player)
			{
				to = replay.Players.Find(delegate(Player p) { return p.SlotNo == mode - (int)TalkTo.Player; });
				mode = (int)TalkTo.Player;
			}
			replay.Chats.Add(new ChatInfo(time, from, (TalkTo)mode, to, message));
		}

		private void ReadActions(BinaryReader reader, Player player, int time, long blockEnd)
		{
			Stream stream = reader.BaseStream;
			// Lets a select that directly follows a deselect be counted as part of the same single
			// Select action.
			bool lastWasDeselect = false;
			while (stream.Position < blockEnd)
			{
				byte id = reader.ReadByte();
				ActionType? type = null;
				bool deselect = false;
				switch (id)
				{
					case 0x10:
					case 0x11:
					case 0x12:
					case 0x13:
					case 0x14:
						{
							reader.ReadUInt16(); // ability flags
							int item = reader.ReadInt32();
							// The bytes after the item id depend on the action id; for example,
							// 0x12 gives index 2 and skips 24 bytes.
							reader.ReadBytes(new int[] { 8, 16, 24, 32, 37 }[id - 0x10]);
							type = Order(player, item, time);
						}
						break;
					case 0x16:
						// Mode byte 2 is a deselect; then a ushort count of 8-byte object entries
						// follows.
						deselect = reader.ReadByte() == 2;
						reader.ReadBytes(reader.ReadUInt16() * 8);
						// A deselect is counted, and a select is counted only if the previous
						// action was not a deselect.
						if (deselect || !lastWasDeselect) type = ActionType.Select;
						break;
					case 0x17:
						{
							byte group = reader.ReadByte();
							short count = reader.ReadInt16();
							reader.ReadBytes(count * 8);
							// Records the group number and unit count for this player's hotkey
							// group.
							player.HotKeygroups.SetGroup(group, count);
							type = ActionType.AssignHotKey;
						}
						break;
					case 0x18:
						reader.ReadBytes(2);
						type = ActionType.SelectHotKey;
						break;
					case 0x19: // select subgroup: autogenerated nearly always, not counted
						reader.ReadBytes(12);
						break;
					// Read past and not counted as an action.
					case 0x1B:
						reader.ReadBytes(9);
						break;
					case 0x1C:
						reader.ReadBytes(9);
						type = ActionType.Select;
						break;
					case 0x1D:
						reader.ReadBytes(8);
						type = ActionType.RemoveUnit;
						break;
					case 0x1E:
						reader.ReadByte();
						Cancel(player, reader.ReadInt32(), time);
						type = ActionType.RemoveUnit;
						break;
					case 0x61:
						type = ActionType.Esc;
						break;
					case 0x66:
						type = ActionType.HeroMenu;
						break;
					case 0x67:
						type = ActionType.BuildMenu;
						break;
					default:
						// An unknown id stops this block without counting it; the caller then
						// moves to blockEnd.
						if (!SkipAction(reader, id)) return;
						break;
				}
				// Reset after every action, so only the action directly after a deselect is
				// merged.
				lastWasDeselect = deselect;
				if (type.HasValue)
				{
					player.Actions++;
					player.ActionDetails.AddAction(time, type.Value);
				}
			}
		}

		/// <summary>
		/// Skips the actions the statistics ignore; false for an unknown action (the rest of the
		/// block is then skipped).
		/// </summary>
		private static bool SkipAction(BinaryReader reader, byte id)
		{
			// Ids with a payload skip its fixed or string length; the default branch accepts only
			// ids that carry no data.
			switch (id)
			{
				case 0x03:
				case 0x75:
					reader.ReadByte();
					break;
				case 0x06:
					ParserUtility.ReadSZString(reader);
					break;
				case 0x07:
				case 0x2E:
					reader.ReadBytes(4);
					break;
				case 0x21:
					reader.ReadBytes(8);
					break;
				case 0x27:
				case 0x28:
				case 0x2D:
				case 0x50:
					reader.ReadBytes(5);
					break;
				case 0x51:
					reader.ReadBytes(9);
					break;
				case 0x60:
					reader.ReadBytes(8);
					ParserUtility.ReadSZString(reader);
					break;
				case 0x62:
				case 0x68:
					reader.ReadBytes(12);
					break;
				case 0x69:
				case 0x6A:
					reader.ReadBytes(16);
					break;
				default:
					// The rest carry no data: pause, resume, speed, pre-subselection, cheats.
					return id == 0x01 || id == 0x02 || id == 0x04 || id == 0x05 || id == 0x1A
						|| (id >= 0x20 && id <= 0x32);
			}
			return true;
		}

		/// <summary>
		/// An ability action: numeric ids (?? ?? 0D 00) are commands, four-character ids train,
		/// build, research, buy or learn the item and go to the build order.
		/// </summary>
		private ActionType Order(Player player, int id, int time)
		{
			// For example, 0x000D0003 matches the mask, gives command 3 and returns RightClick.
			if ((id & 0xFFFF0000) == 0x000D0000)
			{
				int command = id & 0xFFFF;
				if (command == 0x03) return ActionType.RightClick;
				if (command == 0x08) return ActionType.RemoveUnit;
				// Commands 0x21 to 0x2D are counted as Item actions.
				if (command >= 0x21 && command <= 0x2D) return ActionType.Item;
				if (Array.IndexOf(new int[] { 0x04, 0x0C, 0x0F, 0x10, 0x12, 0x16, 0x19, 0x31, 0x32 }, command) >= 0)
					return ActionType.Basic;
				return ActionType.Ability;
			}

			// Merged ids are mapped first; an id the item data does not know counts as an Ability.
			GameItem item = GetItem(id);
			OrderDetails order = null;
			if (item == null) return ActionType.Ability;
			switch (item.Type)
			{
				case ItemType.Hero:
					order = player.Heroes.Order((HeroItem)item, time);
					break;
				case ItemType.HeroAbility:
					List<int> heroes;
					// A hero ability is trained only when the item data lists heroes for it;
					// otherwise no order is recorded.
					if (data.AbilityAndHeroes.TryGetValue(item.Id, out heroes))
						order = player.Heroes.Train((HeroAbilityItem)item, heroes, time);
					break;
				case ItemType.Building:
					order = player.Buildings.Order(item, time);
					break;
				case ItemType.Unit:
					order = player.Units.Order(item, time);
					break;
				case ItemType.Item:
					order = player.Items.Order(item, time);
					if (item.Id == Tome) player.Heroes.PossibleRetrained(time);
					break;
				case ItemType.Research:
					order = player.Researches.Order(item, time);
					break;
			}
			if (order != null) player.BuildOrders.Add(order);
			// Any known item other than a hero ability counts as BuildTrain, even when no order
			// was recorded.
			return item.Type == ItemType.HeroAbility ? ActionType.Ability : ActionType.BuildTrain;
		}

		/// <summary>
		/// Only heroes, buildings, units and researches can be cancelled; other item types and
		/// unknown ids change nothing.
		/// </summary>
		private void Cancel(Player player, int id, int time)
		{
			GameItem item = GetItem(id);
			OrderDetails order = null;
			if (item == null) return;
			switch (item.Type)
			{
				case ItemType.Hero:
					order = player.Heroes.Cancel((HeroItem)item, time);
					break;
				case ItemType.Building:
					order = player.Buildings.Cancel(item, time);
					break;
				case ItemType.Unit:
					order = player.Units.Cancel(item, time);
					break;
				case ItemType.Research:
					order = player.Researches.Cancel(item, time);
					break;
			}
			if (order != null) player.BuildOrders.Add(order);
		}

		private GameItem GetItem(int id)
		{
			int merged;
			// Variant ids are replaced by their merge target before lookup; this relies on data
			// being set by ReadReplayData.
			if (data.ItemsToMerge.TryGetValue(id, out merged)) id = merged;
			return data.GetItemById(id);
		}

		#endregion
	}
}
