/*
 * Tests map reading. WriteMap builds a .w3x archive with StormLib holding a w3i whose strings
 * refer to the wts, a script, and a w3u from RenameFootman. The test checks the name, author and
 * description, the checksum, and the changed unit name, also as ReplayParser sees it through its
 * resolver. Join and Hash recompute the expected checksum separately. A second test reads the
 * melee item catalogue.
 */
using System.IO;
using System.Text;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;
using ObvaLin.Components.Models.GameItems;
using ObvaLin.Components.Parsers;
using Xunit;

namespace ObvaLin.Tests
{
	public class MapTests
	{
		private static byte[] Utf8(string s)
		{
			return Encoding.UTF8.GetBytes(s);
		}

		// a .w3x holding w3i (name from the wts), war3map.j and a w3u renaming the footman
		private static string WriteMap(byte[] script, byte[] w3u)
		{
			MemoryStream w3i = new MemoryStream();
			BinaryWriter w = new BinaryWriter(w3i);
			// BinaryWriter writes each int as four little-endian bytes.
			w.Write(25);
			w.Write(3);
			w.Write(6052);
			// Null-terminated strings: name and description refer to wts entries 1 and 2, while
			// the author is given directly.
			w.Write(Utf8("TRIGSTR_001\0Bob\0TRIGSTR_002\0" + "2\0"));
			// A unique temp path, deleted by the test in finally.
			string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".w3x");
			File.WriteAllBytes(path, StormLib.CreateArchive(
				new StormLib.Entry("war3map.w3i", w3i.ToArray(), StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB),
				new StormLib.Entry("war3map.wts", Utf8("STRING 1\r\n{\r\n回音群岛\r\n}\r\n\r\nSTRING 2\r\n{\r\n两人地图\r\n}\r\n"), StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB),
				new StormLib.Entry("war3map.j", script, StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB),
				new StormLib.Entry("war3map.w3u", w3u, StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB)));
			return path;
		}

		/// <summary>
		/// Builds w3u bytes in which each int is a four-byte little-endian field and each id is
		/// four raw bytes.
		/// </summary>
		private static byte[] RenameFootman()
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter w = new BinaryWriter(s);
			w.Write(2);
			w.Write(1);
			w.Write(Utf8("hfoo"));
			w.Write(0);
			w.Write(1);
			w.Write(Utf8("unam"));
			w.Write(3);
			// The new name as UTF-8 with a terminating zero.
			w.Write(Utf8("剑士\0"));
			w.Write(0);
			w.Write(0);
			return s.ToArray();
		}

		// the documented map checksum step: xor, then rotate left by 3
		private static uint Join(uint a, uint b)
		{
			a ^= b;
			// The top three bits wrap to the bottom. For example, a = 0x80000001 gives (0x8 | 0x4)
			// = 0x0000000C.
			return (a << 3) | (a >> 29);
		}

		// whole little-endian dwords first, then the remaining bytes one by one
		private static uint Hash(byte[] d)
		{
			uint h = 0;
			int i = 0;
			// i + 3 < d.Length makes sure four bytes remain. Bytes 01 02 03 04 become 0x04030201.
			for (; i + 3 < d.Length; i += 4) h = Join(h, (uint)(d[i] | d[i + 1] << 8 | d[i + 2] << 16 | d[i + 3] << 24));
			// A 6-byte input takes one dword step and then two byte steps. An empty array hashes
			// to 0.
			for (; i < d.Length; i++) h = Join(h, d[i]);
			return h;
		}

		[Fact]
		public void ReadsInfoChecksumAndModifiedItems()
		{
			byte[] script = Utf8("function main takes nothing returns nothing\nendfunction\n");
			byte[] w3u = RenameFootman();
			string path = WriteMap(script, w3u);
			try
			{
				Map map = new Map(path);
				MapInfomation info = map.GetMapInfomation();
				Assert.Equal("回音群岛", info.Name);
				Assert.Equal("Bob", info.Author);
				Assert.Equal("两人地图", info.Description);
				Assert.Equal("回音群岛", map.GetName());

				// The expected value for version 22 joins a fixed start value with the script's
				// hash, then with the w3u's hash.
				Assert.Equal(new MapChecksum(22, Join(Join(0x8740179B, Hash(script)), Hash(w3u))), map.GetChecksum(22));
				// Version 15 must give a different checksum for the same map.
				Assert.NotEqual(map.GetChecksum(15), map.GetChecksum(22));

				int footman = GameItem.IntFromStringId("hfoo");
				MapItemData data = map.GetItemData();
				Assert.Equal("剑士", data.GetItemById(footman).Name);
				// The melee catalogue keeps its own name for the footman, so the map's change
				// stays within the map's data.
				Assert.Equal("步兵", MeleeMapItemData.Instance.GetItemById(footman).Name);

				// the parser names items through the resolver's map
				MapKey key = new MapKey();
				// The resolver lambda records the key it is given and returns this map, so the
				// replay names items from the map's data.
				Replay replay = new ReplayParser(new BytesReplaySource(TestReplay()), k => { key = k; return map; }).GetReplay();
				// The key carries the checksum written in the replay's game name record.
				Assert.Equal(0x89ABCDEFL, key.Checksum);
				Assert.Equal("剑士", replay.GetItemName(footman));
			}
			finally
			{
				File.Delete(path);
			}
		}

		private static byte[] TestReplay()
		{
			// A version 22 replay with one player, a game on a map path with a checksum, one slot,
			// and one time slot holding an action that names hfoo.
			return new W3gWriter()
				.Player(0x00, 1, "Alice")
				.GameName("gn", "Maps\\(2)EchoIsles.w3x", 0x89ABCDEF, "Alice")
				.Slots(new byte[] { 1, 0, 0, 0, 0x01 })
				.TimeSlot(1000, 1, W3gWriter.Ability(0x10, "hfoo"))
				.ToBytes(22, 1000);
		}

		[Fact]
		public void MeleeCatalogueLookups()
		{
			MapItemData melee = MapItemData.MeleeMapItemData;
			Assert.Equal(1215324524, GameItem.IntFromStringId("Hpal"));
			// Null, and strings longer than four characters such as "toolong", give 0.
			Assert.Equal(0, GameItem.IntFromStringId(null));
			Assert.Equal(0, GameItem.IntFromStringId("toolong"));
			Assert.Equal(ItemType.Hero, melee.GetItemById(GameItem.IntFromStringId("Hpal")).Type);
			Assert.Equal(ItemType.Building, melee.GetItemById(GameItem.IntFromStringId("hbar")).Type);
			// Ids missing from the catalogue give null.
			Assert.Null(melee.GetItemById(GameItem.IntFromStringId("zzzz")));

			ResearchItem gunpowder = (ResearchItem)melee.GetItemById(1382576737);
			// Research names depend on the level, so levels 2 and 5 give different names.
			Assert.Equal("精练火药", gunpowder.GetName(2));
			Assert.Equal("终极火药", gunpowder.GetName(5));
			Assert.Equal("ReplaceableTextures\\CommandButtons\\BTNHumanMissileUpOne.blp", gunpowder.GetFirstArtPath());

			// ItemsToMerge maps AUfu to AUfa, and Uclc is among the ids that AbilityAndHeroes
			// lists for the merged id.
			int merged = melee.ItemsToMerge[GameItem.IntFromStringId("AUfu")];
			Assert.Equal(GameItem.IntFromStringId("AUfa"), merged);
			Assert.Contains(GameItem.IntFromStringId("Uclc"), melee.AbilityAndHeroes[merged]);
		}
	}
}
