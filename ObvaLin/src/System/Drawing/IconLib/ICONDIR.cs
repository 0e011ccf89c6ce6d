using System.IO;
using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Header of a .ico file (6 bytes): reserved 0, type 1 for icons, then the number of entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ICONDIR
    {
        public ushort idReserved;
        public ushort idType;
        public ushort idCount;

        public ICONDIR(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            idReserved = br.ReadUInt16();
            idType = br.ReadUInt16();
            idCount = br.ReadUInt16();
        }

        /// <summary>
        /// An icon header holding one entry.
        /// </summary>
        public static ICONDIR Initalizated
        {
            get
            {
                ICONDIR iconDir = new ICONDIR();
                iconDir.idType = 1;
                iconDir.idCount = 1;
                return iconDir;
            }
        }

        public void Write(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(idReserved);
            bw.Write(idType);
            bw.Write(idCount);
        }
    }
}
