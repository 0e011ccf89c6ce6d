/*
 * Tests MpqSharp's MpqArchive against archives built in memory by StormLib. Files stored with each
 * mix of compression and flags must read back byte for byte under names that differ in case and
 * slash style. Archives must be found behind a map header, behind a user data shunt, and with junk
 * in header fields. Missing files and streams that are not archives raise MpqSharp's exceptions.
 * SampleData's first sectors compress and its later ones do not, so both kinds of sector are read.
 */
using System;
using System.IO;
using System.Text;
using MpqSharp;
using Xunit;

namespace ObvaLin.Tests
{
	public class MpqArchiveTests
	{
		// two compressible sectors, then random bytes whose sectors are stored raw
		private static byte[] SampleData()
		{
			StringBuilder text = new StringBuilder();
			// Repeats script-like lines until there are at least 8192 characters; only the first
			// 8192 are copied.
			for (int i = 0; text.Length < 8192; i++)
				text.AppendFormat("call SetUnitLifeBJ(gg_unit_{0}, {1})\r\n", i % 37, i * 7);
			// 3 * 4096 + 1000 = 13288 bytes: 8192 bytes of text, then 5096 random bytes.
			byte[] data = new byte[3 * 4096 + 1000];
			Encoding.ASCII.GetBytes(text.ToString(), 0, 8192, data, 0);
			byte[] noise = new byte[data.Length - 8192];
			// A fixed seed makes the noise the same in every run.
			new Random(7).NextBytes(noise);
			noise.CopyTo(data, 8192);
			return data;
		}

		private static byte[] ReadBack(MpqArchive mpq, string name)
		{
			using (Stream stream = mpq.OpenFile(name))
			{
				byte[] buffer = new byte[stream.Length];
				stream.Read(buffer, 0, buffer.Length);
				return buffer;
			}
		}

		[Theory]
		[InlineData("war3map.j", StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB, "WAR3MAP.J")]
		[InlineData("Units\\UnitData.slk", StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_BZIP2, "units/unitdata.SLK")]
		[InlineData("Scripts\\Blizzard.j", StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_PKWARE, "scripts\\blizzard.j")]
		[InlineData("war3map.w3i", StormLib.MPQ_FILE_IMPLODE, 0u, "War3Map.W3I")]
		[InlineData("Scripts\\war3map.j", StormLib.MPQ_FILE_COMPRESS | StormLib.MPQ_FILE_ENCRYPTED | StormLib.MPQ_FILE_FIX_KEY, StormLib.MPQ_COMPRESSION_ZLIB, "scripts/WAR3MAP.j")]
		[InlineData("war3map.wts", StormLib.MPQ_FILE_ENCRYPTED, 0u, "war3map.wts")]
		[InlineData("war3mapMap.blp", StormLib.MPQ_FILE_COMPRESS | StormLib.MPQ_FILE_SINGLE_UNIT, StormLib.MPQ_COMPRESSION_ZLIB, "war3mapmap.blp")]
		[InlineData("war3map.doo", StormLib.MPQ_FILE_COMPRESS | StormLib.MPQ_FILE_SECTOR_CRC, StormLib.MPQ_COMPRESSION_ZLIB, "war3map.doo")]
		public void ReadsFileByteForByte(string name, uint flags, uint compression, string lookup)
		{
			byte[] data = SampleData();
			// The archive holds a small second file beside the one under test.
			byte[] archive = StormLib.CreateArchive(
				new StormLib.Entry("war3map.w3e", new byte[] { 1, 2, 3 }, StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB),
				new StormLib.Entry(name, data, flags, compression));
			using (MpqArchive mpq = new MpqArchive(new MemoryStream(archive)))
			{
				// lookup differs from the stored name in case and in / versus \, so the lookup
				// must ignore both.
				Assert.True(mpq.IsFileExists(lookup));
				Assert.Equal(data, ReadBack(mpq, lookup));
			}
		}

		// a map's 512-byte HM3W header; a user data shunt pointing off the 512-byte grid; protector junk in header size and version
		[Theory]
		[InlineData("hm3w")]
		[InlineData("shunt")]
		[InlineData("junk")]
		public void OpensArchiveBehindPrefix(string kind)
		{
			byte[] data = SampleData();
			byte[] archive = StormLib.CreateArchive(new StormLib.Entry("war3map.j", data, StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB));
			int prefix = kind == "shunt" ? 0x210 : 512;
			byte[] map = new byte[prefix + archive.Length];
			archive.CopyTo(map, prefix);
			if (kind == "shunt")
			{
				// MPQ\x1B marks user data, and its field at byte 8 gives the archive's offset,
				// here 0x210.
				Encoding.ASCII.GetBytes("MPQ\x1B").CopyTo(map, 0);
				BitConverter.GetBytes(prefix).CopyTo(map, 8);
			}
			else
				Encoding.ASCII.GetBytes("HM3W").CopyTo(map, 0);
			if (kind == "junk")
			{
				// Junk is written into the header size, archive size and format version fields,
				// and reading must still succeed.
				BitConverter.GetBytes(0xFFFFFFF0u).CopyTo(map, prefix + 4);
				BitConverter.GetBytes(0x12345678u).CopyTo(map, prefix + 8);
				BitConverter.GetBytes((short)0x5A5A).CopyTo(map, prefix + 12);
			}
			using (MpqArchive mpq = new MpqArchive(new MemoryStream(map)))
				Assert.Equal(data, ReadBack(mpq, "war3map.j"));
		}

		[Fact]
		public void MissingFileAndNonMpqStreamRaiseErrors()
		{
			byte[] archive = StormLib.CreateArchive(new StormLib.Entry("war3map.j", new byte[100], StormLib.MPQ_FILE_COMPRESS, StormLib.MPQ_COMPRESSION_ZLIB));
			MemoryStream stream = new MemoryStream(archive);
			using (MpqArchive mpq = new MpqArchive(stream))
			{
				Assert.False(mpq.IsFileExists("war3map.wts"));
				// ThrowsAny also accepts subclasses, so the full name pins MpqSharp's own
				// FileNotFoundException rather than System.IO's.
				MpqSharpException error = Assert.ThrowsAny<MpqSharpException>(() => mpq.OpenFile("war3map.wts"));
				Assert.Equal("MpqSharp.FileNotFoundException", error.GetType().FullName);
			}
			// Disposing the archive closes the stream it was given.
			Assert.False(stream.CanRead);
			// 3000 bytes of 'x' hold no archive header, so the constructor throws
			// BadFormatExcption.
			Assert.Throws<BadFormatExcption>(() => new MpqArchive(new MemoryStream(Encoding.ASCII.GetBytes(new string('x', 3000)))));
		}
	}
}
