using System;
using System.Collections.Generic;

using System.Security;

namespace SoundbridgeLib
{
    /// <summary>
    /// The members use the default values 0 to 9, not powers of two, so combining them with bitwise
    /// OR does not give distinct flags; DAAP is 0.
    /// </summary>
    [Flags]
    public enum ServerTypes 
    {
        DAAP,
        UPNP,
        RSP,
        SLIM,
        RADIO,
        FLASH,
        LINEIN,
        AM,
        FM,
        ALL
    }

    /// <summary>
    /// Methods and Properties that allow for the detection, connection, and 
    /// disconnection of media servers
    /// </summary>
    public interface IMediaServer
    {
        /// <summary>
        /// Returns a list of servers supporting the RCP protocol
        /// </summary>
        List<string> ListServers(int ServerTypes);

        /// <summary>
        /// Write-only, so callers can supply a password but cannot read it back.
        /// </summary>
        SecureString ServerConnectPassword
        {
            set;
        }

        /// <summary>
        /// Connect to the Server set in the ConnectedServer property
        /// </summary>
        void Connect();

        void Disconnect();

        string ConnectedServer
        {
            get;
        }
    }
}
