using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Vista_Api.Dialog.Native
{
    /// <summary>
    /// The GUID and the order of the methods must match the native interface. COM calls through
    /// slot position, so reordering, inserting or removing a method sends every later callback to
    /// the wrong member.
    /// </summary>
    [ComImport]
    [InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
    [Guid( "36116642-D713-4b97-9B83-7484A9D00433" )]
    internal interface IFileDialogControlEvents
    {
        // NOTE: some of these callbacks are documented as returning HRESULT, but actually
        // do not. Do not change the return types on any of these methods.
        //
        [MethodImpl( MethodImplOptions.InternalCall )]
        void OnItemSelected( 
            [In, MarshalAs( UnmanagedType.Interface )] IFileDialogCustomize pfdc,
            [In] int dwIDCtl,
            [In] int dwIDItem );

        [MethodImpl( MethodImplOptions.InternalCall )]
        void OnButtonClicked( 
            [In, MarshalAs( UnmanagedType.Interface )] IFileDialogCustomize pfdc,
            [In] int dwIDCtl );

        [MethodImpl( MethodImplOptions.InternalCall )]
        void OnCheckButtonToggled( 
            [In, MarshalAs( UnmanagedType.Interface )] IFileDialogCustomize pfdc, 
            [In] int dwIDCtl, 
            [In] bool bChecked);
        [MethodImpl( MethodImplOptions.InternalCall )]
        void OnControlActivating( 
            [In, MarshalAs( UnmanagedType.Interface )] IFileDialogCustomize pfdc,
            [In] Int32 dwIDCtl );
    }
}
