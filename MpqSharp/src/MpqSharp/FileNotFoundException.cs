/*
 * Internal exception whose message names a path that is absent from the archive.
 */
namespace MpqSharp
{
	class FileNotFoundException : MpqSharpException
	{
		public FileNotFoundException(string path)
			: base(string.Format("File {0} is not found in this mpq.", path)) { }
	}
}
