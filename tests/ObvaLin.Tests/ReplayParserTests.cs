/*
 * Parses a replay built in memory by W3gWriter and checks the model that comes out: header fields,
 * players, teams, results, chats, heroes, build orders, action counts, APM and the text report. A
 * second test parses only the summary, writes custom data back with ReplayParser.FlushCustomData
 * and parses the copy again. A third test feeds in a truncated file. All three build their bytes
 * from the same OneVsOne script, so the expected numbers below are traced from that script's time
 * slots and actions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Exceptions;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;
using Xunit;

namespace ObvaLin.Tests
{
	public class ReplayParserTests
	{
		// 1v1 (Alice human, host and saver; Bob orc) with an observer; Bob leaves at 5:00
		private static byte[] OneVsOne()
		{
			// The slots add up to 1000 + 1000 + 1000 + 297000 = 300000 ms before Bob leaves and
			// 600000 ms in all, which matches the length ToBytes writes to the header. All of
			// Alice's actions fall within the first 3000 ms.
			return new W3gWriter()
				.Player(0x00, 1, "Alice")
				.GameName("gn", "Maps\\FrozenThrone\\(2)EchoIsles.w3x", 0x89ABCDEF, "Alice")
				.Player(0x16, 2, "Bob").Player(0x16, 3, "Obs")
				.Slots(new byte[] { 1, 0, 0, 0, 0x41 }, new byte[] { 2, 0, 1, 1, 0x02 }, new byte[] { 3, 0, 12, 12, 0x20 })
				.Chat(1, 0, "gl hf").Chat(2, 1, "rush").Chat(3, 2, "obs talk")
				.TimeSlot(1000, 1,
					new byte[] { 0x16, 2, 1, 0, 1, 0, 0, 0, 1, 0, 0, 0 },   // deselect + select: one action
					new byte[] { 0x16, 1, 1, 0, 2, 0, 0, 0, 2, 0, 0, 0 },
					new byte[] { 0x17, 0, 1, 0, 2, 0, 0, 0, 2, 0, 0, 0 },
					new byte[] { 0x18, 0, 3 },
					W3gWriter.Ability(0x10, "Hpal"),
					W3gWriter.Ability(0x10, "hpea"), W3gWriter.Ability(0x10, "hpea"),
					W3gWriter.Cancel("hpea"))
				.TimeSlot(1000, 2, W3gWriter.Ability(0x12, 0x000D0003), W3gWriter.Ability(0x11, 0x000D0012))
				.TimeSlot(1000, 1,
					new byte[] { 0x67 }, W3gWriter.Ability(0x11, "hbar"), new byte[] { 0x61 },
					new byte[] { 0x66 }, W3gWriter.Ability(0x10, "AHhb"),
					W3gWriter.Ability(0x10, "AHhb"),   // level 2 of holy light needs hero level 3: refused
					W3gWriter.Ability(0x10, "AHds"),
					W3gWriter.Ability(0x10, "phea"), W3gWriter.Ability(0x10, "Rhde"))
				.TimeSlot(297000, 1)
				.Leave(1, 2, 7)
				.TimeSlot(60000, 3, W3gWriter.Ability(0x12, 0x000D0003))
				.Leave(1, 3, 0x0B)
				.TimeSlot(240000, 1)
				.Leave(0x0C, 1, 7)
				.ToBytes(22, 600000);
		}

		/// <summary>
		/// The parser sees only the bytes. NeedFlushCustomData is read after GetReplay, once the
		/// parse has run. The round-trip test expects it to be true for a replay with no custom
		/// data yet and false after a flush.
		/// </summary>
		private static Replay Parse(byte[] bytes, bool full, out bool needFlush)
		{
			ReplayParser parser = new ReplayParser(new BytesReplaySource(bytes), null);
			Replay replay = parser.GetReplay(full);
			needFlush = parser.NeedFlushCustomData;
			return replay;
		}

		[Fact]
		public void ParsesOneVsOneWithObserver()
		{
			bool needFlush;
			Replay replay = Parse(OneVsOne(), true, out needFlush);

			// Version 22 and build 6059 are the values ToBytes writes into the header, and its
			// 600000 ms gives the ten minutes.
			Assert.Equal(22, replay.Version);
			Assert.Equal(6059, replay.BuildNo);
			Assert.Equal(TimeSpan.FromMinutes(10), replay.GameLength);
			Assert.Equal("gn", replay.GameName);
			Assert.Equal("Maps\\FrozenThrone\\(2)EchoIsles.w3x", replay.MapKey.Path);
			Assert.Equal(0x89ABCDEFL, replay.MapKey.Checksum);
			Assert.Equal("EchoIsles", replay.MapKey.GetName());
			Assert.Equal("1v1", replay.PlayType);
			Assert.Equal(3, replay.Players.Count);
			// There are three teams but only two game teams, because the observer's team stays in
			// Teams and is left out of GameTeams and GamePlayers.
			Assert.Equal(3, replay.Teams.Count);
			Assert.Equal(2, replay.GameTeams.Count);
			Assert.Equal(new[] { "Alice", "Bob" }, replay.GamePlayers.ConvertAll(p => p.Name));
			Assert.Equal("Alice", replay.Host.Name);
			Assert.Equal("Alice", replay.Saver.Name);

			Player alice = replay.Players[0], bob = replay.Players[1], obs = replay.Players[2];
			Assert.True(obs.IsObserver);
			Assert.True(replay.Teams[2].IsObserver);
			Assert.Equal(Race.Human, alice.Race);
			Assert.Equal(PlayerColor.Blue, bob.Color);

			// Bob left: his team loses, the last team standing wins
			Assert.Equal(PlayResult.Win, alice.Result);
			Assert.Equal(PlayResult.Lose, bob.Result);
			Assert.Equal(PlayResult.Win, replay.GameTeams[0].Result);
			// Bob's time ends at his leave record, after 300000 ms. Alice's time adds the 60000
			// and 240000 slots that follow, for 600000.
			Assert.Equal(300000, bob.Time);
			Assert.Equal(600000, alice.Time);

			// Chat modes 0, 1 and 2 in the script come out as All, Allies and Observers, in that
			// order.
			Assert.Equal(new[] { "All", "Allies", "Observers" }, replay.Chats.ConvertAll(c => c.To.ToString()));
			Assert.Equal("rush", replay.Chats[1].Message);
			Assert.Same(bob, replay.Chats[1].From);

			// Three ability orders are sent, but the second AHhb is refused, so only two abilities
			// are learned and the hero ends at level 2.
			Hero hero = alice.Heroes[W3gWriter.Id("Hpal")];
			Assert.Equal(2, hero.Level);
			Assert.Equal(new[] { "神圣之光", "神圣护甲" }, new List<HeroAbilityItem>(hero.GetAbilityItems()).ConvertAll(a => a.Name));
			Assert.Equal(W3gWriter.Id("AHhb"), alice.FirstAbilityId);
			Assert.Equal("圣骑士", replay.GetItemName(hero.Id));

			// both peasant orders count (peasants are listed as always counted), one is cancelled
			Assert.Equal(new[] { "圣骑士", "农民", "农民", "农民", "兵营", "神圣之光", "神圣护甲", "生命药水", "防御" },
				alice.BuildOrders.ConvertAll(o => o.Item.Name));
			// The indexes follow the script: Hpal, hpea, hpea, then the cancelled hpea at 3, then
			// hbar, AHhb, AHds, phea, and Rhde at 8.
			Assert.True(alice.BuildOrders[3].IsCancel);
			// Two peasants were ordered and one was cancelled, which leaves one unit.
			Assert.Equal(1, alice.Units[MeleeMapItemData.Instance.Units[W3gWriter.Id("hpea")]]);
			Assert.Equal("防御", ((ResearchItem)alice.BuildOrders[8].Item).GetName(alice.Researches[alice.BuildOrders[8].Item]));

			// The 16 actions are one select (the 0x16 pair counts once), one assign, one hotkey
			// select, six build/train orders, three ability orders including the refused one, one
			// cancel counted as RemoveUnit, and one each of 0x61, 0x66 and 0x67.
			Dictionary<ActionType, int> counts = alice.GetTypedActionCounts();
			Assert.Equal(13, counts.Count);
			Assert.Equal(1, counts[ActionType.Select]);
			Assert.Equal(1, counts[ActionType.AssignHotKey]);
			Assert.Equal(1, counts[ActionType.SelectHotKey]);
			Assert.Equal(6, counts[ActionType.BuildTrain]);
			Assert.Equal(3, counts[ActionType.Ability]);
			Assert.Equal(1, counts[ActionType.RemoveUnit]);
			Assert.Equal(1, counts[ActionType.Esc]);
			Assert.Equal(1, counts[ActionType.HeroMenu]);
			Assert.Equal(1, counts[ActionType.BuildMenu]);
			Assert.Equal(16, alice.Actions);
			Assert.Equal(1, bob.GetTypedActionCounts()[ActionType.RightClick]);
			Assert.Equal(1, bob.GetTypedActionCounts()[ActionType.Basic]);
			Assert.Equal(1f, alice.Apm); // 16 actions in 10 minutes, integer division
			// the APM chart's first 7 s: each type's rate is not a whole number, and the types add up to the total
			ApmEntry first = alice.GetTypedApmCurve(7000, 1)[0];
			float sum = 0;
			foreach (ActionType type in ApmEntry.GetActionTypes())
				sum += first[type];
			Assert.Equal(16 * 60000 / 7000f, first.Apm, 3);
			Assert.Equal(first.Apm, sum, 3);

			string report = new ReplayHelper(replay).GetString();
			Assert.Contains("\t游戏版本\t1.22(BuildNo:6059)", report);
			Assert.Contains("\t\t圣骑士\t2\r\n\t\t\t神圣之光\t1\r\n\t\t\t神圣护甲\t1", report);
			Assert.Contains("\t00:00\tAlice\t所有人\tgl hf", report);
			Assert.Contains("\t\t00:01\t取消训练\t农民", report);
		}

		[Fact]
		public void SummaryAndCustomDataRoundTrip()
		{
			byte[] bytes = OneVsOne();
			bool needFlush;
			// With full = false the parse still yields the version, map key, length and hash, but
			// no chats. NeedFlushCustomData is true because the script wrote no custom data.
			Replay summary = Parse(bytes, false, out needFlush);
			Assert.True(needFlush);
			Assert.Equal(22, summary.Version);
			Assert.Equal(0x89ABCDEFL, summary.MapKey.Checksum);
			Assert.Equal(TimeSpan.FromMinutes(10), summary.GameLength);
			Assert.Empty(summary.Chats);
			Assert.NotEqual(0, summary.Hash);

			summary.CustomData["Event"] = "WCG";
			MemoryStream copy = new MemoryStream();
			// FlushCustomData copies the source stream into the target with the custom data added.
			// The hash is expected to survive this, so it does not depend on the custom data.
			ReplayParser.FlushCustomData(copy, new MemoryStream(bytes), summary.CustomData);
			Replay parsed = Parse(copy.ToArray(), true, out needFlush);
			Assert.False(needFlush);
			Assert.Equal("WCG", parsed.CustomData["Event"]);
			Assert.Equal(summary.Hash, parsed.Hash);
			Assert.Equal(3, parsed.Chats.Count);

			// flushing again replaces the block instead of adding one
			parsed.CustomData["Event"] = "ESWC";
			MemoryStream again = new MemoryStream();
			ReplayParser.FlushCustomData(again, new MemoryStream(copy.ToArray()), parsed.CustomData);
			// ESWC is one byte longer than WCG. A copy exactly one byte longer shows that the old
			// block was replaced rather than kept beside a new one.
			Assert.Equal(copy.Length + 1, again.Length);
			Assert.Equal("ESWC", Parse(again.ToArray(), false, out needFlush).CustomData["Event"]);
		}

		[Fact]
		public void TruncatedReplayThrows()
		{
			byte[] bytes = OneVsOne();
			// Dropping the last 20 bytes cuts into the final compressed block, so the full parse
			// must throw ReplayParserException rather than return partial data.
			Array.Resize(ref bytes, bytes.Length - 20);
			Assert.Throws<ReplayParserException>(() => Parse(bytes, true, out bool _));
		}
	}
}
