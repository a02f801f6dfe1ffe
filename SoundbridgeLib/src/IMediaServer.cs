using System;
using System.Collections.Generic;

using System.Security;

namespace SoundbridgeLib
{
    /// <summary>
    /// Each member is a power of two, so combining them with bitwise OR gives distinct flags; ALL
    /// holds all of them.
    /// </summary>
    [Flags]
    public enum ServerTypes 
    {
        DAAP = 1,
        UPNP = 2,
        RSP = 4,
        SLIM = 8,
        RADIO = 16,
        FLASH = 32,
        LINEIN = 64,
        AM = 128,
        FM = 256,
        ALL = 511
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
