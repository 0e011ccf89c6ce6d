using System;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Win32 LoadLibrayEx Flags.
    /// If flags is 0, this function is identical to the LoadLibrary function
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    internal enum LoadLibraryFlags : int
    {
        /// <summary>
        /// Do not call the DllMain function
        /// </summary>
        DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
        /// <summary>
        /// Do not load the referenced DLLs
        /// </summary>
        LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
        /// <summary>
        /// If the fully qualified path is specified, the function searches only that path for the executable module specified.
        /// If there is another module in memory with the same name, that module is returned rather than the module in the path specified.
        /// </summary>
        LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
        /// <summary>
        /// This value is not supported until Windows Server 2003 and Windows XP are reached
        /// </summary>
        LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010
    }
}
