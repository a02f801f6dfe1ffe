namespace CLMGRLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM interop declaration of the line manager's base interface. It derives from IUnknown
    /// only, so calls go through the vtable in declaration order.
    /// Adding, removing or reordering members here shifts every later slot and silently calls the
    /// wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E55367-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub {
        
        /// <summary>
        /// Every member returns void, so a failing HRESULT from the native side is turned into a
        /// COMException by the runtime rather than returned. Callers must catch that exception
        /// instead of testing a result code.
        /// </summary>
        void PubInit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName);
        
        /// <summary>
        /// The id returned in pUserId is the value PubReleaseUser expects, so each successful
        /// registration should be paired with one release using the same id.
        /// </summary>
        void PubRegisterUser([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.OutAttribute()] out int pUserId);
        
        void PubReleaseUser([System.Runtime.InteropServices.InAttribute()] int userId);
        
        void PubGetNumberOfLines([System.Runtime.InteropServices.OutAttribute()] out int pNumberOfLines);
        
        void PubSetNumberOfLines([System.Runtime.InteropServices.InAttribute()] int NumberOfLines);
        
        /// <summary>
        /// The returned line is a runtime callable wrapper around a native COM object. Holding it
        /// keeps the native line referenced until the wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        void PubGetLine([System.Runtime.InteropServices.InAttribute()] int iLineNumber, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IClientLinePub ppIClientLinePub);
        
        void PubGetSelectedLineNumber([System.Runtime.InteropServices.OutAttribute()] out int piLineNumber);
        
        void PubSelectLineNumber([System.Runtime.InteropServices.InAttribute()] int iLineNumber);
        
        void PubGetSelectedLine([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IClientLinePub ppIClientLine);
        
        void PubSelectLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IClientLinePub pIClientLine);
        
        void PubSwitchToLineNumber([System.Runtime.InteropServices.InAttribute()] int iLineNumber);
        
        void PubSwitchToLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IClientLinePub pIClientLine);
        
        /// <summary>
        /// Boolean flags in these signatures are plain 32-bit ints, not bool. Zero means false and
        /// any nonzero value is read as true on the native side, so pass 1 or 0 explicitly.
        /// </summary>
        void PubGetMicroEnabled([System.Runtime.InteropServices.OutAttribute()] out int pbEnabled);
        
        void PubSetMicroEnabled([System.Runtime.InteropServices.InAttribute()] int bEnabled);
        
        void PubGetSpeakerEnabled([System.Runtime.InteropServices.OutAttribute()] out int pbEnabled);
        
        void PubSetSpeakerEnabled([System.Runtime.InteropServices.InAttribute()] int bEnabled);
        
        /// <summary>
        /// hWnd is declared as a 32-bit int, so a window handle must be narrowed from IntPtr before
        /// it is passed. On a 64-bit process a handle wider than 32 bits would not fit this
        /// signature.
        /// </summary>
        void PubRegisterMessageTarget([System.Runtime.InteropServices.InAttribute()] int hWnd, [System.Runtime.InteropServices.InAttribute()] int dwThreadId);
        
        /// <summary>
        /// Unregistering should use the same hWnd and thread id pair that was given to
        /// PubRegisterMessageTarget.
        /// </summary>
        void PubUnRegisterMessageTarget([System.Runtime.InteropServices.InAttribute()] int hWnd, [System.Runtime.InteropServices.InAttribute()] int dwThreadId);
        
        void PubPickupGroupNotificationCall([System.Runtime.InteropServices.InAttribute()] int LineNumber);
        
        /// <summary>
        /// The details structure is returned by value through the out parameter, so its layout must
        /// match the native type named in ComAliasName exactly.
        /// </summary>
        void PubGetGroupNotificationDetails([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrGroupNotificationDetails")] out PubCLMgrGroupNotificationDetails pDetails);
        
        void PubIsServerUp([System.Runtime.InteropServices.OutAttribute()] out int pIsServerUp);
        
        void PubGetNumberOfExtensions([System.Runtime.InteropServices.OutAttribute()] out int pNumberOfExtensions);
        
        void PubGetExtension([System.Runtime.InteropServices.InAttribute()] int iIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pExtension);
        
        void PubGetNumberOfSpeedDials([System.Runtime.InteropServices.OutAttribute()] out int pNumberOfSpeedDials);
        
        void PubGetSpeedDialName([System.Runtime.InteropServices.InAttribute()] int iIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pName);
        
        void PubGetSpeedDialNumber([System.Runtime.InteropServices.InAttribute()] int iIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pNumber);
        
        void PubGetSpeedDialState([System.Runtime.InteropServices.InAttribute()] int iIndex, [System.Runtime.InteropServices.OutAttribute()] out int pState);
        
        void PubSimpleDial([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        
        void PubResolveNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Number, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pName);
        
        /// <summary>
        /// Style is unsigned and is passed straight through to the native converter; the allowed
        /// values are not defined in these bindings.
        /// </summary>
        void PubConvertNumber([System.Runtime.InteropServices.InAttribute()] uint Style, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NumberFrom, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pNumberTo);
        
        /// <summary>
        /// All five dialling parameters come back in one call as separate BSTRs; each is marshalled
        /// to a new managed string.
        /// </summary>
        void PubGetDialParams([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pCountryCode, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pAreaCode, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pPublicAccessPrefix, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pLongDistanceCallPrefix, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pInternationCallPrefix);
    }
    
    /// <summary>
    /// Each numbered interface has its own GUID and is obtained by casting the same COM object,
    /// which issues QueryInterface. A cast fails with InvalidCastException if the running client
    /// does not expose that interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E553A9-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub2 {
        
        /// <summary>
        /// The backup server name is given alongside the primary at initialisation, unlike PubInit,
        /// which takes only one server.
        /// </summary>
        void PubInitEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string BackupServerName);
        
        void PubGetServerFromAutoDetection([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psServer, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psBackupServer, [System.Runtime.InteropServices.OutAttribute()] out int pbAutoDetectionEnabled, [System.Runtime.InteropServices.OutAttribute()] out int pbServerAvailable);
        
        void PubGetLogonInfo([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psServer, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string psUser);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E553DE-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub3 {
        
        void PubCreateConference([System.Runtime.InteropServices.InAttribute()] int iConferenceLine);
        
        void PubJoinAllToConference([System.Runtime.InteropServices.InAttribute()] int bCreateConference);
        
        void PubConferenceRunning([System.Runtime.InteropServices.OutAttribute()] out int pbConferenceRunning);
        
        /// <summary>
        /// Returns both the conference line object and its line number in one call, so the two stay
        /// consistent with each other.
        /// </summary>
        void PubGetConferenceLine([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IClientLinePub ppIClientLine, [System.Runtime.InteropServices.OutAttribute()] out int piLineNumber);
        
        void PubJoinLineToConference([System.Runtime.InteropServices.InAttribute()] int iLine);
        
        /// <summary>
        /// iLoopInterval only matters when bPlayLoop is nonzero.
        /// </summary>
        void PubPlaySoundFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [System.Runtime.InteropServices.InAttribute()] int bPlayLoop, [System.Runtime.InteropServices.InAttribute()] int iLoopInterval);
        
        void PubStopPlaySoundFile();
        
        /// <summary>
        /// dwPause is unsigned, unlike the signed loop interval of PubPlaySoundFile; negative
        /// values cannot be passed here.
        /// </summary>
        void PubPlayToRtp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFullPath, [System.Runtime.InteropServices.InAttribute()] int bLoop, [System.Runtime.InteropServices.InAttribute()] uint dwPause);
        
        void PubStopPlayToRtp();
        
        /// <summary>
        /// bAppend and bAddLocalSounds are int flags as well: 0 for false, nonzero for true.
        /// </summary>
        void PubRecordFromRtp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFullPath, [System.Runtime.InteropServices.InAttribute()] int bAppend, [System.Runtime.InteropServices.InAttribute()] int bAddLocalSounds);
        
        void PubStopRecordFromRtp();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E553ED-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub4 {
        
        void PubExternalHookStateChanged([System.Runtime.InteropServices.InAttribute()] int bNewHookState, [System.Runtime.InteropServices.InAttribute()] int iHookDeviceId);
        
        void PubSkinPhoneCommand([System.Runtime.InteropServices.InAttribute()] uint dwCommandId, [System.Runtime.InteropServices.InAttribute()] uint dwButtonId);
        
        void PubSkinGetActionAreaState([System.Runtime.InteropServices.InAttribute()] uint dwCommandId, [System.Runtime.InteropServices.InAttribute()] uint dwButtonId, [System.Runtime.InteropServices.OutAttribute()] out uint pdwActionAreaState);
        
        void PubSkinGetInfoDetail([System.Runtime.InteropServices.InAttribute()] uint dwDetailIndex, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pInfoDetail);
        
        /// <summary>
        /// message, wParam and lParam are all 32-bit unsigned, so values wider than 32 bits cannot
        /// be posted through this method.
        /// </summary>
        void PubPostMessage([System.Runtime.InteropServices.InAttribute()] uint message, [System.Runtime.InteropServices.InAttribute()] uint wParam, [System.Runtime.InteropServices.InAttribute()] uint lParam);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E55422-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub5 {
        
        void PubGetCallbackOnBusyNotifyDetails([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrCallbackOnBusyNotifyDetails")] out PubCLMgrCallbackOnBusyNotifyDetails pDetails);
        
        void PubPickupCallbackOnBusyNotification([System.Runtime.InteropServices.InAttribute()] int LineNumber);
        
        void PubRejectCallbackOnBusyNotification();
        
        void PubSimpleDialEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring, [System.Runtime.InteropServices.InAttribute()] int LineNumber);
        
        void PubRequestCallbackOnBusy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PeerNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PeerName);
        
        void PubVoicemailRemoteInquiry();
        
        /// <summary>
        /// The reader id returned here identifies this reader in PubReadChatMessage and
        /// PubUnRegisterChatMessageReader.
        /// </summary>
        void PubRegisterChatMessageReader([System.Runtime.InteropServices.OutAttribute()] out uint dwReaderID);
        
        /// <summary>
        /// Chat structures are passed by value across the COM boundary, so their managed layout
        /// must match the native definitions named in ComAliasName.
        /// </summary>
        void PubSendChatMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrChatMsg")] PubCLMgrChatMsg ChatMessage);
        
        void PubReadChatMessage([System.Runtime.InteropServices.InAttribute()] uint dwReaderID, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrChatMsg")] out PubCLMgrChatMsg pChatMessage);
        
        void PubAcknowledgeChatMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrChatMsgAck")] PubCLMgrChatMsgAck ChatMessageAcknowledge);
        
        void PubUnRegisterChatMessageReader([System.Runtime.InteropServices.InAttribute()] uint dwReaderID);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E5543C-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub6 {
        
        void PubSimpleDialEx2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring, [System.Runtime.InteropServices.InAttribute()] int LineNumber, [System.Runtime.InteropServices.InAttribute()] int bProcessNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E554C0-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub7 {
        
        /// <summary>
        /// iPosition is read together with bPercent: with bPercent nonzero, iPosition is taken as a
        /// percentage rather than an absolute position. The same pairing applies in
        /// PubSetPositionPlaySoundFileDxEx.
        /// </summary>
        void PubPlaySoundFileDxEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileName, [System.Runtime.InteropServices.InAttribute()] int bPlayLoop, [System.Runtime.InteropServices.InAttribute()] int iLoopInterval, [System.Runtime.InteropServices.InAttribute()] int iPosition, [System.Runtime.InteropServices.InAttribute()] int bPercent, [System.Runtime.InteropServices.InAttribute()] int bPauseImmediately, [System.Runtime.InteropServices.InAttribute()] int iDevice);
        
        void PubPausePlaySoundFileDxEx();
        
        void PubContinuePlaySoundFileDxEx();
        
        void PubStopPlaySoundFileDxEx();
        
        void PubRewindPlaySoundFileDxEx();
        
        /// <summary>
        /// Duration, position and percent are read in a single call, so the three values come from
        /// one snapshot of the playback.
        /// </summary>
        void PubGetPositionPlaySoundFileDxEx([System.Runtime.InteropServices.OutAttribute()] out int piDuration, [System.Runtime.InteropServices.OutAttribute()] out int piPosition, [System.Runtime.InteropServices.OutAttribute()] out int piPercent);
        
        void PubSetPositionPlaySoundFileDxEx([System.Runtime.InteropServices.InAttribute()] int iPosition, [System.Runtime.InteropServices.InAttribute()] int bPercent);
        
        /// <summary>
        /// iDelta is signed, so a negative value moves the playback position backwards.
        /// </summary>
        void PubSkipPositionPlaySoundFileDxEx([System.Runtime.InteropServices.InAttribute()] int iDelta);
        
        /// <summary>
        /// The module index returned in piTraceModule is the value PubTraceLine expects as
        /// iTraceModule.
        /// </summary>
        void PubAddTraceModule([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTraceModule, [System.Runtime.InteropServices.OutAttribute()] out int piTraceModule);
        
        /// <summary>
        /// ulThisPointer and ulConnectionId are declared as 32-bit ints; a 64-bit pointer passed
        /// here would have to be narrowed first.
        /// </summary>
        void PubTraceLine([System.Runtime.InteropServices.InAttribute()] int iTraceModule, [System.Runtime.InteropServices.InAttribute()] int iTraceLevel, [System.Runtime.InteropServices.InAttribute()] int ulThisPointer, [System.Runtime.InteropServices.InAttribute()] int ulConnectionId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTraceLine);
        
        void PubSetVolume([System.Runtime.InteropServices.InAttribute()] int iVolume);
        
        void PubGetVolume([System.Runtime.InteropServices.OutAttribute()] out int piVolume);
        
        void PubIncrementVolume();
        
        void PubDecrementVolume();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E55550-4C00-11D3-80BC-00105A653379")]
    public interface IClientLineMgrPub8 {
        
        /// <summary>
        /// The link id returned here is the string PubDeleteMediastreamingLink expects when the
        /// link is removed.
        /// </summary>
        void PubCreateMediastreamingLink([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pMsLinkId);
        
        void PubDeleteMediastreamingLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsLinkId);
    }
    
    /// <summary>
    /// Interface for a single line. Its instances come from the line manager, for example
    /// PubGetLine or PubGetSelectedLine, and are not created directly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E55368-4C00-11D3-80BC-00105A653379")]
    public interface IClientLinePub {
        
        void PubHookOff();
        
        void PubHookOn();
        
        void PubPressHook();
        
        void PubDial([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        
        void PubHold();
        
        void PubActivate();
        
        /// <summary>
        /// The conference line is passed as an interface pointer, so it must be a line object
        /// obtained from the same client.
        /// </summary>
        void PubJoinConference([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IClientLinePub pIConferenceLine);
        
        /// <summary>
        /// The target line is likewise an interface pointer taken from the same client, not a line
        /// number.
        /// </summary>
        void PubTransferCall([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IClientLinePub pITargetLine);
        
        void PubForwardCall([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dialstring);
        
        void PubGetState([System.Runtime.InteropServices.OutAttribute()] out int piState);
        
        void PubGetDetails([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrLineDetails")] out PubCLMgrLineDetails pDetails);
        
        void PubGetLastCallDetails([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrCallDetails")] out PubCLMgrCallDetails pDetails);
        
        void PubGetIncomingExtension([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pExtension);
        
        void PubGetOutgoingExtension([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pExtension);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("F8E553E1-4C00-11D3-80BC-00105A653379")]
    public interface IClientLinePub2 {
        
        void PubEnable([System.Runtime.InteropServices.InAttribute()] int bEnable);
        
        /// <summary>
        /// Unlike PubGetDetails, this passes the structure by ref with both In and Out, so the
        /// caller's copy is sent in before the native side fills it. Any field the native side
        /// reads on entry must be set before the call.
        /// </summary>
        void PubGetDetailsEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrLineDetailsEx")] ref PubCLMgrLineDetailsEx pDetails);
        
        /// <summary>
        /// Passed by ref with In and Out just like PubGetDetailsEx, so the same rule applies: set
        /// what the native side reads on entry before the call.
        /// </summary>
        void PubGetLastCallDetailsEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CLMGRLib.PubCLMgrCallDetailsEx")] ref PubCLMgrCallDetailsEx pDetails);
    }
}
