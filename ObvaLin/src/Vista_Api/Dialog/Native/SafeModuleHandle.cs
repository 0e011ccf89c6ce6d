/*
 * Wraps a native module handle so that it is released through FreeLibrary. The base is told it
 * owns the handle, and IntPtr.Zero counts as invalid, so SafeHandle never calls ReleaseHandle for
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;

namespace Vista_Api.Dialog.Native
{
    [
        SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true),
        StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi),
        HostProtection(SecurityAction.LinkDemand, MayLeakOnAbort = true)
    ]
    internal class SafeModuleHandle : SafeHandle
    {
        public SafeModuleHandle() : base(IntPtr.Zero, true){}

        public override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected override bool ReleaseHandle() { return NativeMethods.FreeLibrary(handle); }
    }
}
