using System;

namespace System.Drawing.IconLib.Exceptions
{
    /// <summary>
    /// Exception for the user wanting to read or get an icon format not recognised by the library as an icon
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    public class InvalidIconFormatSelectionException : Exception
    {
        /// <summary>
        /// Creates an empty InvalidIconFormatSelectionException instance
        /// </summary>
        public InvalidIconFormatSelectionException()
            : base( "Invalid IconImageFormat selection" )
        {
        }
    }
}
