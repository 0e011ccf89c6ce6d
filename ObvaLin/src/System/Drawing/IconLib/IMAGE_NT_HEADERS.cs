using System.IO;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Start of the NT headers, found at e_lfanew. Only the "PE\0\0" signature is read; the file
    /// and optional headers that follow are not needed here.
    /// </summary>
    internal struct IMAGE_NT_HEADERS
    {
        public uint Signature;

        public IMAGE_NT_HEADERS(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            Signature = br.ReadUInt32();
        }
    }
}
