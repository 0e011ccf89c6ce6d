using System;

namespace System.Drawing.IconLib.Exceptions
{
    /// <summary>
    /// Raised when the IconName property value is already used by another Icon/IconSingleImage instance
    /// </summary>
	[Author("Doe, Jane")]
    public class IconNameAlreadyExistException : Exception
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public IconNameAlreadyExistException() : base("Icon name already exist in the collection")
        {
        }

    }
}
