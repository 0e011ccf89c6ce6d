using System;

namespace System.Drawing.IconLib.Exceptions
{
    /// <summary>
    /// Thrown when the image size is bigger than 256 pixels
    /// </summary>
    [Author("Doe, Jane")]
    public class ImageTooBigException: Exception
    {
        /// <summary>
        /// Carries a fixed message only; no image size or inner exception is kept.
        /// </summary>
        public ImageTooBigException()
            : base("Image width and height cannot be bigger than 256 pixels.") { }
    }
}
