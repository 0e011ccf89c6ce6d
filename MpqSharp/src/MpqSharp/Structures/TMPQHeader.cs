/*
 * Reads an archive header field by field, in little-endian order, starting at the reader's current
 * position, which must already point at the header.
 */
using System.IO;

namespace MpqSharp.Structures
{
	internal struct TMPQHeader
	{
		public uint dwId;
		public uint dwHeaderSize;
		public uint dwArchiveSize;
		public MpqFormatVersion wFormatVersion;
		public ushort wBlockSize;
		public uint dwHashTablePos;
		public uint dwBlockTablePos;
		public uint dwHashTableSize;
		public uint dwBlockTableSize;

		public long ExtBlockTablePos;
		public ushort wHashTablePosHigh;
		public ushort wBlockTablePosHigh;

		public static TMPQHeader FromReader(BinaryReader reader)
		{
			TMPQHeader header = new TMPQHeader();
			header.dwId = reader.ReadUInt32();
			header.dwHeaderSize = reader.ReadUInt32();
			header.dwArchiveSize = reader.ReadUInt32();
			header.wFormatVersion = (MpqFormatVersion)reader.ReadInt16();
			header.wBlockSize = reader.ReadUInt16();
			header.dwHashTablePos = reader.ReadUInt32();
			header.dwBlockTablePos = reader.ReadUInt32();
			header.dwHashTableSize = reader.ReadUInt32();
			header.dwBlockTableSize = reader.ReadUInt32();

			// The base fields take 32 bytes and the three extended fields add 12 more, so a header
			// size of at least 44 is needed to hold them; in every other case they stay zero.
			if (header.wFormatVersion == MpqFormatVersion.BurningCrusade && header.dwHeaderSize >= 44)
			{
				header.ExtBlockTablePos = reader.ReadInt64();
				header.wHashTablePosHigh = reader.ReadUInt16();
				header.wBlockTablePosHigh = reader.ReadUInt16();
			}
			return header;
		}
	}
}
