/*
 * Reads one 16-byte hash table entry in stream order: two name hashes, a 16-bit locale and
 * platform, then the block index, all little-endian.
 */
using System.IO;

namespace MpqSharp.Structures
{
	internal struct TMPQHash
	{
		public uint dwName1;
		public uint dwName2;
		public ushort lcLocale;
		public ushort wPlatform;
		public uint dwBlockIndex;

		public static TMPQHash FromReader(BinaryReader reader)
		{
			return new TMPQHash
			{
				dwName1 = reader.ReadUInt32(),
				dwName2 = reader.ReadUInt32(),
				lcLocale = reader.ReadUInt16(),
				wPlatform = reader.ReadUInt16(),
				dwBlockIndex = reader.ReadUInt32()
			};
		}
	}
}
