using System;

namespace ObvaLin.Client.Exceptions
{
	/// <summary>
	/// The user's account may not do what the program tried.
	/// </summary>
	public class PermissionException : ClientException
	{
		/// <param name="what">what the program was doing</param>
		public PermissionException(string what, Exception innerException)
			: base(string.Format("{0}时没有足够的权限: {1}", what, innerException.Message), innerException)
		{
		}
	}
}
