namespace CLMGRLib
{
    /// <summary>
    /// Types the interfaces of this library refer to that the type library declares elsewhere.
    /// Their GUIDs, dispatch ids and field layouts are not known here, so they stand in their
    /// plainest form, with members only where a caller uses one.
    /// </summary>
    public interface ClientLine
    {
        int DispState { get; }
    }

    public interface IClientLine2 { }
    public interface IClUser { }
    public interface IClPBX { }
    public interface RedialCollection { }
    public interface NameNumberSearchResultCollection { }

    /// <summary>
    /// Idle, incoming and complete count as not being on the phone; every other state does.
    /// </summary>
    public enum CLMgrLineStates
    {
        cmsIDLE = 0,
        cmsALERTING = 1,
        cmsHOOKEDTHENBUSY = 2,
        cmsINCOMING = 3,
        cmsDIALING = 4,
        cmsOFFERING = 5,
        cmsQUEUED = 6,
        cmsPROCEED = 7,
        cmsMERGEDALERTING = 8,
        cmsTRANSFERALERTING = 9,
        cmsQUEUEDLC = 10,
        cmsCOMPLAINING = 11,
        cmsPENDUNPARK = 12,
        cmsWRAPINGCONFERENCE = 13,
        cmsCOMPLETE = 14,
        cmsDISCONNECTING = 15,
        cmsREASONABLE = 16
    }

    /// <summary>
    /// A key that is not in use has the state 0.
    /// </summary>
    public enum CLMgrSpeedDialStates
    {
        cmsSDKEY_IN_USE = 1
    }

    public enum CLMgrNameKeyStates { }
    public enum SClDataLocations { }
    public enum SClLineManagerType { }

    public struct __MIDL___MIDL_itf_CLMgr_0000_0000_0003 { }
    public struct CLMgrLineDetails { }
    public struct CLMgrLineDetailsEx { }
    public struct CLMgrLineDetailsEx2 { }
    public struct CLMgrLineDetailsEx3 { }
    public struct CLMgrLineDetailsEx4 { }
    public struct CLMgrCallDetails { }
    public struct CLMgrCallDetailsEx { }
    public struct CLMgrCallDetailsEx3 { }
    public struct CLMgrCapabilities { }
    public struct CLMgrCallbackOnBusyNotifyDetails { }
    public struct CLMgrCallbackListItem { }
    public struct CLMgrGroupNotificationDetails { }
    public struct CLMgrGroupNotificationDetailsEx { }
    public struct CLMgrChatMsg { }
    public struct CLMgrChatMsgAck { }
    public struct CLMGRVERSIONINFO { }
}
