using System;
using System.IO;

namespace MpqSharp
{
	// placeholder: the managed reader is being written (Step 1)
	public class MpqArchive : IDisposable
	{
		private Stream stream;

		public MpqArchive(Stream stream)
		{
			this.stream = stream;
		}

		public bool IsFileExists(string path)
		{
			throw new NotImplementedException();
		}

		public Stream OpenFile(string path)
		{
			throw new NotImplementedException();
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
