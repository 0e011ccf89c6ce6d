/*
 * Parses a custom data block behind a three-character head: a 20-character signature, a
 * 5-character version and a size, followed by that many payload bytes.
 */
using System;

namespace ObvaLin.Components.Parsers {
	class CommonCustomData {

		private const string HEAD = "RMK";
		string signature;

		public string Signature {
			get { return signature; }
		}

		string version;
		int dataSize;

		byte[] data;

		public byte[] Data {
			get { return data; }
		}

		public static CommonCustomData FromBytes(byte[] data, ref int startIndex) {
			for (int i = 0; i < HEAD.Length; i++)
				if (data[i + startIndex] != HEAD[i])
					return null;

			try {
				CommonCustomData result = new CommonCustomData();
				for (int i = 0; i < 20; i++) {
					result.signature += (char)data[startIndex + 3 + i];
				}
				for (int i = 0; i < 5; i++) {
					result.version += (char)data[startIndex + 23 + i];
				}
				result.dataSize = (int)ParserUtility.GetUInt(data, startIndex + 28);

				// The size is read at startIndex + 28 and the payload begins at startIndex + 32; a
				// value above int.MaxValue turns negative in the cast and is rejected, as is any
				// size running past the buffer end.
				if (result.dataSize < 0 || result.dataSize > data.Length - (startIndex + 32))
					return null;

				result.data = new byte[result.dataSize];

				for (int i = 0; i < result.dataSize; i++) {
					result.data[i] = data[startIndex + 32 + i];
				}
				// Advances startIndex past the block, so a start of 10 with size 5 gives 47; every
				// failure path leaves it unchanged.
				startIndex = startIndex + 32 + result.dataSize;
				return result;
			} catch (IndexOutOfRangeException) { }
			return null;
		}
	}
}
