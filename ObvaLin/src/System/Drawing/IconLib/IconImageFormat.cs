namespace System.Drawing.IconLib
{
    /// <summary>
    /// Formats that an icon image can have
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    public enum IconImageFormat : int
    {
        /// <summary>
        /// BMP icon format
        /// </summary>
        BMP = 0,
        /// <summary>
        /// PNG icon format
        /// </summary>
        PNG = 0x5,
        /// <summary>
        /// Unknow icon format
        /// </summary>
        UNKNOWN = 0xFF
    }
}
