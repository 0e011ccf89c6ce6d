/*
 * Builds Warcraft III .w3g replays in memory for the tests. Record methods append to one
 * uncompressed body through a shared BinaryWriter and return the writer, so a replay is one
 * chained expression whose call order is the record order. The tests call the host Player,
 * GameName, the other players, Slots, then chats, time slots and leave records. ToBytes ends the
 * chain by zlib-compressing the body in 8192-byte blocks behind a 0x44-byte header. The static
 * helpers build the action bytes for TimeSlot, and BytesReplaySource passes the finished bytes to
 * ReplayParser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;

namespace ObvaLin.Tests
{
	// writes .w3g replays (header version 1, 8 KB zlib blocks) following the documented format
	internal class W3gWriter
	{
		private readonly MemoryStream body = new MemoryStream();
		private readonly BinaryWriter w;

		public W3gWriter()
		{
			w = new BinaryWriter(body);
			// The body starts with this 4-byte value, ahead of the first player record.
			w.Write(0x110);
		}

		// host record (0x00) or player list record (0x16); custom game: one extra byte
		public W3gWriter Player(byte record, byte id, string name)
		{
			w.Write(record);
			w.Write(id);
			Str(name);
			w.Write((byte)1);
			w.Write((byte)0);
			// Player-list records carry four more zero bytes.
			if (record == 0x16) w.Write(0);
			return this;
		}

		public W3gWriter GameName(string gameName, string mapPath, uint checksum, string creator)
		{
			Str(gameName);
			w.Write((byte)0);
			MemoryStream s = new MemoryStream();
			s.Write(new byte[] { 2, 0x48, 6, 0, 0, 0, 0, 0, 0 }, 0, 9);
			s.Write(BitConverter.GetBytes(checksum), 0, 4);
			byte[] strings = Encoding.UTF8.GetBytes(mapPath + "\0" + creator + "\0\0");
			s.Write(strings, 0, strings.Length);
			byte[] d = s.ToArray();
			// Each group of 7 bytes goes behind a mask byte. An even byte is written plus one with
			// its bit left clear; an odd byte is written as is, with bit j + 1 set. For example,
			// 2, 0x48, 6 become 3, 0x49, 7 under mask 1, so no written byte is zero.
			for (int i = 0; i < d.Length; i += 7)
			{
				byte mask = 1;
				List<byte> chunk = new List<byte>();
				for (int j = 0; j < 7 && i + j < d.Length; j++)
				{
					if (d[i + j] % 2 == 0) chunk.Add((byte)(d[i + j] + 1));
					else { chunk.Add(d[i + j]); mask |= (byte)(1 << (j + 1)); }
				}
				w.Write(mask);
				w.Write(chunk.ToArray());
			}
			// This zero ends the encoded string, which holds no other zero.
			w.Write((byte)0);
			w.Write(3);
			w.Write(9);
			w.Write(0);
			return this;
		}

		// slots: { id, computer, team, color, race } each
		public W3gWriter Slots(params byte[][] slots)
		{
			w.Write((byte)0x19);
			// The length covers the count byte, 9 bytes per slot and the six trailing bytes, so
			// two slots give 2 * 9 + 7 = 25.
			w.Write((ushort)(slots.Length * 9 + 7));
			w.Write((byte)slots.Length);
			foreach (byte[] s in slots)
				w.Write(new byte[] { s[0], 100, 2, s[1], s[2], s[3], s[4], 1, 100 });
			w.Write(12345);
			w.Write((byte)0);
			w.Write((byte)2);
			return this;
		}

		// time increments are words: longer waits are split into empty slots
		public W3gWriter TimeSlot(int increment, byte player, params byte[][] actions)
		{
			// Each empty slot has increment 0xEA60 = 60000. 297000 becomes four empty slots and a
			// final slot of 57000; exactly 60000 stays in one slot.
			for (; increment > 60000; increment -= 60000)
				w.Write(new byte[] { 0x1F, 2, 0, 0x60, 0xEA });
			MemoryStream a = new MemoryStream();
			foreach (byte[] action in actions) a.Write(action, 0, action.Length);
			w.Write((byte)0x1F);
			// The length is the actions plus 5 bytes: the increment, the player and the actions'
			// length.
			w.Write((ushort)(a.Length + 5));
			w.Write((ushort)increment);
			w.Write(player);
			w.Write((ushort)a.Length);
			w.Write(a.ToArray());
			return this;
		}

		public W3gWriter Chat(byte player, int mode, string message)
		{
			byte[] m = Encoding.UTF8.GetBytes(message);
			w.Write((byte)0x20);
			w.Write(player);
			// The length covers the flag byte, the 4-byte mode, the message and its terminator.
			w.Write((ushort)(m.Length + 6));
			w.Write((byte)0x20);
			w.Write(mode);
			w.Write(m);
			w.Write((byte)0);
			return this;
		}

		public W3gWriter Leave(uint reason, byte player, uint result)
		{
			w.Write((byte)0x17);
			w.Write(reason);
			w.Write(player);
			w.Write(result);
			w.Write(1);
			return this;
		}

		// 0x10..0x14 ability action with a four-character or numeric (0x000D00xx) item id
		public static byte[] Ability(byte action, object item)
		{
			MemoryStream s = new MemoryStream();
			BinaryWriter a = new BinaryWriter(s);
			a.Write(action);
			a.Write((ushort)0x40);
			a.Write(item is string ? Id((string)item) : (int)item);
			// An action code outside 0x10 to 0x14 indexes past the padding table and throws.
			a.Write(new byte[new[] { 8, 16, 24, 32, 37 }[action - 0x10]]);
			return s.ToArray();
		}

		public static byte[] Cancel(string item)
		{
			byte[] a = new byte[6];
			a[0] = 0x1E;
			BitConverter.GetBytes(Id(item)).CopyTo(a, 2);
			return a;
		}

		public static int Id(string code)
		{
			// The first character goes in the high byte, so BinaryWriter's little-endian write
			// stores the four in reverse order.
			return (code[0] << 24) | (code[1] << 16) | (code[2] << 8) | code[3];
		}

		public byte[] ToBytes(int version, int lengthMs)
		{
			byte[] data = body.ToArray();
			MemoryStream blocks = new MemoryStream();
			int count = 0;
			// The last block is zero-padded to 8192 bytes, so the header's decompressed size is
			// count * 8192. For example, a 20000-byte body gives 3 blocks and 24576.
			for (int i = 0; i < data.Length; i += 8192, count++)
			{
				byte[] block = new byte[8192];
				Array.Copy(data, i, block, 0, Math.Min(8192, data.Length - i));
				Deflater deflater = new Deflater();
				deflater.SetInput(block);
				deflater.Finish();
				byte[] buffer = new byte[9000];
				int n = 0;
				while (!deflater.IsFinished) n += deflater.Deflate(buffer, n, buffer.Length - n);
				// Each block header holds the compressed size, the decompressed size 8192, and
				// four zero bytes.
				blocks.Write(BitConverter.GetBytes((ushort)n), 0, 2);
				blocks.Write(BitConverter.GetBytes((ushort)8192), 0, 2);
				blocks.Write(new byte[4], 0, 4);
				blocks.Write(buffer, 0, n);
			}
			MemoryStream file = new MemoryStream();
			BinaryWriter h = new BinaryWriter(file);
			h.Write(Encoding.ASCII.GetBytes("Warcraft III recorded game\x1A\0"));
			// 0x44 is the header's own size: a 28-byte signature plus 40 bytes of fields.
			h.Write(0x44);
			h.Write((int)(0x44 + blocks.Length));
			h.Write(1);
			h.Write(count * 8192);
			h.Write(count);
			h.Write(Encoding.ASCII.GetBytes("PX3W"));
			h.Write(version);
			h.Write((ushort)6059);
			h.Write((ushort)0x8000);
			h.Write(lengthMs);
			h.Write(0);
			h.Write(blocks.ToArray());
			return file.ToArray();
		}

		private void Str(string s)
		{
			w.Write(Encoding.UTF8.GetBytes(s));
			w.Write((byte)0);
		}
	}

	// an IReplaySource over bytes in memory
	internal class BytesReplaySource : IReplaySource
	{
		private readonly byte[] bytes;

		public BytesReplaySource(byte[] bytes)
		{
			this.bytes = bytes;
		}

		/// <summary>
		/// Only GetBytes, GetStream, GetSize and GetFilePath return data; the other members throw
		/// NotSupportedException or report that nothing can be changed.
		/// </summary>
		public Replay GetReplay() { throw new NotSupportedException(); }
		public ReplayInfo GetReplayInfo() { throw new NotSupportedException(); }
		public byte[] GetBytes() { return bytes; }
		public string GetFilePath() { return "memory.w3g"; }
		/// <summary>
		/// Each call returns a new stream at position 0 over the same array.
		/// </summary>
		public Stream GetStream() { return new MemoryStream(bytes); }
		public int GetSize() { return bytes.Length; }
		public void FlushCustomData(Dictionary<string, string> newData) { throw new NotSupportedException(); }
		public bool Delete() { return false; }
		public bool RenameTo(ref string newName, bool tryAnotherNameIfExists) { return false; }
		public bool CanDelete { get { return false; } }
		public bool CanRename { get { return false; } }
		public bool CanSave { get { return false; } }
		public bool CanUpdate { get { return false; } }
		public DateTime GetCreateTime() { return DateTime.MinValue; }
	}
}
