/*
 * Declares the managed side of a COM telephony line library: two IUnknown-only line interfaces,
 * six dual collection interfaces, two creatable collection classes, and the sequential structs
 * that carry line, call, chat and notification data. Calls on these interfaces go through COM, and
 * each BSTR, VARIANT or IDispatch argument is converted on the way in or out. The collections
 * expose IEnumVARIANT as IEnumerator, so C# can iterate them with foreach, and they expose indexed
 * access through Item. The structs are laid out field by field to match native memory, for example
 * when PubGetDetailsEx2 fills a PubCLMgrLineDetailsEx2 the caller passes in.
 */
namespace CLMGRLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-only interface, so it has no late binding and the runtime calls each method by
    /// vtable slot in declaration order after the three IUnknown slots. Inserting or reordering a
    /// member makes every later call land on the wrong native method. The methods do not set
    /// PreserveSig, so a failing HRESULT is thrown as an exception rather than returned.
    /// </summary>
    [ComImport]
    [Guid("F8E55421-4C00-11D3-80BC-00105A653379")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLinePub3
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubRequestCallbackAuto();

        /// <summary>
        /// The [In, Out] ref struct is copied to native memory before the call and copied back
        /// afterwards, so the caller's variable holds whatever the COM object wrote. BSTR fields
        /// are converted in both directions, while m_CallHistoryItems comes back only as a raw
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubGetDetailsEx2([In, Out, ComAliasName("CLMGRLib.PubCLMgrLineDetailsEx2")] ref PubCLMgrLineDetailsEx2 pDetails);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubStartRecording();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubStopRecording();
    }

    /// <summary>
    /// This has its own IID. Casting an object obtained as IClientLinePub3 to this interface
    /// performs QueryInterface, which throws InvalidCastException if the object does not implement
    /// it.
    /// </summary>
    [ComImport]
    [Guid("F8E55551-4C00-11D3-80BC-00105A653379")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLinePub4
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubSetMediastreamingLink([In, MarshalAs(UnmanagedType.BStr)] string MsLinkId);

        /// <summary>
        /// SuppressRedialListEntry is a plain 32-bit int, not a bool, so the value is passed
        /// unchanged. Both strings become BSTRs for the call, and a null string is sent as a null
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubHookOffEx([In, MarshalAs(UnmanagedType.BStr)] string CallerId, [In] int SuppressRedialListEntry, [In, MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);

        /// <summary>
        /// bPlayLoop and iLoopInterval are passed as raw 32-bit ints. No conversion or range check
        /// happens on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubPlaySoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubStopPlaySoundFile();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubRecordSoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bAppend);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PubStopRecordSoundFile();
    }

    /// <summary>
    /// Dual interface: the same members can be reached through the vtable or through IDispatch by
    /// DispId. DefaultMember("Item") makes Item the default for late-bound callers, but C# still
    /// has to call Item(index) explicitly because it is a method, not an indexer.
    /// </summary>
    [ComImport]
    [Guid("F8E554D0-4C00-11D3-80BC-00105A653379")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [DefaultMember("Item")]
    public interface IClientNumberCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, and each element arrives as an object converted from a VARIANT. The new
        /// modifier hides IEnumerable.GetEnumerator, so foreach over this interface type uses the
        /// COM member. FRestricted hides it from type browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 is DISPID_VALUE. The index is converted to a VARIANT by its runtime type; for
        /// example, a boxed int 2 travels as VT_I4 and a string as VT_BSTR. The returned VARIANT
        /// becomes an object, and an interface pointer in it arrives as a runtime callable wrapper.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// Same enumeration and Item pattern as IClientNumberCollection under its own IID. Method order
    /// must stay as declared for vtable calls.
    /// </summary>
    [ComImport]
    [Guid("F8E55531-4C00-11D3-80BC-00105A653379")]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IFileEntryCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// Besides enumeration and Item, this collection accepts new entries through AddItem.
    /// NameNumberSearchResultCollectionClass implements it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("F8E55543-4C00-11D3-80BC-00105A653379")]
    [DefaultMember("Item")]
    public interface INameNumberSearchResultCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// The argument is marshaled as IDispatch, so the object must support IDispatch. A managed
        /// object passed here is exposed to COM through a COM-callable wrapper.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddItem([In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
    }

    /// <summary>
    /// Unlike the other collections, this type library entry carries FNonExtensible, meaning its
    /// IDispatch member set is fixed at the declared members.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("F8E554EE-4C00-11D3-80BC-00105A653379")]
    public interface IRedialCollection : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// SIP account collection with add, update and delete alongside read access. Accounts are
    /// identified by the SIPUserID and SIPRealm pair in UpdateAccount and DeleteAccount.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("F8E554DA-4C00-11D3-80BC-00105A653379")]
    public interface ISIPAccountCollection : IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// The new account object is passed as IDispatch, the same way as
        /// NameNumberSearchResultCollection.AddItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void AddAccount([In, MarshalAs(UnmanagedType.IDispatch)] object pVal);

        /// <summary>
        /// The first two strings select the existing account by user ID and realm. The IDispatch
        /// argument carries the replacement data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void UpdateAccount([In, MarshalAs(UnmanagedType.BStr)] string SIPUserID, [In, MarshalAs(UnmanagedType.BStr)] string SIPRealm, [In, MarshalAs(UnmanagedType.IDispatch)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void DeleteAccount([In, MarshalAs(UnmanagedType.BStr)] string SIPUserID, [In, MarshalAs(UnmanagedType.BStr)] string SIPRealm);
    }

    /// <summary>
    /// Read-only collection: enumeration and Item only, with no add, update or delete members.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("F8E554D6-4C00-11D3-80BC-00105A653379")]
    [DefaultMember("Item")]
    public interface ISIPProviderCollection : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }

    /// <summary>
    /// Creatable coclass: new NameNumberSearchResultCollectionClass() activates the COM class
    /// identified by its Guid. ClassInterface None means the object is reached only through the
    /// interfaces it lists.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    [Guid("F8E55545-4C00-11D3-80BC-00105A653379")]
    public class NameNumberSearchResultCollectionClass : INameNumberSearchResultCollection, NameNumberSearchResultCollection, IEnumerable
    {
        /// <summary>
        /// Extern virtual members have no managed body. The runtime forwards each call to the COM
        /// object through the matching interface slot.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object index);

        /// <summary>
        /// Forwards to INameNumberSearchResultCollection.AddItem with the same IDispatch
        /// marshaling.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddItem([In, MarshalAs(UnmanagedType.IDispatch)] object pVal);
    }

    /// <summary>
    /// Structure for general information about the last completed call
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrCallDetails
    {
        /// <summary>
        /// Sequential with Pack=4: fields lie in declared order and none is aligned beyond 4 bytes.
        /// Reordering fields or changing a field's type shifts every later offset. Each BSTR field
        /// is pointer-sized in native memory.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallLcrPrefix;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallOriginatingExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallChargingDetails;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallPeersPbxUserName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallPeersNumber;
        /// <summary>
        /// Embedded by value, not through a pointer, so its whole size sits inline before
        /// m_LastCallFinishedTime.
        /// </summary>
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_LastCallStartTime;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_LastCallFinishedTime;
        /// <summary>
        /// These three ints are 32 bits each, keeping the native layout fixed regardless of how
        /// callers read them.
        /// </summary>
        public int m_LastCallIsOutgoing;
        public int m_LastCallWasConnected;
        public int m_LastCallDiscReason;
    }

    /// <summary>
    /// Structure for general information about the last completed call and additional call details
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss]
    public struct PubCLMgrCallDetailsEx
    {
        /// <summary>
        /// Starts with every field of PubCLMgrCallDetails in the same order and types, then appends
        /// more. That leading part therefore has an identical layout.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallLcrPrefix;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallOriginatingExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallChargingDetails;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallPeersPbxUserName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sLastCallPeersNumber;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_LastCallStartTime;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_LastCallFinishedTime;
        public int m_LastCallIsOutgoing;
        public int m_LastCallWasConnected;
        public int m_LastCallDiscReason;
        /// <summary>
        /// Fields appended after the PubCLMgrCallDetails part. Changing them does not move the
        /// earlier offsets.
        /// </summary>
        public uint m_LastCallId;
        public int m_LastCallHistoryItemsArraySize;
        public int m_LastCallNumHistoryItems;
        public int m_LastCallNumHistoryItemsAvailable;
        /// <summary>
        /// The marshaler copies only the address, as ComConversionLoss signals. Reading the memory
        /// behind it takes explicit Marshal calls. The count fields travel beside it, but nothing
        /// here ties them to that memory.
        /// </summary>
        [ComConversionLoss]
        public IntPtr m_LastCallCallHistoryItems;
    }

    /// <summary>
    /// Two BSTRs, each pointer-sized.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrCallbackOnBusyNotifyDetails
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
    }

    /// <summary>
    /// Structure containing chat message details.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrChatMsg
    {
        /// <summary>
        /// Worked layout with Pack=4 on 64-bit: m_ulMessageId at 0, m_sMessageText at 4 rather than
        /// 8, m_sPeerName at 12, m_dwPeerIpAddress at 20, for 24 bytes total. On 32-bit the offsets
        /// are 0, 4, 8 and 12, for 16 bytes.
        /// </summary>
        public uint m_ulMessageId;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sMessageText;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        /// <summary>
        /// A 32-bit unsigned value, copied as is. No conversion to an address type happens here.
        /// </summary>
        public uint m_dwPeerIpAddress;
    }

    /// <summary>
    /// The details returned for a message acknowledgement.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrChatMsgAck
    {
        /// <summary>
        /// Shares m_ulMessageId, m_sPeerName and m_dwPeerIpAddress with PubCLMgrChatMsg but has no
        /// message text. The two layouts therefore differ and cannot be read as each other.
        /// </summary>
        public uint m_ulMessageId;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        public uint m_dwPeerIpAddress;
    }

    /// <summary>
    /// Field order must match native memory, with the int m_bCallWasRedirected sitting between the
    /// BSTR pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrGroupNotificationDetails
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledName;
        /// <summary>
        /// A 32-bit int, so with Pack=4 the following BSTR starts right after it with no padding.
        /// </summary>
        public int m_bCallWasRedirected;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromName;
    }

    /// <summary>
    /// Mixes pointer-sized BSTRs with 4-byte ints. For example, on 64-bit m_dwPeerIpAddress falls
    /// at 24, after three BSTRs, and m_sCalledExtension at 28.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PubCLMgrLineDetails
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sAcknowledgedDialstring;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        public uint m_dwPeerIpAddress;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledName;
        /// <summary>
        /// These six flags are consecutive 32-bit ints, occupying 24 bytes together.
        /// </summary>
        public int m_bIsDirectCall;
        public int m_bCallWasRedirected;
        public int m_bIsGroupCall;
        public int m_bIsRecording;
        public int m_bIsOutgoing;
        public int m_bIsInternalCall;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromName;
        public int m_bIsBlindCallTransferDestination;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sChargingDetails;
        public int m_iNuberOfConferenceParticipants;
        public int m_DiscReason;
        /// <summary>
        /// Both time fields are embedded by value, so their size counts toward the struct's total.
        /// </summary>
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionStartTime;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionFinishedTime;
    }

    /// <summary>
    /// Begins with all fields of PubCLMgrLineDetails in the same order, then appends call ID and
    /// history fields. The shared part keeps identical offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss]
    public struct PubCLMgrLineDetailsEx
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sAcknowledgedDialstring;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        public uint m_dwPeerIpAddress;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledName;
        public int m_bIsDirectCall;
        public int m_bCallWasRedirected;
        public int m_bIsGroupCall;
        public int m_bIsRecording;
        public int m_bIsOutgoing;
        public int m_bIsInternalCall;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromName;
        public int m_bIsBlindCallTransferDestination;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sChargingDetails;
        public int m_iNuberOfConferenceParticipants;
        public int m_DiscReason;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionStartTime;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionFinishedTime;
        /// <summary>
        /// Fields appended after the PubCLMgrLineDetails part.
        /// </summary>
        public uint m_CallId;
        public int m_HistoryItemsArraySize;
        public int m_NumHistoryItems;
        public int m_NumHistoryItemsAvailable;
        /// <summary>
        /// Raw address only. The marshaler does not follow it or copy the items behind it.
        /// </summary>
        [ComConversionLoss]
        public IntPtr m_CallHistoryItems;
    }

    /// <summary>
    /// The type PubGetDetailsEx2 fills. m_sReceivedDtmfDigits is inserted as the second field, so
    /// every later field sits one pointer further along than in PubCLMgrLineDetailsEx; on 64-bit,
    /// m_sPeerNumber moves from 8 to 16. Ex2 is therefore not a prefix extension of Ex.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss]
    public struct PubCLMgrLineDetailsEx2
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sAcknowledgedDialstring;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sReceivedDtmfDigits;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sPeerName;
        public uint m_dwPeerIpAddress;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledExtension;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sCalledName;
        public int m_bIsDirectCall;
        public int m_bCallWasRedirected;
        public int m_bIsGroupCall;
        public int m_bIsRecording;
        public int m_bIsOutgoing;
        public int m_bIsInternalCall;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sRedirectedFromName;
        public int m_bIsBlindCallTransferDestination;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sBlindCallTransferSourceName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_sChargingDetails;
        public int m_iNuberOfConferenceParticipants;
        public int m_DiscReason;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionStartTime;
        public __MIDL___MIDL_itf_CLMgr_0000_0000_0003 m_ConnectionFinishedTime;
        public uint m_CallId;
        /// <summary>
        /// Same appended call ID, count and pointer fields as PubCLMgrLineDetailsEx, at shifted
        /// offsets.
        /// </summary>
        public int m_HistoryItemsArraySize;
        public int m_NumHistoryItems;
        public int m_NumHistoryItemsAvailable;
        /// <summary>
        /// Like m_CallHistoryItems in PubCLMgrLineDetailsEx, this returns only an address and needs
        /// manual reading.
        /// </summary>
        [ComConversionLoss]
        public IntPtr m_CallHistoryItems;
    }

    /// <summary>
    /// Creatable coclass for IRedialCollection: new activates the COM class by its Guid, and
    /// members are reached through the listed interfaces.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    [Guid("F8E554EF-4C00-11D3-80BC-00105A653379")]
    public class RedialCollectionClass : IRedialCollection, RedialCollection, IEnumerable
    {
        /// <summary>
        /// Enumerates through the DISPID_NEWENUM member, with IEnumVARIANT wrapped as IEnumerator,
        /// the same as IRedialCollection.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The index and result pass as VARIANTs, the same as IRedialCollection.Item.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
