using System;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// PE signatures and resource types in the shapes the Win32 calls and header fields take.
    /// </summary>
    internal static class Constants
    {
        public const ushort IMAGE_DOS_SIGNATURE = (ushort)HeaderSignatures.IMAGE_DOS_SIGNATURE;
        public const uint IMAGE_NT_SIGNATURE = (uint)HeaderSignatures.IMAGE_NT_SIGNATURE;
        public static readonly IntPtr RT_ICON = new IntPtr((int)ResourceType.RT_ICON);
        public static readonly IntPtr RT_GROUP_ICON = new IntPtr((int)ResourceType.RT_GROUP_ICON);
    }
}
