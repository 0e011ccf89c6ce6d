/*
 * Derives from ApplicationException, with one constructor that takes a message and another that
 * also keeps the causing exception as InnerException.
 */
using System;

namespace ObvaLin.Components.Exceptions
{
	/// <summary>
	/// 录像文件格式错误或数据不完整
	/// </summary>
	public class ReplayParserException : ApplicationException
	{
		public ReplayParserException(string message)
			: base(message)
		{
		}

		public ReplayParserException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
