/*
 * Builds a 0x500-entry table once and uses it for two jobs. It hashes names, where the hash type
 * picks one 256-entry block, and it decrypts data in place with the block at 0x400.
 */
namespace MpqSharp
{
	// the MPQ crypt table, name hashes (types 0-3) and block decryption
	internal static class MpqCrypto
	{
		private static readonly uint[] cryptTable = BuildCryptTable();

		private static uint[] BuildCryptTable()
		{
			uint[] table = new uint[0x500];
			uint seed = 0x00100001;
			for (int i = 0; i < 0x100; i++)
			{
				for (int j = i; j < 0x500; j += 0x100)
				{
					seed = (seed * 125 + 3) % 0x2AAAAB;
					uint high = (seed & 0xFFFF) << 16;
					seed = (seed * 125 + 3) % 0x2AAAAB;
					table[j] = high | (seed & 0xFFFF);
				}
			}
			return table;
		}

		// names are hashed upper-cased (ASCII only) with '/' read as '\'
		public static uint HashString(string name, int hashType)
		{
			uint seed1 = 0x7FED7FED;
			uint seed2 = 0xEEEEEEEE;
			foreach (char c in name)
			{
				// Characters above 0xFF are cut to their low byte, and only a to z are
				// upper-cased.
				uint ch = (c >= 'a' && c <= 'z') ? (uint)(c - 32) : (c == '/' ? '\\' : (uint)(byte)c);
				seed1 = cryptTable[(hashType << 8) + ch] ^ (seed1 + seed2);
				seed2 = ch + seed1 + seed2 + (seed2 << 5) + 3;
			}
			return seed1;
		}

		public static unsafe void Decrypt(byte[] data, uint key)
		{
			uint seed = 0xEEEEEEEE;
			fixed (byte* p = data)
			{
				uint* d = (uint*)p;
				// Only whole 4-byte words are decrypted. Each result feeds the next seed, so a
				// block must be decrypted starting from its first word.
				for (int i = 0; i < data.Length / 4; i++)
				{
					seed += cryptTable[0x400 + (key & 0xFF)];
					uint value = d[i] ^ (key + seed);
					key = ((~key << 0x15) + 0x11111111) | (key >> 0x0B);
					seed = value + seed + (seed << 5) + 3;
					d[i] = value;
				}
			}
		}
	}
}
