namespace CLMGRLib
{
    /// <summary>
    /// Slot order must match the native interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E55474-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx7
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetGroupNotificationDetailsEx([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrGroupNotificationDetailsEx")] out CLMgrGroupNotificationDetailsEx pDetails);

        /// <summary>
        /// LineNumber is signed while CallRefNum is unsigned. Keep those types when forwarding
        /// values from pDetails.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void PickupGroupNotificationCallEx([global::System.Runtime.InteropServices.In] int LineNumber, [global::System.Runtime.InteropServices.In] uint CallRefNum);

        /// <summary>
        /// The details struct is out-only, so its contents before the call are ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetNotificationCallOnNamekey([global::System.Runtime.InteropServices.In] int iNameKey, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrGroupNotificationDetailsEx")] out CLMgrGroupNotificationDetailsEx pDetails);

        /// <summary>
        /// iNameKey is the same kind of signed index that GetNotificationCallOnNamekey takes. Read
        /// the details first, then pick up with the same key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void PickupNotificationCallFromNamekey([global::System.Runtime.InteropServices.In] int iNameKey, [global::System.Runtime.InteropServices.In] int LineNumber);
    }
}
