using System.IO;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// The MS-DOS header (64 bytes) that starts a PE file. Only the signature and the offset of
    /// the NT headers are kept.
    /// </summary>
    internal struct IMAGE_DOS_HEADER
    {
        public ushort e_magic;
        public int e_lfanew;

        public IMAGE_DOS_HEADER(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            e_magic = br.ReadUInt16();
            // e_cblp to e_res2: 29 words that are not used here.
            br.ReadBytes(58);
            e_lfanew = br.ReadInt32();
        }
    }
}
