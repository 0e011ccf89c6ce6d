using System;
using System.ComponentModel;
using System.Text;

namespace Vista_Api.Dialog.Native
{
    /// <summary>
    /// String and message resources of a system module, loaded as a data file.
    /// </summary>
    internal class Win32Resources
    {
        private const int BufferSize = 500;
        private SafeModuleHandle _moduleHandle;

        public Win32Resources(string module)
        {
            _moduleHandle = NativeMethods.LoadLibraryEx(module, IntPtr.Zero, NativeMethods.LOAD_LIBRARY_AS_DATAFILE);
            if (_moduleHandle.IsInvalid)
                throw new Win32Exception();
        }

        public string LoadString(uint id)
        {
            StringBuilder buffer = new StringBuilder(BufferSize);
            if (NativeMethods.LoadString(_moduleHandle, id, buffer, buffer.Capacity) == 0)
                throw new Win32Exception();
            return buffer.ToString();
        }

        /// <summary>
        /// Loads the string and fills its inserts (%1, %2, ...) with the arguments.
        /// </summary>
        public string FormatString(uint id, string[] args)
        {
            StringBuilder buffer = new StringBuilder(BufferSize);
            if (NativeMethods.FormatMessage(NativeMethods.FORMAT_MESSAGE_FROM_STRING | NativeMethods.FORMAT_MESSAGE_ARGUMENT_ARRAY,
                LoadString(id), 0, 0, buffer, (uint)buffer.Capacity, args) == 0)
                throw new Win32Exception();
            return buffer.ToString();
        }
    }
}
