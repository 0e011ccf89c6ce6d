using System.IO;

namespace System.Drawing.IconLib.BitmapEncoders
{
    /// <summary>
    /// One icon image held as DIB parts (header, palette, XOR pixels, AND mask), whatever format
    /// it is read from or written as.
    /// </summary>
    internal abstract class ImageEncoder
    {
        protected internal BITMAPINFOHEADER mHeader;
        protected internal RGBQUAD[] mColors;
        protected internal byte[] mXOR;
        protected internal byte[] mAND;

        public abstract IconImageFormat IconImageFormat { get; }

        /// <summary>
        /// Bytes written by Write as a BMP image: header, palette, XOR and AND.
        /// </summary>
        public virtual unsafe int ImageSize
        {
            get { return sizeof(BITMAPINFOHEADER) + ColorsInPalette * sizeof(RGBQUAD) + mXOR.Length + mAND.Length; }
        }

        public abstract void Read(Stream stream, int resourceSize);

        public abstract void Write(Stream stream);

        /// <summary>
        /// Palette size: biClrUsed when given, else 2^bits for 8 bits or fewer, else none.
        /// </summary>
        public int ColorsInPalette
        {
            get
            {
                if (mHeader.biClrUsed != 0)
                    return (int)mHeader.biClrUsed;
                return mHeader.biBitCount <= 8 ? 1 << mHeader.biBitCount : 0;
            }
        }

        /// <summary>
        /// The .ico directory entry for this image; its size is ImageSize, its offset is left 0.
        /// </summary>
        public ICONDIRENTRY ICONDIRENTRY
        {
            get
            {
                ICONDIRENTRY entry = new ICONDIRENTRY();
                entry.bWidth = (byte)mHeader.biWidth;
                entry.bHeight = (byte)(mHeader.biHeight / 2);
                entry.bColorCount = (byte)(ColorsInPalette < 256 ? ColorsInPalette : 0);
                entry.wPlanes = 1;
                entry.wBitCount = mHeader.biBitCount;
                entry.dwBytesInRes = (uint)ImageSize;
                return entry;
            }
        }

        /// <summary>
        /// A single-image icon made from the BMP form of this image.
        /// </summary>
        public unsafe Icon Icon
        {
            get
            {
                BMPEncoder bmp = new BMPEncoder();
                bmp.CopyFrom(this);
                MemoryStream stream = new MemoryStream();
                ICONDIR.Initalizated.Write(stream);
                ICONDIRENTRY entry = bmp.ICONDIRENTRY;
                entry.dwImageOffset = (uint)(sizeof(ICONDIR) + sizeof(ICONDIRENTRY));
                entry.Write(stream);
                bmp.Write(stream);
                stream.Position = 0;
                return new Icon(stream);
            }
        }

        public void CopyFrom(ImageEncoder encoder)
        {
            mHeader = encoder.mHeader;
            mColors = encoder.mColors;
            mXOR = encoder.mXOR;
            mAND = encoder.mAND;
        }
    }
}
