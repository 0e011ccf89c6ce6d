using System.IO;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// An RT_GROUP_ICON resource: the .ico header followed by one entry per RT_ICON image.
    /// </summary>
    internal struct GRPICONDIR
    {
        public ushort idReserved;
        public ushort idType;
        public ushort idCount;
        public GRPICONDIRENTRY[] idEntries;

        public GRPICONDIR(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            idReserved = br.ReadUInt16();
            idType = br.ReadUInt16();
            idCount = br.ReadUInt16();
            idEntries = new GRPICONDIRENTRY[idCount];
            for (int i = 0; i < idCount; i++)
                idEntries[i] = new GRPICONDIRENTRY(stream);
        }

        /// <summary>
        /// An icon group header with no entries yet.
        /// </summary>
        public static GRPICONDIR Initalizated
        {
            get
            {
                GRPICONDIR grpIconDir = new GRPICONDIR();
                grpIconDir.idType = 1;
                grpIconDir.idEntries = new GRPICONDIRENTRY[0];
                return grpIconDir;
            }
        }

        /// <summary>
        /// Bytes the group takes when written: 6 for the header, 14 for each entry.
        /// </summary>
        public unsafe int GroupDirSize
        {
            get { return 6 + idEntries.Length * sizeof(GRPICONDIRENTRY); }
        }

        public void Write(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(idReserved);
            bw.Write(idType);
            bw.Write(idCount);
            for (int i = 0; i < idCount; i++)
                idEntries[i].Write(stream);
        }
    }
}
