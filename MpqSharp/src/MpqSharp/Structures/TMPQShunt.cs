/*
 * Reads three consecutive unsigned 32-bit values from the reader's current position into a shunt
 * record, consuming 12 bytes.
 */
using System.IO;

namespace MpqSharp.Structures
{
	internal struct TMPQShunt
	{
		public uint dwID;
		public uint dwUnknown;
		public uint dwHeaderPos;

		public static TMPQShunt FromReader(BinaryReader reader)
		{
			return new TMPQShunt
			{
				dwID = reader.ReadUInt32(),
				dwUnknown = reader.ReadUInt32(),
				dwHeaderPos = reader.ReadUInt32()
			};
		}
	}
}
