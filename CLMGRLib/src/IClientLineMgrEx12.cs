namespace CLMGRLib
{
    /// <summary>
    /// Calls go by vtable slot, not by name, so the method order must match the native interface.
    /// Casting the line manager to this type queries this IID and fails if the object lacks it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E55549-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx12
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FulltextSearchAddInSupported([global::System.Runtime.InteropServices.Out] out int bSupported);

        /// <summary>
        /// The result collection arrives as a plain object behind IDispatch, so its members need
        /// late binding. bEnableSearchInNumbers is a 32-bit flag, not a managed bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FulltextSearchInContacts([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSearchText, [global::System.Runtime.InteropServices.In] int bEnableSearchInNumbers, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppSearchResultCollection);
    }
}
