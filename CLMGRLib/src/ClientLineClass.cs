namespace CLMGRLib
{

    /// <summary>
    /// The GUID is the class identifier that `new ClientLineClass()` asks COM to create, so it must
    /// match the identifier registered for the telephony client's line class. Changing it makes
    /// creation fail at run time, not at compile time.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("F8E552F9-4C00-11D3-80BC-00105A653379")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ClientLineClass : IClientLineDisp, ClientLine, IClientLine2, IClientLineEx, IClientLineEx2, IClientLineEx3, IClientLineEx4, IClientLinePub, IClientLinePub2, IClientLinePub3, IClientLinePub4
    {
        /// <summary>
        /// Each Disp member carries a fixed DispId, and late-bound callers reach the member by that
        /// number rather than by its name. Renumbering or reusing an id sends their calls to a
        /// different operation. The ids here are not contiguous (1 to 10, then 42 and 46 to 54), so
        /// a new member cannot simply take the next free number without checking the interfaces.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void DispHookOff();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void DispHookOn();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void DispPressHook();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void DispDial([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void DispHold();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void DispActivate();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void DispDirectCall();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void DispJoinConference([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIConferenceLine);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void DispTransferCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pITargetLine);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void DispForwardCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern void DispEnable([global::System.Runtime.InteropServices.InAttribute()] int bEnable);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern void DispRequestCallbackAuto();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern void DispStartRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(48)]
        public virtual extern void DispStopRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern void DispSetMediastreamingLink([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MsLinkId);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual extern void DispHookOffEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallerId, [global::System.Runtime.InteropServices.InAttribute()] int SuppressRedialListEntry, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallerIdOverride);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern void DispPlaySoundFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [global::System.Runtime.InteropServices.InAttribute()] int bPlayLoop, [global::System.Runtime.InteropServices.InAttribute()] int iLoopInterval);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern void DispStopPlaySoundFile();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern void DispRecordSoundFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [global::System.Runtime.InteropServices.InAttribute()] int bAppend);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern void DispStopRecordSoundFile();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HookOff();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HookOn();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PressHook();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Dial([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        /// <summary>
        /// Hold takes a hold-music flag as an int, whereas DispHold and PubHold take no argument.
        /// The three are distinct COM methods, so a call cannot be switched between them without
        /// changing the arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Hold([global::System.Runtime.InteropServices.InAttribute()] int HoldMusic);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DirectCall();
        /// <summary>
        /// This overload takes the conference line as an IClientLine2 interface pointer.
        /// DispJoinConference takes any IDispatch object instead. Passing an object that does not
        /// implement IClientLine2 fails when the runtime casts it for marshalling, before the COM
        /// method is reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void JoinConference([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::CLMGRLib.IClientLine2 pIConferenceLine);
        /// <summary>
        /// The target line is marshalled as an IClientLine2 interface pointer, so it must be a line
        /// object that exposes that interface. The Pub variant instead requires an IClientLinePub
        /// pointer, and the two are not interchangeable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void TransferCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::CLMGRLib.IClientLine2 pITargetLine);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ForwardCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        /// <summary>
        /// The state is written only through the out parameter. The method itself returns nothing,
        /// so a failing COM result surfaces as an exception thrown by the interop layer, not as a
        /// return value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetState([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineStates")] out global::CLMGRLib.CLMgrLineStates piState);
        /// <summary>
        /// The out structure is filled entirely by the COM side. Its fields keep no earlier
        /// contents from the caller's variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDetails([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineDetails")] out global::CLMGRLib.CLMgrLineDetails pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetLastCallDetails([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrCallDetails")] out global::CLMGRLib.CLMgrCallDetails pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void HookOffSilent();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestCallback();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestCallbackOnBusy();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDetailsEx([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineDetailsEx")] out global::CLMGRLib.CLMgrLineDetailsEx pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDetailsEx2([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineDetailsEx2")] out global::CLMGRLib.CLMgrLineDetailsEx2 pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetLastCallDetailsEx([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrCallDetailsEx")] out global::CLMGRLib.CLMgrCallDetailsEx pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Enable([global::System.Runtime.InteropServices.InAttribute()] int bEnable);
        /// <summary>
        /// The structure is passed by ref with In and Out. The caller's current contents are
        /// therefore marshalled to the COM side before the call and copied back afterwards. The
        /// variable must be definitely assigned before the call, unlike the out-based GetDetails
        /// and GetDetailsEx2 overloads, where nothing is sent in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDetailsEx3([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineDetailsEx3")] ref global::CLMGRLib.CLMgrLineDetailsEx3 pDetails);
        /// <summary>
        /// Like GetDetailsEx3, this is an In/Out ref. The caller's structure is sent in and
        /// overwritten on return, so it must be initialised first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetLastCallDetailsEx3([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrCallDetailsEx3")] ref global::CLMGRLib.CLMgrCallDetailsEx3 pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestCallbackAuto();
        /// <summary>
        /// This is an In/Out ref structure; the same initialisation rule applies as for
        /// GetDetailsEx3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDetailsEx4([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.CLMgrLineDetailsEx4")] ref global::CLMGRLib.CLMgrLineDetailsEx4 pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubHookOff();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubHookOn();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubPressHook();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubDial([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubHold();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubActivate();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubDirectCall();
        /// <summary>
        /// The argument must expose IClientLinePub, since it is marshalled as that interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubJoinConference([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::CLMGRLib.IClientLinePub pIConferenceLine);
        /// <summary>
        /// The argument must expose IClientLinePub for marshalling to succeed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubTransferCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::CLMGRLib.IClientLinePub pITargetLine);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubForwardCall([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        /// <summary>
        /// The state comes back as a plain int here, while GetState returns the CLMgrLineStates
        /// enumeration. Any value the COM side returns is accepted, including one with no named
        /// member, so a switch on the result needs a default case.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetState(out int piState);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetDetails([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrLineDetails")] out global::CLMGRLib.PubCLMgrLineDetails pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetLastCallDetails([global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrCallDetails")] out global::CLMGRLib.PubCLMgrCallDetails pDetails);
        /// <summary>
        /// The extension comes back as a BSTR and is converted to a managed string. The caller
        /// receives a new string, with no buffer to size or free.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetIncomingExtension([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pExtension);
        /// <summary>
        /// This is marshalled the same way as PubGetIncomingExtension; the out string is produced
        /// by the COM side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetOutgoingExtension([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pExtension);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubEnable([global::System.Runtime.InteropServices.InAttribute()] int bEnable);
        /// <summary>
        /// This is an In/Out ref structure of the Pub type, marshalled in both directions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetDetailsEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrLineDetailsEx")] ref global::CLMGRLib.PubCLMgrLineDetailsEx pDetails);
        /// <summary>
        /// This is an In/Out ref structure; initialise it before calling.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetLastCallDetailsEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrCallDetailsEx")] ref global::CLMGRLib.PubCLMgrCallDetailsEx pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubRequestCallbackAuto();
        /// <summary>
        /// This is an In/Out ref structure; its contents are sent to the COM side before it is
        /// filled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubGetDetailsEx2([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrLineDetailsEx2")] ref global::CLMGRLib.PubCLMgrLineDetailsEx2 pDetails);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubStartRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubStopRecording();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubSetMediastreamingLink([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MsLinkId);
        /// <summary>
        /// This has the same argument layout as DispHookOffEx: two BSTRs around an int flag. The
        /// order must stay as declared, because arguments are matched by position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubHookOffEx([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallerId, [global::System.Runtime.InteropServices.InAttribute()] int SuppressRedialListEntry, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CallerIdOverride);
        /// <summary>
        /// The argument order is file name, loop flag, then interval, with both numbers as 32-bit
        /// ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubPlaySoundFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [global::System.Runtime.InteropServices.InAttribute()] int bPlayLoop, [global::System.Runtime.InteropServices.InAttribute()] int iLoopInterval);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubStopPlaySoundFile();
        /// <summary>
        /// The append flag is an int, as in DispRecordSoundFile.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubRecordSoundFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [global::System.Runtime.InteropServices.InAttribute()] int bAppend);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PubStopRecordSoundFile();
        public virtual extern int DispState
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
