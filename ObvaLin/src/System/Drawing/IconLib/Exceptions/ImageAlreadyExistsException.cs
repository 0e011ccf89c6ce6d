/*
 * Exception with a fixed message for an image whose size and format match an existing one.
 */
using System;

namespace System.Drawing.IconLib.Exceptions
{
    [Author("Doe, Jane")]
    public class ImageAlreadyExistsException: Exception
    {
        public ImageAlreadyExistsException()
            : base("Image with same size and format already exists") { }
    }
}
