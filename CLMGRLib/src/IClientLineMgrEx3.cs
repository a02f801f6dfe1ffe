namespace CLMGRLib
{
    /// <summary>
    /// Slot order must match the native interface. Inserting or reordering a method shifts every
    /// later call onto the wrong native method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E553A8-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx3
    {
        /// <summary>
        /// Both server names are marshalled as BSTRs, so a null BackupServerName is sent as a null
        /// BSTR, not as an empty string. ppIClPbx comes back as a runtime callable wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void InitEx([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string BackupServerName, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IClPBX ppIClPbx);

        /// <summary>
        /// All four results are out-only, so nothing passed in is read. The two flags are ints and
        /// should be tested against zero.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetServerFromAutoDetection([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string psServer, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string psBackupServer, [global::System.Runtime.InteropServices.Out] out int pbAutoDetectionEnabled, [global::System.Runtime.InteropServices.Out] out int pbServerAvailable);

        /// <summary>
        /// Both strings are out-only and allocated natively. The marshaller copies them and then
        /// frees the originals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetLogonInfo([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string psServer, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string psUser);
    }
}
