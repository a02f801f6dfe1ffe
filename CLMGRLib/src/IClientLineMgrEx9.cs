namespace CLMGRLib
{
    /// <summary>
    /// Slot order must match the native interface. Both Supported methods report support through an
    /// int that should be tested for nonzero.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E554AC-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx9
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void JournalAddInSupported([global::System.Runtime.InteropServices.Out] out int bSupported);

        /// <summary>
        /// StartDate is marshalled as an OLE Automation DATE, so DateTime.Kind is not carried and
        /// UTC and local values arrive unmarked. lDuration is signed, and bPopUp is a 32-bit flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void CreateJournalEntry([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Subject, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Body, [global::System.Runtime.InteropServices.In] int lDuration, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sCharging, [global::System.Runtime.InteropServices.In] global::System.DateTime StartDate, [global::System.Runtime.InteropServices.In] int bPopUp);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ContactAddInSupported([global::System.Runtime.InteropServices.Out] out int bSupported);

        /// <summary>
        /// bCreateIfNotExists and bPopUp are 32-bit flags, not managed bools. A null Number or Name
        /// is sent as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ShowContact([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [global::System.Runtime.InteropServices.In] int bCreateIfNotExists, [global::System.Runtime.InteropServices.In] int bPopUp);
    }
}
