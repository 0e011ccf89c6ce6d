/*
 * Enumerates two MPQ format versions as 16-bit values 0 and 1.
 */
namespace MpqSharp
{
	public enum MpqFormatVersion : short
	{
		Original = 0,
		BurningCrusade = 1
	}
}
