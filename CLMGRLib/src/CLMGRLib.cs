/*
 * Declares managed views of COM interfaces for controlling lines (hooking, dialing, holding,
 * conferencing, transferring, recording, sound playback) and for a line manager. The runtime
 * supplies every method body and forwards each call to the COM object, so these interfaces hold no
 * state or logic of their own. The manager's Init and RegisterUser return the PBX and user
 * objects, and GetLine and GetSelectedLine return line objects. A line's further operations are
 * reached by casting it to the numbered extension interfaces, each a separate COM interface with
 * its own GUID. One dual interface repeats line operations with dispatch identifiers for
 * late-bound callers; the others are vtable-only.
 */
namespace CLMGRLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface identifier passed to QueryInterface, so it must match the COM
    /// interface exactly. With no InterfaceType attribute the import defaults to dual: early-bound
    /// calls go through vtable slots in declaration order, and late-bound callers use the DispId
    /// values.
    /// </summary>
    [Guid("F8E5536C-4C00-11D3-80BC-00105A653379")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IClientLineDisp
    {
        /// <summary>
        /// Each method returns void, so a failing HRESULT surfaces as a managed exception rather
        /// than a return code. None of the methods in these interfaces sets PreserveSig, so this
        /// holds for all of them.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispHookOff();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void DispHookOn();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void DispPressHook();
        /// <summary>
        /// The dial string is marshalled as a BSTR that the marshaller allocates for the call and
        /// frees afterwards; a null string arrives as a null BSTR.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispDial([In, MarshalAs(UnmanagedType.BStr)] string dialstring);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispHold();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispActivate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void DispDirectCall();
        /// <summary>
        /// The line argument is marshalled as an IDispatch pointer, so the object passed must be
        /// able to supply one; the same holds for the target line in DispTransferCall.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void DispJoinConference([In, MarshalAs(UnmanagedType.IDispatch)] object pIConferenceLine);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispTransferCall([In, MarshalAs(UnmanagedType.IDispatch)] object pITargetLine);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void DispForwardCall([In, MarshalAs(UnmanagedType.BStr)] string dialstring);
        /// <summary>
        /// DispIds jump from 10 to 0x2a (42), then run from 0x2e to 0x36. DispId 50 below is
        /// written in decimal but equals 0x32, so that run has no gap. Late-bound callers address
        /// methods by these exact numbers, so renumbering breaks them. bEnable is a plain 32-bit
        /// int, and its value reaches the COM side unconverted.
        /// </summary>
        [DispId(0x2a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispEnable([In] int bEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2e)]
        void DispRequestCallbackAuto();
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispStartRecording();
        [DispId(0x30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispStopRecording();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x31)]
        void DispSetMediastreamingLink([In, MarshalAs(UnmanagedType.BStr)] string MsLinkId);
        /// <summary>
        /// SuppressRedialListEntry is an int rather than a bool, so no boolean marshalling takes
        /// place and the numeric value is passed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        void DispHookOffEx([In, MarshalAs(UnmanagedType.BStr)] string CallerId, [In] int SuppressRedialListEntry, [In, MarshalAs(UnmanagedType.BStr)] string CallerIdOverride);
        /// <summary>
        /// This dispatch variant takes no location or volume, unlike the manager's PlaySoundFile;
        /// bPlayLoop and iLoopInterval are passed as raw ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x33)]
        void DispPlaySoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval);
        [DispId(0x34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispStopPlaySoundFile();
        [DispId(0x35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispRecordSoundFile([In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bAppend);
        [DispId(0x36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispStopRecordSoundFile();
    }

    /// <summary>
    /// InterfaceIsIUnknown gives this interface no IDispatch entry points, so only early-bound
    /// callers reach it. Calls resolve purely by vtable slot, counted after the three IUnknown
    /// methods in declaration order. Reordering or inserting a member shifts every later slot and
    /// sends calls to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("F8E55342-4C00-11D3-80BC-00105A653379")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineEx
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HookOffSilent();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestCallback();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestCallbackOnBusy();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartRecording();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopRecording();
        /// <summary>
        /// Because the parameter is out, nothing from the caller's struct is sent in; the callee
        /// fills the struct and the result is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDetailsEx([Out, ComAliasName("CLMGRLib.CLMgrLineDetailsEx")] out CLMgrLineDetailsEx pDetails);
    }

    /// <summary>
    /// A line object reaches this interface through a cast, which performs QueryInterface with this
    /// GUID. If the object lacks the interface, the cast throws InvalidCastException, so each
    /// numbered extension needs its own check.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [Guid("F8E55369-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDetailsEx2([Out, ComAliasName("CLMGRLib.CLMgrLineDetailsEx2")] out CLMgrLineDetailsEx2 pDetails);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLastCallDetailsEx([Out, ComAliasName("CLMGRLib.CLMgrCallDetailsEx")] out CLMgrCallDetailsEx pDetails);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E553E0-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineEx3
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Enable([In] int bEnable);
        /// <summary>
        /// Unlike the out getters in the earlier extensions, this parameter is ref with In and Out.
        /// The caller's struct is marshalled to the callee on entry and copied back on return, so
        /// whatever it holds before the call is visible to the COM side and should be set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDetailsEx3([In, Out, ComAliasName("CLMGRLib.CLMgrLineDetailsEx3")] ref CLMgrLineDetailsEx3 pDetails);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLastCallDetailsEx3([In, Out, ComAliasName("CLMGRLib.CLMgrCallDetailsEx3")] ref CLMgrCallDetailsEx3 pDetails);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F8E55408-4C00-11D3-80BC-00105A653379")]
    [ComImport]
    public interface IClientLineEx4
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestCallbackAuto();
        /// <summary>
        /// Follows the same in-and-out pattern as GetDetailsEx3, so the caller's struct contents
        /// are sent in before being overwritten on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDetailsEx4([In, Out, ComAliasName("CLMGRLib.CLMgrLineDetailsEx4")] ref CLMgrLineDetailsEx4 pDetails);
    }

    /// <summary>
    /// The manager interface is vtable-only like the line extensions, so the slot order of its many
    /// members must stay exactly as declared.
    /// </summary>
    [Guid("F8E552F6-4C00-11D3-80BC-00105A653379")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientLineMgr2
    {
        /// <summary>
        /// The server name goes in as a BSTR, and the PBX object comes back through an out
        /// interface pointer. The runtime wraps that pointer in a runtime callable wrapper, which
        /// keeps a COM reference until it is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [MarshalAs(UnmanagedType.Interface)] out IClPBX ppIClPbx);
        /// <summary>
        /// Returns fresh PBX and user objects together, so any wrappers the caller kept from Init
        /// or RegisterUser are separate references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReInit([MarshalAs(UnmanagedType.Interface)] out IClPBX ppIClPbx, [MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLineManagerType([Out, ComAliasName("CLMGRLib.SClLineManagerType")] out SClLineManagerType pLineManagerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTapiLineCount(out int piTapiLineCount);
        /// <summary>
        /// Reads one TAPI line's name and numeric id by index. SelectTapiLine takes the id, not the
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTapiLineInfo([In] int iTapiLine, [Out, MarshalAs(UnmanagedType.BStr)] out string psTapiLineName, out uint pTapiLineId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectTapiLine([In] uint TapiLineId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTapiMSNCount(out int piTapiMsnCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetTapiMSN([In] int iMsnNo, [Out, MarshalAs(UnmanagedType.BStr)] out string psTapiMsn);
        /// <summary>
        /// Returns the user object and a numeric id, and ReleaseUser takes that same id. pMaxUsers
        /// is ref, so its value is sent in and may come back changed; pNumReturned is reported
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterUser([In, MarshalAs(UnmanagedType.BStr)] string PbxUserName, [MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser, out uint pulUserId, [In, Out] ref uint pMaxUsers, [Out, MarshalAs(UnmanagedType.BStr)] out string pszPBXUser, out uint pNumReturned);
        /// <summary>
        /// The secondary registration also returns an id of the same uint kind that ReleaseUser
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterSecondaryUser([In, MarshalAs(UnmanagedType.BStr)] string PbxUserName, [In, MarshalAs(UnmanagedType.BStr)] string NtUserName, [In, MarshalAs(UnmanagedType.BStr)] string NtPassword, [MarshalAs(UnmanagedType.Interface)] out IClUser ppIClUser, out uint pulUserId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReleaseUser([In] uint ulUserId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLineCount(out int piLineCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLine([In] int iLineNumber, [MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLine);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetAllLines([In] int iSizeOfArray, [MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLines);
        /// <summary>
        /// bAutoHookOff is an int flag passed unchanged. SelectLine takes a line object,
        /// SelectLineByNumber takes a number, and GetSelectedLine reports both forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectLine([In, MarshalAs(UnmanagedType.Interface)] IClientLine2 pIClientLine, int bAutoHookOff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SelectLineByNumber([In] int LineNumber, int bAutoHookOff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSelectedLine([MarshalAs(UnmanagedType.Interface)] out IClientLine2 ppIClientLine, out int piLineNumber);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetStates([In] int iSizeOfArray, [Out, ComAliasName("CLMGRLib.CLMgrLineStates")] out CLMgrLineStates piStates);
        /// <summary>
        /// A window handle and thread id are passed as two uints, and UnRegisterMessageTarget takes
        /// the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterMessageTarget([In] uint hWnd, [In] uint dwThreadId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnRegisterMessageTarget([In] uint hWnd, [In] uint dwThreadId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCapabilites([Out, ComAliasName("CLMGRLib.CLMgrCapabilities")] out CLMgrCapabilities pCapabilities);
        /// <summary>
        /// Location is an enum marshalled as its underlying integer, and dwVolume is passed as an
        /// unsigned value unchanged. StopPlaySoundFile is the matching stop call, as
        /// StopRecordSoundFile is for RecordSoundFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PlaySoundFile([In, ComAliasName("CLMGRLib.SClDataLocations")] SClDataLocations Location, [In, MarshalAs(UnmanagedType.BStr)] string sFileName, [In] int bPlayLoop, [In] int iLoopInterval, [In] uint dwVolume);
        /// <summary>
        /// bSaveToConfiguration is an int flag; the ringing-level setter below takes the same
        /// volume-and-flag pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWaveEndpointLevel([In] uint dwVolume, [In] int bSaveToConfiguration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWaveEndpointRingingLevel([In] uint dwVolume, [In] int bSaveToConfiguration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopPlaySoundFile();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RecordSoundFile([In, ComAliasName("CLMGRLib.SClDataLocations")] SClDataLocations Location, [In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopRecordSoundFile();
        /// <summary>
        /// The version structure is filled through an out parameter and copied back, so its managed
        /// layout must match the native one for the fields to come out right.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetVersion([Out, ComAliasName("CLMGRLib.CLMGRVERSIONINFO")] out CLMGRVERSIONINFO pdvi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReloadLocalSettings();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SwitchWaveDevices([In] int EnableMicro, [In] int EnableSpeaker);
        /// <summary>
        /// The two states come back as separate ints in the same microphone-then-speaker order that
        /// SwitchWaveDevices takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetWaveDevicesStates(out int MicroEnabled, out int SpeakerEnabled);
        /// <summary>
        /// Nothing is returned, so a caller sees only success or an exception raised from a failing
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsServerUp();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableNotificationSounds([In] int bEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSoundWizardCompatibilityMode([In] int bEnable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetGroupNotificationDetails([Out, ComAliasName("CLMGRLib.CLMgrGroupNotificationDetails")] out CLMgrGroupNotificationDetails pDetails);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PickupGroupNotificationCall([In] int LineNumber);
        /// <summary>
        /// GetNamekeyState reads a single name key by its int index and uses the same state type as
        /// this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNamekeyStates([In] int iSizeOfArray, [Out, ComAliasName("CLMGRLib.CLMgrNameKeyStates")] out CLMgrNameKeyStates piStates);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNamekeyState([In] int iNameKey, [Out, ComAliasName("CLMGRLib.CLMgrNameKeyStates")] out CLMgrNameKeyStates piState);
        /// <summary>
        /// As the last declared member, this method occupies the final vtable slot; any new member
        /// has to go after it so that earlier slots keep their positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SendClientShutDownRequest();
    }
}
