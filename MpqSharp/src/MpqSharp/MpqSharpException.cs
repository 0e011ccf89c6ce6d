/*
 * Base archive exception; because it is an IOException, callers can catch it together with other
 * I/O errors.
 */
using System.IO;

namespace MpqSharp
{
	public class MpqSharpException : IOException
	{
		public MpqSharpException(string message)
			: base(message)
		{
		}
	}
}
