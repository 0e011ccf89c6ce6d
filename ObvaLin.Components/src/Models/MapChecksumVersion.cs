/*
 * Maps a checksum version to a start value and to one of three storage versions (15, 17 or 18).
 * GetStorageChecksum rebuilds a checksum under its storage version and keeps the checksum value.
 */
using System.Collections.Generic;

namespace ObvaLin.Components.Models
{
	/// <summary>
	/// 得到数据的起始值
	/// </summary>
	public static class MapChecksumVersion
	{
		private static readonly Dictionary<int, uint> dict;
		static MapChecksumVersion()
		{
			dict = new Dictionary<int, uint>();
			dict.Add(15, 0x5C1BD529);
			dict.Add(16, 0x5C1BD529);
			dict.Add(17, 0xE878D54C);
			dict.Add(18, 0x8740179B);
			dict.Add(19, 0x8740179B);
			dict.Add(20, 0x8740179B);
			dict.Add(21, 0x8740179B);
			dict.Add(22, 0x8740179B);
		}
		/// <summary>
		/// 得到数据
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		public static uint GetStartData(int version)
		{
			// Throws KeyNotFoundException for any version outside 15 to 22.
			return dict[version];
		}

		public static int GetStorageVersion(int version)
		{
			// For example, 16 maps to 15, 17 stays 17 and 21 maps to 18. Versions below 15 also
			// give 15.
			if (version <= 16)
				return 15;
			if (version >= 18)
				return 18; //18,19,20,21,22...
			return 17;
		}

		public static int GetDefaultStorageVersion()
		{
			return 18;
		}

		public static int[] GetVersions()
		{
			return new int[] { 15, 17, 18 };
		}

		public static MapChecksum GetStorageChecksum(MapChecksum old)
		{
			return new MapChecksum(GetStorageVersion(old.Version), old.Checksum);
		}
	}
}
