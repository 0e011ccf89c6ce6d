using System.Runtime.InteropServices;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// BITMAPINFO structure - contains two child structures - BITMAPINFOHEADER & RGBQUAD
    /// </summary>
    [StructLayout( LayoutKind.Sequential, Pack = 2 )]
    [Author( "Dorvalia, Valdetec" )]
    internal struct BITMAPINFO
    {
        /// <summary>
        /// BITMAPINFOHEADER structure
        /// </summary>
        public BITMAPINFOHEADER icHeader;
        /// <summary>
        /// RGBQUAD structure - color data of the bitmap
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 256 )]
        public RGBQUAD[] icColors;
    }
}
