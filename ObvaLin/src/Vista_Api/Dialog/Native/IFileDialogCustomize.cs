using System.Runtime.InteropServices;

namespace Vista_Api.Dialog.Native
{
    /// <summary>
    /// The common file dialog's customization interface. It is only passed to the
    /// IFileDialogControlEvents callbacks, so none of its methods is declared.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("e6fdd21a-163f-4975-9c8c-a69f1ba37034")]
    internal interface IFileDialogCustomize
    {
    }
}
