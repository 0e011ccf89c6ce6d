using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.IconLib.Exceptions;
using System.Windows.Forms;

namespace System.Drawing.IconLib.EncodingFormats
{
    /// <summary>
    /// Class that implements a encoder and a decoder for .ico format.
    /// </summary>
    [Author("Doe, Jane")]
    class IconFormat : ILibraryFormat
    {
        /// <summary>
        /// Decides if the file in the stream have a valid structure for ico format.
        /// </summary>
        /// <param name="stream">Stream with the file</param>
        /// <returns>Returns true of the file have a valid header, false otherwise.</returns>
        public bool IsRecognizedFormat(Stream stream)
        {
            // Rewinds so the header is read from the start, whatever was read before.
            stream.Position = 0;
            ICONDIR iCONDIR;
            try
            {
                iCONDIR = new ICONDIR(stream);
                // Reserved must be 0 and type must be 1 (icon). A failure while reading the header
                // also counts as not recognised.
                if (iCONDIR.idReserved != 0)
                    return false;
                if (iCONDIR.idType != 1)
                    return false;
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Loads a .ico file from the input stream.
        /// </summary>
        /// <param name="stream">Stream with input .ico file (chunk) inside.</param>
        /// <returns></returns>
        public unsafe MultiIcon Load(Stream stream)
        {
            // Initialize the position of the stream to zero.
            stream.Position = 0;

            // Initialize a SingleIcon object. Will be inserted in multiIcon
            SingleIcon singleIcon = new SingleIcon("Untitled");

            // Read and check the header. 
            ICONDIR iCONDIR = new ICONDIR(stream);
            if (iCONDIR.idReserved != 0)
                throw new InvalidMultiIconFileException();
            if (iCONDIR.idType != 1)
                throw new InvalidMultiIconFileException();
            // Initialize entries offset in the stream.
            int iEOffset = sizeof(ICONDIR);
            // Proccess each entry.
            for (int i = 0; i < iCONDIR.idCount; i++)
            {
                // Moves back to the directory for each entry, because reading the previous image
                // left the stream at its data.
                stream.Seek(iEOffset, SeekOrigin.Begin);
                // Read the entry.
                ICONDIRENTRY iCONENTRY = new ICONDIRENTRY(stream);

                // Some .ico files don't include informations in the entry, so try to repair and get the informations.
                // Note: BMP = windows bitmap, DIB = device independent bitmap.
                iCONENTRY = CheckAndRepairEntry(iCONENTRY);

                // Read image data (header + xor mask + and mask) in BMP or PNG format.
                stream.Seek(iCONENTRY.dwImageOffset, SeekOrigin.Begin);
                // The size passed runs from this image's offset to the end of the stream, not from
                // dwBytesInRes.
                singleIcon.Add(new IconImage(stream, (int)(stream.Length - stream.Position)));
                // Next entry!
                iEOffset += sizeof(ICONDIRENTRY);
            }
            return new MultiIcon(singleIcon);
        }

        /// <summary>
        /// Save the current MultiIcon in a .ico file in the chunk specified.
        /// </summary>
        /// <param name="multiIcon">MultiIcon to save</param>
        /// <param name="stream">Memory chunk (file) where MultiIcon will be saved.</param>
        public unsafe void Save(MultiIcon multiIcon, Stream stream)
        {
            // Only the selected icon is written. With no selection, nothing is written.
            if (multiIcon.SelectedIndex == -1)
                return;
            SingleIcon singleIcon = multiIcon[multiIcon.SelectedIndex];
            // Create ico header.
            ICONDIR iCONDIR = ICONDIR.Initalizated;
            // Set entries counter.
            iCONDIR.idCount = (ushort)singleIcon.Count;
            // Save ico header.
            iCONDIR.Write(stream);

            // Create offsets.
            int iEOffset = sizeof(ICONDIR);
            // The layout is header, then idCount directory entries, then image data. With 3
            // images, the first image starts at sizeof(ICONDIR) + 3 * sizeof(ICONDIRENTRY).
            int iOffset = sizeof(ICONDIR) + (iCONDIR.idCount * sizeof(ICONDIRENTRY));

            // Save each image.
            foreach (IconImage iconImage in singleIcon)
            {
                // Write image.
                stream.Seek(iOffset, SeekOrigin.Begin);
                iconImage.Write(stream);
                // The image length is only known after writing. It fills the entry's dwBytesInRes
                // and moves the next image's offset forward.
                long lLenImage = stream.Position - iOffset;

                // Write entry.
                stream.Seek(iEOffset, SeekOrigin.Begin);
                ICONDIRENTRY iENTRY = iconImage.ICONDIRENTRY;
                stream.Seek(iEOffset, SeekOrigin.Begin);
                // The offset and size stored on the image are replaced with where and how much was
                // actually written.
                iENTRY.dwImageOffset = (uint)iOffset;
                iENTRY.dwBytesInRes = (uint)lLenImage;
                iENTRY.Write(stream);

                iEOffset += sizeof(ICONDIRENTRY);
                iOffset += (int)lLenImage;
            }
        }

        /// <summary>
        /// Some .ico files don't include informations in an entry. 
        /// This method tries to get this informations looking the potential image size.
        /// </summary>
        /// <param name="entry">Entry to repair.</param>
        /// <returns>The entry with all informations.</returns>
        private static unsafe ICONDIRENTRY CheckAndRepairEntry(ICONDIRENTRY entry)
        {
            // When the bit count is missing, each candidate depth is tried until its pixel rows
            // plus palette exactly fill the data that remains after the header and the
            // 1-bit-per-pixel mask.
            if (entry.wBitCount == 0)
            {
                int xorStride, xorSize, paletteSize;
                int maxsizeImageData = (int)entry.dwBytesInRes - sizeof(BITMAPINFOHEADER);
                // Rows are padded to 32 bits. At 32 pixels wide and 1 bit per pixel, that gives
                // ((32 + 31) & ~31) >> 3 = 4 bytes per row.
                int andMaskStride = ((entry.bWidth + (32 - 1)) & ~(31)) >> 3;
                int andMaskSize = andMaskStride * entry.bHeight;

                maxsizeImageData -= andMaskSize;

                byte[] possiblebitcounts = new byte[] { 1, 4, 8, 16, 24, 32 };
                for (int i = 0; i <= 5; i++)
                {
                    xorStride = ((entry.bWidth * possiblebitcounts[i] + (32 - 1)) & ~(31)) >> 3;
                    xorSize = entry.bHeight * xorStride;
                    // Depths of 8 bits or fewer carry a 4-byte-per-colour palette; 8 bits gives
                    // 256 * 4 = 1024 bytes. Higher depths have none.
                    paletteSize = possiblebitcounts[i] <= 8 ? (1 << possiblebitcounts[i]) * 4 : 0;
                    // If no depth matches, wBitCount stays 0.
                    if ((paletteSize + xorSize) == maxsizeImageData)
                    {
                        entry.wBitCount = possiblebitcounts[i];
                        break;
                    }
                }
            }
            // Fills the colour count as 2^bits, so 4 bits gives 16. A bit count still at 0 gives
            // 1.
            if (entry.wBitCount < 8 && entry.bColorCount == 0)
                entry.bColorCount = (byte)(1 << entry.wBitCount);
            // A plane count of 0 is treated as 1.
            if (entry.wPlanes == 0) entry.wPlanes = 1;
            return entry;
        }
    }
}
