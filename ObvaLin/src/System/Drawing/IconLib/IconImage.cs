using System.IO;
using System.Drawing.IconLib.BitmapEncoders;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// One image of an icon (one size and depth), kept by its encoder.
    /// </summary>
    public class IconImage
    {
        private ImageEncoder mEncoder;

        public IconImage()
        {
        }

        /// <summary>
        /// Reads an image from the stream's position: a PNG when it starts with the PNG
        /// signature, otherwise a DIB.
        /// </summary>
        public IconImage(Stream stream, int resourceSize)
        {
            long position = stream.Position;
            byte[] signature = new byte[4];
            stream.Read(signature, 0, signature.Length);
            stream.Position = position;
            if (signature[0] == 0x89 && signature[1] == 'P' && signature[2] == 'N' && signature[3] == 'G')
                mEncoder = new PNGEncoder();
            else
                mEncoder = new BMPEncoder();
            mEncoder.Read(stream, resourceSize);
        }

        internal ImageEncoder Encoder
        {
            get { return mEncoder; }
        }

        internal ICONDIRENTRY ICONDIRENTRY
        {
            get { return mEncoder.ICONDIRENTRY; }
        }

        /// <summary>
        /// The group entry for this image; nID is left for the caller to set.
        /// </summary>
        internal GRPICONDIRENTRY GRPICONDIRENTRY
        {
            get
            {
                ICONDIRENTRY entry = mEncoder.ICONDIRENTRY;
                GRPICONDIRENTRY grpEntry = new GRPICONDIRENTRY();
                grpEntry.bWidth = entry.bWidth;
                grpEntry.bHeight = entry.bHeight;
                grpEntry.bColorCount = entry.bColorCount;
                grpEntry.wPlanes = entry.wPlanes;
                grpEntry.wBitCount = entry.wBitCount;
                grpEntry.dwBytesInRes = entry.dwBytesInRes;
                return grpEntry;
            }
        }

        /// <summary>
        /// Makes this a 32-bit BMP image of the bitmap. A pixel is transparent in the AND mask when
        /// its alpha is 0, when it has the transparent colour, or when the mask (if given) is not
        /// black there.
        /// </summary>
        public void Set(Bitmap bitmap, Bitmap mask, Color transparentColor)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            int andStride = ((width + 31) & ~31) >> 3;
            BMPEncoder encoder = new BMPEncoder();
            encoder.mHeader.biSize = 40;
            encoder.mHeader.biWidth = width;
            encoder.mHeader.biHeight = height * 2;
            encoder.mHeader.biPlanes = 1;
            encoder.mHeader.biBitCount = 32;
            encoder.mColors = new RGBQUAD[0];
            encoder.mXOR = new byte[width * 4 * height];
            encoder.mAND = new byte[andStride * height];
            encoder.mHeader.biSizeImage = (uint)(encoder.mXOR.Length + encoder.mAND.Length);
            // DIB rows run bottom-up.
            for (int y = 0; y < height; y++)
            {
                int row = height - 1 - y;
                for (int x = 0; x < width; x++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    bool transparent = color.A == 0 || color.ToArgb() == transparentColor.ToArgb()
                        || (mask != null && mask.GetPixel(x, y).ToArgb() != Color.Black.ToArgb());
                    if (transparent)
                    {
                        encoder.mAND[row * andStride + (x >> 3)] |= (byte)(0x80 >> (x & 7));
                        continue;
                    }
                    int offset = (row * width + x) * 4;
                    encoder.mXOR[offset] = color.B;
                    encoder.mXOR[offset + 1] = color.G;
                    encoder.mXOR[offset + 2] = color.R;
                    encoder.mXOR[offset + 3] = color.A;
                }
            }
            mEncoder = encoder;
        }

        public void Write(Stream stream)
        {
            mEncoder.Write(stream);
        }
    }
}
