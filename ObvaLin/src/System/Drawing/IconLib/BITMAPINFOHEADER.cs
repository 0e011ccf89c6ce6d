using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// DIB header (40 bytes) heading each BMP image of an icon. biHeight counts the XOR and the
    /// AND mask together, so it is twice the icon's height.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct BITMAPINFOHEADER
    {
        public uint biSize;
        public int biWidth;
        public int biHeight;
        public ushort biPlanes;
        public ushort biBitCount;
        public uint biCompression;
        public uint biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public uint biClrUsed;
        public uint biClrImportant;

        public void Read(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            biSize = br.ReadUInt32();
            biWidth = br.ReadInt32();
            biHeight = br.ReadInt32();
            biPlanes = br.ReadUInt16();
            biBitCount = br.ReadUInt16();
            biCompression = br.ReadUInt32();
            biSizeImage = br.ReadUInt32();
            biXPelsPerMeter = br.ReadInt32();
            biYPelsPerMeter = br.ReadInt32();
            biClrUsed = br.ReadUInt32();
            biClrImportant = br.ReadUInt32();
        }

        public void Write(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(biSize);
            bw.Write(biWidth);
            bw.Write(biHeight);
            bw.Write(biPlanes);
            bw.Write(biBitCount);
            bw.Write(biCompression);
            bw.Write(biSizeImage);
            bw.Write(biXPelsPerMeter);
            bw.Write(biYPelsPerMeter);
            bw.Write(biClrUsed);
            bw.Write(biClrImportant);
        }
    }
}
