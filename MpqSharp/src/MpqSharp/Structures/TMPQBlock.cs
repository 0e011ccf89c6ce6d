/*
 * Reads one 16-byte block table entry as four little-endian uints, in order: file offset, stored
 * size, full size and flags.
 */
using System.IO;

namespace MpqSharp.Structures
{
	internal struct TMPQBlock
	{
		public uint dwFilePos;
		public uint dwCSize;
		public uint dwFSize;
		public uint dwFlags;

		public static TMPQBlock FromReader(BinaryReader reader)
		{
			return new TMPQBlock
			{
				dwFilePos = reader.ReadUInt32(),
				dwCSize = reader.ReadUInt32(),
				dwFSize = reader.ReadUInt32(),
				dwFlags = reader.ReadUInt32()
			};
		}
	}
}
