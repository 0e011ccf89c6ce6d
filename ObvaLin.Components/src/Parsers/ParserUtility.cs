/*
 * Low-level helpers for reading null-terminated strings, little-endian integers and four-character
 * codes from byte streams and arrays.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ObvaLin.Components.Parsers {
	internal static class ParserUtility {

		/// <summary>
		/// Consumes bytes up to and including the zero terminator and returns that count, so "ab\0"
		/// gives 3. ReadByte throws if the stream ends before a terminator.
		/// </summary>
		internal static int ReadString(BinaryReader reader, out string value) {
			List<byte> buffer = new List<byte>();
			for(byte b = reader.ReadByte(); b != '\0'; b = reader.ReadByte()) {
				buffer.Add(b);
			}
			value = Encoding.UTF8.GetString(buffer.ToArray());
			return buffer.Count + 1;
		}

		/// <summary>
		/// Each group of eight bytes starts with a mask byte. For the next seven bytes, a clear
		/// mask bit means 1 is subtracted. For example, mask 0x02 followed by bytes 5, 5 gives 5
		/// (bit 1 set), then 4 (bit 2 clear).
		/// </summary>
		internal static byte[] GetDecodedBytes(BinaryReader reader) {
			List<byte> decoded = new List<byte>();
			int valueIndex = 0;
			byte valueCoding = 0;
			for(byte b = reader.ReadByte(); b != '\0'; b = reader.ReadByte()) {
				if(valueIndex % 8 == 0) {
					valueCoding = b;
				} else {
					if((valueCoding & (1 << (valueIndex % 8))) == 0) {
						decoded.Add((byte)(b - 1));
					} else
						decoded.Add(b);
				}
				valueIndex++;
			}
			return decoded.ToArray();
		}

		/// <summary>
		/// Little-endian order, so bytes 01 02 00 00 give 0x0201.
		/// </summary>
		internal static uint GetUInt(byte[] data, int startIndex) {
			uint result = data[startIndex];
			result |= ((uint)data[startIndex + 1] << 8);
			result |= ((uint)data[startIndex + 2] << 16);
			result |= ((uint)data[startIndex + 3] << 24);
			return result;
		}

		internal static string GetString(byte[] decoded, int startIndex) {
			List<byte> buffer = new List<byte>();
			while(decoded[startIndex] != '\0') {
				buffer.Add(decoded[startIndex]);
				startIndex++;
			}
			return Encoding.Default.GetString(buffer.ToArray());
		}

		internal static ushort GetUShort(byte[] data, int startIndex) {
			ushort result = data[startIndex];
			result |= (ushort)(data[startIndex + 1] << 8);
			return result;
		}

		/// <summary>
		/// Packs the int's bytes from high to low into four chars, so 0x41424344 becomes "ABCD".
		/// The string is interned, so equal codes share one instance.
		/// </summary>
		internal static string StringFromInt(int value) {
			string result = new string(new char[] {    (char)(byte)(value >> 24),
                (char)(byte)(value>>16),
                (char)(byte)(value >> 8),
                (char)(byte)(value) });
			result = string.Intern(result);
			return result;
		}

		public static string ReadSZString(BinaryReader reader) {
			List<byte> buffer = new List<byte>();
			for(byte b = reader.ReadByte(); b != '\0'; b = reader.ReadByte()) {
				buffer.Add(b);
			}
			return Encoding.UTF8.GetString(buffer.ToArray());
		}
	}
}
