namespace System.Drawing.IconLib
{
    /// <summary>
    /// Set of possible resource types stored in a portable executable (PE) file
    /// </summary>
    [Author( "Dorvalia, Valdetec" )]
    internal enum ResourceType : uint
    {
        /// <summary>
        /// hardware-dependent cursor resource
        /// </summary>
        RT_CURSOR = 1,
        /// <summary>
        /// bitmap resource
        /// </summary>
        RT_BITMAP = 2,
        /// <summary>
        /// hardware-dependent icon resource
        /// </summary>
        RT_ICON = 3,
        /// <summary>
        /// menu resource
        /// </summary>
        RT_MENU = 4,
        /// <summary>
        /// dialog box
        /// </summary>
        RT_DIALOG = 5,
        /// <summary>
        /// string-table entry
        /// </summary>
        RT_STRING = 6,
        /// <summary>
        /// font directory resource
        /// </summary>
        RT_FONTDIR = 7,
        /// <summary>
        /// font resource
        /// </summary>
        RT_FONT = 8,
        /// <summary>
        /// accelerator table
        /// </summary>
        RT_ACCELERATOR = 9,
        /// <summary>
        /// application-defined resource (raw data)
        /// </summary>
        RT_RCDATA = 10,
        /// <summary>
        /// message-table entry
        /// </summary>
        RT_MESSAGETABLE = 11,
        /// <summary>
        /// hardware-independent cursor resource
        /// </summary>
        RT_GROUP_CURSOR = 12,
        /// <summary>
        /// hardware-independent icon resource
        /// </summary>
        RT_GROUP_ICON = 14,
        /// <summary>
        /// version resource
        /// </summary>
        RT_VERSION = 16,
        /// <summary>
        /// allows a resource editing tool to associate a string with an .rc file. 
        /// </summary>
        RT_DLGINCLUDE = 17,
        /// <summary>
        /// plug and play resource 
        /// </summary>
        RT_PLUGPLAY = 19,
        /// <summary>
        /// VXD 
        /// </summary>
        RT_VXD = 20,
        /// <summary>
        /// animated cursor 
        /// </summary>
        RT_ANICURSOR = 21,
        /// <summary>
        /// animated icon 
        /// </summary>
        RT_ANIICON = 22,
        /// <summary>
        /// html
        /// </summary>
        RT_HTML = 23
    }
}
