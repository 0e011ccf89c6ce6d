namespace Vista_Api.Dialog.Native
{
    // 基于 COM 的方法返回 HRESULT 值。HRESULT 是以某种形式编码的 32 位值：s___ facility code: ____ Error code。
    internal enum HRESULT : long
    {
        S_FALSE = 0x0001,
        S_OK = 0x0000,
        /// <summary>
        /// These values exceed int's range, hence the long underlying type.
        /// </summary>
        E_INVALIDARG = 0x80070057,
        E_OUTOFMEMORY = 0x8007000E
    }
}
