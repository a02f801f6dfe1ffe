namespace CLMGRLib
{
    /// <summary>
    /// This interface has the most slots. Adding, removing or reordering any declaration moves
    /// every later call onto the wrong native method. A failing HRESULT is thrown as an exception.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport, global::System.Runtime.InteropServices.Guid("F8E55407-4C00-11D3-80BC-00105A653379"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgrEx6
    {
        /// <summary>
        /// pMaxCallbackListItems is both read and written, so set it before the call. Read
        /// pNumReturned for the count that was actually filled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetCallbackList([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref uint pMaxCallbackListItems, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrCallbackListItem")] out CLMgrCallbackListItem pCallbackList, [global::System.Runtime.InteropServices.Out] out uint pNumReturned);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DeleteCallbackListItem([global::System.Runtime.InteropServices.In] uint CallbackRequestId, [global::System.Runtime.InteropServices.In] uint CallbackOnBusyId);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DeleteCallbackList();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetCallbackOnBusyNotifyDetails([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrCallbackOnBusyNotifyDetails")] out CLMgrCallbackOnBusyNotifyDetails pDetails);

        /// <summary>
        /// LineNumber is a signed int here, unlike the unsigned ids used by the callback list
        /// methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void PickupCallbackOnBusyNotification([global::System.Runtime.InteropServices.In] int LineNumber);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectCallbackOnBusyNotification();

        /// <summary>
        /// A null dialstring is sent as a null BSTR. LineNumber is signed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SimpleDial([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring, [global::System.Runtime.InteropServices.In] int LineNumber);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RequestCallbackOnBusy([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PeerNumber, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PeerName);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void VoicemailRemoteInquiry();

        /// <summary>
        /// The peer address is packed into one 32-bit unsigned value, so only a four-byte address
        /// fits.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void StartCtiPairing([global::System.Runtime.InteropServices.In] uint dwPeerIP);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void CancelCtiPairing();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AcceptCtiPairing();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectCtiPairing();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ReleaseCtiPairing();

        /// <summary>
        /// The state comes back as a raw unsigned value with no managed enum attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetCtiPairingState([global::System.Runtime.InteropServices.Out] out uint pulState);

        /// <summary>
        /// Both addresses are also packed into 32-bit unsigned values. pPeerName is copied from a
        /// BSTR that the marshaller frees.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void GetCtiPairing([global::System.Runtime.InteropServices.Out] out uint pdwOwnIP, [global::System.Runtime.InteropServices.Out] out uint pdwPeerIP, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pPeerName);

        /// <summary>
        /// pMaxUsers is in/out like pMaxCallbackListItems, so set it before the call and read
        /// pNumReturned for the count returned. bCtiMaster is a 32-bit flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RegisterUserEx([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PbxUserName, [global::System.Runtime.InteropServices.In] int bCtiMaster, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IClUser ppIClUser, [global::System.Runtime.InteropServices.Out] out uint pulUserId, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref uint pMaxUsers, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pszPBXUser, [global::System.Runtime.InteropServices.Out] out uint pNumReturned);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void UnInit();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WantSkinActionAreaStates([global::System.Runtime.InteropServices.Out] out int pbWantsActionAreaStates);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void WantSkinInfoDetails([global::System.Runtime.InteropServices.Out] out int pbWantsInfoDetails);

        /// <summary>
        /// The id returned here is the handle that ReadChatMessage and UnRegisterChatMessageReader
        /// take. Keep it for as long as the reader is in use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RegisterChatMessageReader([global::System.Runtime.InteropServices.Out] out uint dwReaderID);

        /// <summary>
        /// The message struct is passed by value. Changes the native side makes to it are not seen
        /// by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SendChatMessage([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrChatMsg")] CLMgrChatMsg ChatMessage);

        /// <summary>
        /// dwReaderID must be an id returned by RegisterChatMessageReader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ReadChatMessage([global::System.Runtime.InteropServices.In] uint dwReaderID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrChatMsg")] out CLMgrChatMsg pChatMessage);

        /// <summary>
        /// The acknowledgement struct is passed by value and in only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AcknowledgeChatMessage([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.ComAliasName("CLMGRLib.CLMgrChatMsgAck")] CLMgrChatMsgAck ChatMessageAcknowledge);

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void UnRegisterChatMessageReader([global::System.Runtime.InteropServices.In] uint dwReaderID);
    }
}
