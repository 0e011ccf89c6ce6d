namespace ObvaLin.Client.Exceptions
{
	/// <summary>
	/// A command-line argument the program cannot use.
	/// </summary>
	public class CommandLineParameterException : ClientException
	{
		public CommandLineParameterException(string message)
			: base(message)
		{
		}
	}
}
