namespace CLMGRLib
{
    /// <summary>
    /// Slot order must match the native interface. The line arguments here are signed ints.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E553DC-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx4
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void CreateConference([global::System.Runtime.InteropServices.In] int iConferenceLine);

        /// <summary>
        /// bCreateConference is a 32-bit flag. Pass 0 for false and nonzero for true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void JoinAllToConference([global::System.Runtime.InteropServices.In] int bCreateConference);

        /// <summary>
        /// The running state comes back as an int, so test it for nonzero.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ConferenceRunning([global::System.Runtime.InteropServices.Out] out int pbConferenceRunning);

        /// <summary>
        /// The line interface and its number come from the same call. piLineNumber has the same int
        /// type that JoinLineToConference takes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetConferenceLine([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IClientLine2 ppIClientLine, [global::System.Runtime.InteropServices.Out] out int piLineNumber);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void JoinLineToConference([global::System.Runtime.InteropServices.In] int iLine);
    }
}
