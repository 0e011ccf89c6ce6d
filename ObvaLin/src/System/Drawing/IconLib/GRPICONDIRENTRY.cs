using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Entry of an RT_GROUP_ICON resource (14 bytes): the .ico entry with the RT_ICON id in place
    /// of the file offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct GRPICONDIRENTRY
    {
        public byte bWidth;
        public byte bHeight;
        public byte bColorCount;
        public byte bReserved;
        public ushort wPlanes;
        public ushort wBitCount;
        public uint dwBytesInRes;
        public ushort nID;

        public GRPICONDIRENTRY(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            bWidth = br.ReadByte();
            bHeight = br.ReadByte();
            bColorCount = br.ReadByte();
            bReserved = br.ReadByte();
            wPlanes = br.ReadUInt16();
            wBitCount = br.ReadUInt16();
            dwBytesInRes = br.ReadUInt32();
            nID = br.ReadUInt16();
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
            bw.Write(nID);
        }
    }
}
