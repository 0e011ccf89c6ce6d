/*
 * Exception that carries a caller-supplied message and is raised as an archive-library error.
 */
namespace MpqSharp
{
	public class BadFormatExcption : MpqSharpException
	{
		public BadFormatExcption(string message)
			: base(message)
		{
		}
	}
}
