namespace CLMGRLib
{
    /// <summary>
    /// Slot order must match the native interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E553EE-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx5
    {
        /// <summary>
        /// All three ids are unsigned 32-bit. Casting a negative int wraps silently, so -1 becomes
        /// 4294967295.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SkinSetActionAreaState([global::System.Runtime.InteropServices.In] uint dwCommandId, [global::System.Runtime.InteropServices.In] uint dwButtonId, [global::System.Runtime.InteropServices.In] uint dwActionAreaState);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SkinSetInfoDetail([global::System.Runtime.InteropServices.In] uint dwDetailIndex, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InfoDetail);
    }
}
