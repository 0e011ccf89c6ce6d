using System;

namespace System.Drawing.IconLib.Exceptions
{
	/// <summary>
	/// Always carries a fixed message. No constructor takes a message or an inner exception.
	/// </summary>
	[Author(Authors.Dorvalia)]
	public class InvalidIconSelectionException : Exception
	{
        //
        // ILibraryFile.SelectedIcon intenta acceder a un ícono invalido.
        //
		public InvalidIconSelectionException()
			: base ("Selected Icon is invalid")
        {
		}
	}
}
