using System;
using System.IO;
using System.Runtime.InteropServices;

// with test classes in parallel, StormLib's file handling and Mono's file opens in other tests
// clash and Mono aborts ("duplicate File fd"), so the tests run one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ObvaLin.Tests
{
	// writes MPQ archives for the tests through Debian's StormLib (libstorm9)
	internal static class StormLib
	{
		public const uint MPQ_FILE_IMPLODE = 0x00000100;
		public const uint MPQ_FILE_COMPRESS = 0x00000200;
		public const uint MPQ_FILE_ENCRYPTED = 0x00010000;
		public const uint MPQ_FILE_FIX_KEY = 0x00020000;
		public const uint MPQ_FILE_SINGLE_UNIT = 0x01000000;
		public const uint MPQ_FILE_SECTOR_CRC = 0x04000000;

		public const uint MPQ_COMPRESSION_ZLIB = 0x02;
		public const uint MPQ_COMPRESSION_PKWARE = 0x08;
		public const uint MPQ_COMPRESSION_BZIP2 = 0x10;

		private const string Lib = "libstorm.so.9";

		[DllImport(Lib)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool SFileCreateArchive([MarshalAs(UnmanagedType.LPStr)] string mpqName, uint createFlags, uint maxFileCount, out IntPtr mpq);

		[DllImport(Lib)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool SFileCreateFile(IntPtr mpq, [MarshalAs(UnmanagedType.LPStr)] string archivedName, ulong fileTime, uint fileSize, uint locale, uint flags, out IntPtr file);

		[DllImport(Lib)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool SFileWriteFile(IntPtr file, byte[] data, uint size, uint compression);

		[DllImport(Lib)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool SFileFinishFile(IntPtr file);

		[DllImport(Lib)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool SFileCloseArchive(IntPtr mpq);

		[DllImport(Lib)]
		private static extern uint GetLastError();

		public class Entry
		{
			public string Name;
			public byte[] Data;
			public uint Flags;
			public uint Compression;

			public Entry(string name, byte[] data, uint flags, uint compression)
			{
				Name = name;
				Data = data;
				Flags = flags;
				Compression = compression;
			}
		}

		// returns the bytes of a new v1 archive (sectors of 4096 bytes) holding the entries
		public static byte[] CreateArchive(params Entry[] entries)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mpq");
			IntPtr mpq;
			// StormLib closes descriptor 0 when the file to create does not exist yet
			File.WriteAllBytes(path, new byte[0]);
			Check(SFileCreateArchive(path, 0, (uint)entries.Length + 4, out mpq), "SFileCreateArchive");
			try
			{
				foreach (Entry entry in entries)
				{
					IntPtr file;
					Check(SFileCreateFile(mpq, entry.Name, 0, (uint)entry.Data.Length, 0, entry.Flags, out file), "SFileCreateFile " + entry.Name);
					Check(SFileWriteFile(file, entry.Data, (uint)entry.Data.Length, entry.Compression), "SFileWriteFile " + entry.Name);
					Check(SFileFinishFile(file), "SFileFinishFile " + entry.Name);
				}
			}
			finally
			{
				SFileCloseArchive(mpq);
			}
			byte[] bytes = File.ReadAllBytes(path);
			File.Delete(path);
			return bytes;
		}

		private static void Check(bool ok, string what)
		{
			if (!ok)
				throw new InvalidOperationException(what + " failed, error " + GetLastError());
		}
	}
}
