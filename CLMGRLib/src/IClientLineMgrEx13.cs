namespace CLMGRLib
{
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E5554F-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx13
    {
        /// <summary>
        /// The answer comes back as an int, not a bool, so test it against zero rather than
        /// comparing it with 1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void NeedsCoreAudioApiConfig([global::System.Runtime.InteropServices.Out] out int bNeedsConfig);
    }
}
