namespace System.Drawing.IconLib
{
    /// <summary>
    /// Valid binary format signatures
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    internal enum HeaderSignatures : int
    {
        /// <summary>
        /// MS-DOS signature
        /// </summary>
        IMAGE_DOS_SIGNATURE = 0x5A4D,
        /// <summary>
        /// OS/2 signature
        /// </summary>
        IMAGE_OS2_SIGNATURE = 0x454E,
        /// <summary>
        /// NT (and later) signature
        /// </summary>
        IMAGE_NT_SIGNATURE = 0x00004550,
    }
}
