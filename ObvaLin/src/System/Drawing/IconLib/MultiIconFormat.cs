namespace System.Drawing.IconLib
{
    /// <summary>
    /// Formats that a MultiIcon can write to or read from disk
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    public enum MultiIconFormat : int
    {
        /// <summary>
        /// ICO windows icon format
        /// </summary>
        ICO = 0x1,
        /// <summary>
        /// ICL windows icon format
        /// </summary>
        ICL = 0x2,
        /// <summary>
        /// DLLs and other libraries
        /// </summary>
        DLL = 0x3,
        /// <summary>
        /// EXEs and other binaries
        /// </summary>
        EXE = 0x4,
        /// <summary>
        /// ActiveX files
        /// </summary>
        OCX = 0x5,
        /// <summary>
        /// Control Panel Applet
        /// </summary>
        CPL = 0x6,
        /// <summary>
        /// RC (Resource Compiler) C/C++ source format
        /// </summary>
        SRC = 0x7
    }
}
