/*
 * Exception for a failed image conversion; it holds either a plain message or an IJL error code
 * together with the library's own text for that code.
 */
using System;
using System.Runtime.InteropServices;
using Obmevia.BlpConvert.Ijl15;

namespace Obmevia.BlpConvert
{
	public class BlpConverterException : ApplicationException
	{
		internal BlpConverterException(IJLERR errorCode)
			: base(string.Format("IJL Error {0}: {1}", errorCode, Marshal.PtrToStringAnsi(NativeMethods.ijlErrorStr(errorCode))))
		{

		}

		internal BlpConverterException(string message)
			: base(message)
		{

		}
	}
}
