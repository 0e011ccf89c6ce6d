using System;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// Resource memory type flags
    /// [MEMORYFLAGS ( [MOVEABLE] , [PURE] , [PRELOAD] , [DISCARDABLE] ) / (mappingmode option [MOVEABLE] , [PURE] , [PRELOAD] , [DISCARDABLE] )]
    /// </summary>
    [Flags]
    [Author( "Dorvalia, Valdetec" )]
    internal enum ResourceMemoryType : ushort
    {
        /// <summary>
        /// No flags set
        /// </summary>
        None = 0,
        /// <summary>
        /// Resource memory can be moved in physical memory at any time
        /// </summary>
        Moveable = 0x10,
        /// <summary>
        /// Indicates that the resource contains no relative references
        /// </summary>
        Pure = 0x20,
        /// <summary>
        /// Indicates that the operating system will load the resource into memory before execution begins
        /// </summary>
        PreLoad = 0x40,
        /// <summary>
        /// Unknown value
        /// </summary>
        Unknown = 0x1C00
    }
}
