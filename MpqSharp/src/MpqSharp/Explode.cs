/*
 * Unpacks one PKWARE implode stream into a new byte array. Decompress makes a fresh instance per
 * call, so the bit-reader fields are never shared between calls. Run checks a two-byte header and
 * then loops. A flag bit picks either a literal or a match, and Decode reads symbols with the
 * static code tables that BuildCode expands from packed lengths. Matches copy earlier output, and
 * the loop ends when the end-of-stream length appears.
 */
using System.Collections.Generic;
using System.IO;

namespace MpqSharp
{
	// PKWARE Data Compression Library "explode" (the MPQ implode compression)
	internal class Explode
	{
		// code lengths per symbol, packed as (repeat - 1) << 4 | length
		private static readonly byte[] literalLengths = {
			11, 124, 8, 7, 28, 7, 188, 13, 76, 4, 10, 8, 12, 10, 12, 10, 8, 23, 8,
			9, 7, 6, 7, 8, 7, 6, 55, 8, 23, 24, 12, 11, 7, 9, 11, 12, 6, 7, 22, 5,
			7, 24, 6, 11, 9, 6, 7, 22, 7, 11, 38, 7, 9, 8, 25, 11, 8, 11, 9, 12,
			8, 12, 5, 38, 5, 38, 5, 11, 7, 5, 6, 21, 6, 10, 53, 8, 7, 24, 10, 27,
			44, 253, 253, 253, 252, 252, 252, 13, 12, 45, 12, 45, 12, 61, 12, 45,
			44, 173 };
		private static readonly byte[] lengthLengths = { 2, 35, 36, 53, 38, 23 };
		private static readonly byte[] distanceLengths = { 2, 20, 53, 230, 247, 151, 248 };
		private static readonly int[] lengthBase = { 3, 2, 4, 5, 6, 7, 8, 9, 10, 12, 16, 24, 40, 72, 136, 264 };
		private static readonly int[] lengthExtra = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8 };

		private static readonly int[][] literalCode = BuildCode(literalLengths);
		private static readonly int[][] lengthCode = BuildCode(lengthLengths);
		private static readonly int[][] distanceCode = BuildCode(distanceLengths);

		private byte[] input;
		private int position;
		private int bitBuffer;
		private int bitCount;

		private Explode(byte[] input, int offset)
		{
			this.input = input;
			this.position = offset;
		}

		public static byte[] Decompress(byte[] input, int offset)
		{
			return new Explode(input, offset).Run();
		}

		// returns { count of codes per bit length 0..13, symbols ordered by length }
		private static int[][] BuildCode(byte[] packed)
		{
			// Expands each packed byte b into (b >> 4) + 1 symbols of code length b & 15; for
			// example, 0x21 adds three symbols of length 1.
			List<int> lengths = new List<int>();
			foreach (byte b in packed)
			{
				for (int i = 0; i <= b >> 4; i++)
					lengths.Add(b & 15);
			}
			int[] count = new int[14];
			foreach (int length in lengths)
				count[length]++;
			List<int> symbols = new List<int>();
			// Symbols are listed by code length and then by symbol number, which is the canonical
			// order Decode walks; length-0 symbols are counted but never listed.
			for (int length = 1; length < 14; length++)
			{
				for (int symbol = 0; symbol < lengths.Count; symbol++)
				{
					if (lengths[symbol] == length)
						symbols.Add(symbol);
				}
			}
			return new int[][] { count, symbols.ToArray() };
		}

		private int Bits(int need)
		{
			while (bitCount < need)
			{
				if (position >= input.Length)
					throw new InvalidDataException("PKWARE data is truncated.");
				bitBuffer |= input[position++] << bitCount;
				bitCount += 8;
			}
			int value = bitBuffer & ((1 << need) - 1);
			bitBuffer >>= need;
			bitCount -= need;
			return value;
		}

		// codes are stored bit-reversed and inverted: build them one bit at a time
		private int Decode(int[][] code)
		{
			int value = 0, first = 0, index = 0;
			for (int length = 1; length < 14; length++)
			{
				// Each input bit extends the code. first is the smallest code of the current
				// length, and index counts the symbols that have shorter codes.
				value |= Bits(1) ^ 1;
				int count = code[0][length];
				if (value < first + count)
					return code[1][index + value - first];
				index += count;
				first = (first + count) << 1;
				value <<= 1;
			}
			throw new InvalidDataException("Bad PKWARE code.");
		}

		private byte[] Run()
		{
			int codedLiterals = Bits(8);
			int dictionaryBits = Bits(8);
			if (codedLiterals > 1 || dictionaryBits < 4 || dictionaryBits > 6)
				throw new InvalidDataException("Bad PKWARE header.");
			List<byte> output = new List<byte>();
			while (true)
			{
				if (Bits(1) == 0)
				{
					output.Add((byte)(codedLiterals == 1 ? Decode(literalCode) : Bits(8)));
					continue;
				}
				int symbol = Decode(lengthCode);
				int length = lengthBase[symbol] + Bits(lengthExtra[symbol]);
				// 519 can only come from the last length symbol with all eight extra bits set (264
				// + 255), and it ends the stream.
				if (length == 519)
					return output.ToArray();
				int low = length == 2 ? 2 : dictionaryBits;
				// Length-2 matches always take two low bits. Example with dictionaryBits 6: a high
				// part of 3 and low bits of 5 give (3 << 6) + 5 + 1 = 198.
				int distance = (Decode(distanceCode) << low) + Bits(low) + 1;
				if (distance > output.Count)
					throw new InvalidDataException("PKWARE distance is too far back.");
				// Copying one byte at a time lets the source overlap the bytes being written, so
				// distance 1 with length 5 repeats the last byte five times.
				for (int i = 0; i < length; i++)
					output.Add(output[output.Count - distance]);
			}
		}
	}
}
