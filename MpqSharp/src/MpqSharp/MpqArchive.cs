/*
 * Reads files out of an MPQ archive held in a seekable stream. The constructor finds the header
 * and keeps the decrypted hash and block tables in memory. OpenFile resolves a path through
 * FindBlock, then reads the file whole or sector by sector, decrypting with a key from the file
 * name and unpacking according to the block flags. Every read moves the shared stream position
 * through one BinaryReader, so calls must not overlap.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using MpqSharp.Structures;

namespace MpqSharp
{
	public class MpqArchive : IDisposable
	{
		private const uint MpqId = 0x1A51504D;
		private const uint ShuntId = 0x1B51504D;
		private const uint FileImplode = 0x100;
		private const uint FileCompress = 0x200;
		private const uint FileEncrypted = 0x10000;
		private const uint FileFixKey = 0x20000;
		private const uint FileSingleUnit = 0x01000000;
		private const uint FileDeleteMarker = 0x02000000;
		private const uint FileExists = 0x80000000;

		private Stream stream;
		private BinaryReader reader;
		private long archiveOffset;
		private TMPQHeader header;
		private TMPQHash[] hashTable;
		private TMPQBlock[] blockTable;

		public MpqArchive(Stream stream)
		{
			this.stream = stream;
			this.reader = new BinaryReader(stream);
			archiveOffset = FindHeader();
			if (archiveOffset < 0)
				throw new BadFormatExcption("No MPQ header found.");
			stream.Position = archiveOffset;
			header = TMPQHeader.FromReader(reader);

			byte[] data = ReadTable(header.dwHashTablePos, header.wHashTablePosHigh, header.dwHashTableSize, "(hash table)");
			BinaryReader tableReader = new BinaryReader(new MemoryStream(data));
			hashTable = new TMPQHash[data.Length / 16];
			for (int i = 0; i < hashTable.Length; i++)
				hashTable[i] = TMPQHash.FromReader(tableReader);

			data = ReadTable(header.dwBlockTablePos, header.wBlockTablePosHigh, header.dwBlockTableSize, "(block table)");
			tableReader = new BinaryReader(new MemoryStream(data));
			blockTable = new TMPQBlock[data.Length / 16];
			for (int i = 0; i < blockTable.Length; i++)
				blockTable[i] = TMPQBlock.FromReader(tableReader);
		}

		// the header sits on a 512-byte boundary, directly or behind a user data shunt
		private long FindHeader()
		{
			// Candidates are tried every 512 bytes and need at least 32 readable bytes. A user
			// data block whose target offset holds no header is skipped, and the scan continues.
			for (long pos = 0; pos + 32 <= stream.Length; pos += 512)
			{
				stream.Position = pos;
				uint id = reader.ReadUInt32();
				if (id == MpqId)
					return pos;
				if (id == ShuntId)
				{
					stream.Position = pos;
					long headerPos = pos + TMPQShunt.FromReader(reader).dwHeaderPos;
					if (headerPos + 32 <= stream.Length)
					{
						stream.Position = headerPos;
						if (reader.ReadUInt32() == MpqId)
							return headerPos;
					}
				}
			}
			return -1;
		}

		// offsets wrap at 4 GB relative to the archive start, as the game computes them
		private long Offset(uint low, ushort high)
		{
			// Example: archiveOffset 0x200 and low 0xFFFFFF00 sum to 0x100000100, which the uint
			// cast wraps to 0x100 before high << 32 is added.
			return (uint)(archiveOffset + low) + ((long)high << 32);
		}

		private byte[] Read(long pos, long count)
		{
			// Never reads past the end. A count beyond the stream is cut short, and a position
			// past the end gives an empty array, so callers get short data rather than an
			// exception.
			count = Math.Max(0, Math.Min(count, stream.Length - pos));
			stream.Position = pos;
			return reader.ReadBytes((int)count);
		}

		private byte[] ReadTable(uint low, ushort high, uint entries, string keyName)
		{
			byte[] data = Read(Offset(low, high), (long)entries * 16);
			MpqCrypto.Decrypt(data, MpqCrypto.HashString(keyName, 3));
			return data;
		}

		private int FindBlock(string path)
		{
			// The mask assumes a power-of-two table size; with a size of 0 the loop runs no times
			// and the result is -1.
			uint mask = header.dwHashTableSize - 1;
			uint start = MpqCrypto.HashString(path, 0) & mask;
			uint name1 = MpqCrypto.HashString(path, 1);
			uint name2 = MpqCrypto.HashString(path, 2);
			int found = -1;
			for (uint i = 0; i < header.dwHashTableSize; i++)
			{
				uint index = (start + i) & mask;
				if (index >= hashTable.Length || hashTable[index].dwBlockIndex == 0xFFFFFFFF)
					break;
				TMPQHash hash = hashTable[index];
				if (hash.dwName1 != name1 || hash.dwName2 != name2 || hash.dwBlockIndex >= blockTable.Length)
					continue;
				TMPQBlock block = blockTable[hash.dwBlockIndex];
				if ((block.dwFlags & FileExists) == 0 || (block.dwFlags & FileDeleteMarker) != 0 || Offset(block.dwFilePos, 0) >= stream.Length)
					continue;
				// The first usable match is kept unless an entry with locale 0 appears, which
				// replaces it and stops the search.
				if (found < 0 || hash.lcLocale == 0)
					found = (int)hash.dwBlockIndex;
				if (hash.lcLocale == 0)
					break;
			}
			return found;
		}

		public bool IsFileExists(string path)
		{
			return FindBlock(path) >= 0;
		}

		public Stream OpenFile(string path)
		{
			int index = FindBlock(path);
			if (index < 0)
				throw new FileNotFoundException(path);
			TMPQBlock block = blockTable[index];
			long pos = Offset(block.dwFilePos, 0);
			byte[] result = new byte[block.dwFSize];

			uint key = 0;
			if ((block.dwFlags & FileEncrypted) != 0)
			{
				// Only the part after the last '/' or '\' is hashed; with no separator,
				// LastIndexOfAny gives -1 and the whole path is used.
				key = MpqCrypto.HashString(path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1), 3);
				if ((block.dwFlags & FileFixKey) != 0)
					key = (key + block.dwFilePos) ^ block.dwFSize;
			}

			if ((block.dwFlags & FileSingleUnit) != 0)
			{
				ReadSector(block, key, pos, block.dwCSize, result, 0, result.Length);
				return new MemoryStream(result);
			}

			// Example: wBlockSize 3 gives 4096-byte sectors, so a 10000-byte file has 3 sectors
			// and 4 offsets, and the last sector holds 1808 bytes.
			int sectorSize = 512 << header.wBlockSize;
			int sectors = (int)((block.dwFSize + sectorSize - 1) / sectorSize);
			uint[] offsets = new uint[sectors + 1];
			if ((block.dwFlags & (FileCompress | FileImplode)) != 0)
			{
				// sector offset table (a sector CRC table, if any, follows the last sector)
				byte[] table = Read(pos, offsets.Length * 4);
				if ((block.dwFlags & FileEncrypted) != 0)
					MpqCrypto.Decrypt(table, key - 1);
				Buffer.BlockCopy(table, 0, offsets, 0, table.Length);
			}
			else
			{
				for (int i = 0; i <= sectors; i++)
					offsets[i] = (uint)Math.Min((long)i * sectorSize, block.dwFSize);
			}
			for (int i = 0; i < sectors; i++)
			{
				int start = i * sectorSize;
				ReadSector(block, key + (uint)i, pos + offsets[i], offsets[i + 1] - offsets[i], result, start, Math.Min(sectorSize, result.Length - start));
			}
			return new MemoryStream(result);
		}

		private void ReadSector(TMPQBlock block, uint key, long pos, long size, byte[] result, int start, int plainSize)
		{
			byte[] data = Read(pos, size);
			if ((block.dwFlags & FileEncrypted) != 0)
				MpqCrypto.Decrypt(data, key);
			// a sector that did not shrink is stored raw
			if (data.Length < plainSize && (block.dwFlags & (FileCompress | FileImplode)) != 0)
				data = (block.dwFlags & FileImplode) != 0 ? Explode.Decompress(data, 0) : Decompress(data);
			Buffer.BlockCopy(data, 0, result, start, Math.Min(data.Length, plainSize));
		}

		// the first byte names the compressions: undone bzip2, then PKWARE, then zlib
		private static byte[] Decompress(byte[] data)
		{
			int mask = data[0];
			// Only bits 0x02, 0x08 and 0x10 are accepted, and the bzip2 plus zlib pair 0x12 is
			// refused outright.
			if (mask == 0x12 || (mask & ~0x1A) != 0)
				throw new NotSupportedException(string.Format("MPQ compression 0x{0:X2} is not supported.", mask));
			// start stays 1 while the mask byte still prefixes the data and drops to 0 once a
			// stage has produced fresh output; with mask 0, only that byte is stripped.
			int start = 1;
			if ((mask & 0x10) != 0)
			{
				data = ReadAll(new BZip2InputStream(new MemoryStream(data, start, data.Length - start)));
				start = 0;
			}
			if ((mask & 0x08) != 0)
			{
				data = Explode.Decompress(data, start);
				start = 0;
			}
			if ((mask & 0x02) != 0)
				data = ReadAll(new InflaterInputStream(new MemoryStream(data, start, data.Length - start)));
			else if (start == 1)
				data = ReadAll(new MemoryStream(data, 1, data.Length - 1));
			return data;
		}

		private static byte[] ReadAll(Stream input)
		{
			using (input)
			{
				MemoryStream output = new MemoryStream();
				input.CopyTo(output);
				return output.ToArray();
			}
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
