using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Directory entry of a .ico file (16 bytes). A width or height of 0 means 256.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ICONDIRENTRY
    {
        public byte bWidth;
        public byte bHeight;
        public byte bColorCount;
        public byte bReserved;
        public ushort wPlanes;
        public ushort wBitCount;
        public uint dwBytesInRes;
        public uint dwImageOffset;

        public ICONDIRENTRY(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            bWidth = br.ReadByte();
            bHeight = br.ReadByte();
            bColorCount = br.ReadByte();
            bReserved = br.ReadByte();
            wPlanes = br.ReadUInt16();
            wBitCount = br.ReadUInt16();
            dwBytesInRes = br.ReadUInt32();
            dwImageOffset = br.ReadUInt32();
        }

        public void Write(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(bWidth);
            bw.Write(bHeight);
            bw.Write(bColorCount);
            bw.Write(bReserved);
            bw.Write(wPlanes);
            bw.Write(wBitCount);
            bw.Write(dwBytesInRes);
            bw.Write(dwImageOffset);
        }
    }
}
