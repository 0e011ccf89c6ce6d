using System;

namespace ObvaLin.Client.Exceptions
{
	/// <summary>
	/// An error of the client whose message can be shown to the user.
	/// </summary>
	public class ClientException : Exception
	{
		public ClientException(string message)
			: base(message)
		{
		}

		public ClientException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
