using System;

namespace System.Drawing.IconLib.EncodingFormats
{
    /// <summary>
    /// Interface for defining library load/save methods
    /// </summary>
    public interface ILibraryFormat
    {
        /// <summary>
        /// Is it a recognised format?
        /// </summary>
        /// <param name="stream"><see cref="System.IO.Stream"/> with the format to test</param>
        Boolean IsRecognizedFormat( System.IO.Stream stream );

        /// <summary>
        /// Save a <see cref="MultiIcon"/> instance to a Stream
        /// </summary>
        /// <param name="multiIcon"><see cref="MultiIcon"/> instance to save</param>
        /// <param name="stream"><see cref="System.IO.Stream"/> where the multiicon will be written to</param>
        void Save( MultiIcon multiIcon, System.IO.Stream stream );

        /// <summary>
        /// Load a <see cref="MultiIcon"/> instance from a <see cref="System.IO.Stream"/>
        /// </summary>
        /// <param name="stream"><see cref="System.IO.Stream"/> to read</param>
        MultiIcon Load( System.IO.Stream stream );
    }
}
