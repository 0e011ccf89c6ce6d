/*
 * Reads and writes a single icon image stored as a BMP: the header, the colour palette, the XOR
 * colour bitmap and the AND mask, in that order. Write emits the parts in the same order that Read
 * consumes them.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib.BitmapEncoders
{
    [Author("Doe, Jane")]
    class BMPEncoder : ImageEncoder
    {
        public BMPEncoder()
        {

        }

        public override IconImageFormat IconImageFormat
        {
            get
            {
                return IconImageFormat.BMP;
            }
        }

        public override unsafe void Read(Stream stream, int resourceSize)
        {
            this.mHeader.Read(stream);
            this.mColors = new RGBQUAD[this.ColorsInPalette];

            byte[] buff = new byte[this.mColors.Length * sizeof(RGBQUAD)];
            stream.Read(buff, 0, buff.Length);

            // The palette array is pinned so it cannot move while Marshal.Copy writes raw bytes
            // into it, and it is freed right after.
            GCHandle pinner = GCHandle.Alloc(this.mColors, GCHandleType.Pinned);
            Marshal.Copy(buff, 0, pinner.AddrOfPinnedObject(), buff.Length);
            pinner.Free();

            //Calculate stride: (w x bits + 31)/32 x 4
            int stride = (int)((this.mHeader.biWidth * this.mHeader.biBitCount + 31) & ~((uint)31)) >> 3;
            //Calculate number of bytes needed for XOR
            this.mXOR = new byte[stride * (this.mHeader.biHeight >> 1)];
            // The stride rounds the bits in each row up to a multiple of 32 and converts them to
            // bytes. Width 32 at 4 bits gives (128+31)&~31 = 128 bits, which is 16 bytes. biHeight
            // is halved because an icon header counts the XOR and AND rows together.
            stream.Read(this.mXOR, 0, this.mXOR.Length);

            //Calculate stride: (w x bits + 31)/32 x 4
            stride = (int)((this.mHeader.biWidth + 31) & ~((uint)31)) >> 3;
            //Calculate number of bytes needed for AND
            this.mAND = new byte[stride * (this.mHeader.biHeight >> 1)];
            // The AND mask uses 1 bit per pixel, so width 32 gives (32+31)&~31 = 32 bits, or 4
            // bytes per row.
            stream.Read(this.mAND, 0, this.mAND.Length);
        }

        public override unsafe void Write(Stream stream)
        {
            this.mHeader.Write(stream);

            byte[] buff = new byte[this.ColorsInPalette * sizeof(RGBQUAD)];

            // The palette bytes are copied out of the pinned mColors, and the buffer is sized from
            // ColorsInPalette.
            GCHandle pinner = GCHandle.Alloc(this.mColors, GCHandleType.Pinned);
            Marshal.Copy(pinner.AddrOfPinnedObject(), buff, 0, buff.Length);
            pinner.Free();

            stream.Write(buff, 0, buff.Length);

            stream.Write(this.mXOR, 0, this.mXOR.Length);
            stream.Write(this.mAND, 0, this.mAND.Length);
        }
    }
}
