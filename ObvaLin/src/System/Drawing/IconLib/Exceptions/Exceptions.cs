using System;

namespace System.Drawing.IconLib.Exceptions
{
    /// <summary>
    /// Exception used to recognize exception throwed by this lib
    /// </summary>
    [Author("Doe, Jane")]
    public class InvalidMultiIconFileException : Exception
    {
        public InvalidMultiIconFileException() : base("Invalid icon file. Signature does not match")
        {
        }
    }

    [Author("Doe, Jane")]
    public class InvalidFileException : Exception
    {
        public InvalidFileException() : base("Format not recognized by IconLib")
        {
        }
    }
}
