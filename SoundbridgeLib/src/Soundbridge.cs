using System;
using System.Collections.Generic;
using System.Text;

using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;

namespace SoundbridgeLib
{
    /// <summary>
    /// Drives a player over its line-based text protocol on TCP port 5555. Each call writes one
    /// command line and blocks until a CRLF-terminated reply arrives, so calls must not overlap on
    /// one instance.
    /// </summary>
    public class Soundbridge : IDisposable, ISoundbridge, IMediaServer, ICurrentSongInfo
    {
        #region Private Members

        private string _ServerAddress;

        private NetworkStream _stream;
        
        private StreamWriter _writer;

        /// <summary>
        /// Set only after the greeting is checked in Connect; every public command checks it first.
        /// </summary>
        private bool _ConnectedToServer = false;

        /// <summary>
        /// Maps reply text to states; "Standby" is folded into Disconnected, so
        /// PlaybackState.Standby is never returned.
        /// </summary>
        private Dictionary<string, PlaybackState> _InversePlaybackStateMap;

        /// <summary>
        /// Wire names for each command; a command missing here would throw KeyNotFoundException in
        /// SendCommand.
        /// </summary>
        private Dictionary<RCPCommand, string> _CommandMap;

        /// <summary>
        /// The names of the last ListServers reply; ServerConnect takes an index into it.
        /// </summary>
        private List<string> _ServerList;

        private string _ConnectedServer;
        #endregion

        #region Constructor
        
        public Soundbridge()
        {
            #region Instantiate Mapping Dictionaries

            _InversePlaybackStateMap = new Dictionary<string, PlaybackState>();
            _InversePlaybackStateMap.Add("GenericError", PlaybackState.GenericError);
            _InversePlaybackStateMap.Add("Play", PlaybackState.Play);
            _InversePlaybackStateMap.Add("Pause", PlaybackState.Pause);
            _InversePlaybackStateMap.Add("Next", PlaybackState.Next);
            _InversePlaybackStateMap.Add("Prev", PlaybackState.Prev);
            _InversePlaybackStateMap.Add("Stop", PlaybackState.Stop);
            _InversePlaybackStateMap.Add("Buffering", PlaybackState.Buffering);
            _InversePlaybackStateMap.Add("Disconnected", PlaybackState.Disconnected);
            _InversePlaybackStateMap.Add("Standby", PlaybackState.Disconnected);

            _CommandMap = new Dictionary<RCPCommand, string>();

            _CommandMap.Add(RCPCommand.Play, "Play");
            _CommandMap.Add(RCPCommand.Pause, "Pause");
            _CommandMap.Add(RCPCommand.PlayPause, "PlayPause");
            _CommandMap.Add(RCPCommand.Next, "Next");
            _CommandMap.Add(RCPCommand.Previous, "Previous");
            _CommandMap.Add(RCPCommand.Stop, "Stop");
            _CommandMap.Add(RCPCommand.Shuffle, "Shuffle");
            _CommandMap.Add(RCPCommand.Repeat, "Repeat");
            _CommandMap.Add(RCPCommand.GetTransportState, "GetTransportState");
            _CommandMap.Add(RCPCommand.GetCurrentSongInfo, "GetCurrentSongInfo");
            _CommandMap.Add(RCPCommand.GetElapsedTime, "GetElapsedTime");
            _CommandMap.Add(RCPCommand.GetTotalTime, "GetTotalTime");
            _CommandMap.Add(RCPCommand.GetCurrentNowPlayingIndex, "GetCurrentNowPlayingIndex");
            _CommandMap.Add(RCPCommand.SetServerFilter, "SetServerFilter");
            _CommandMap.Add(RCPCommand.ListServers, "ListServers");
            _CommandMap.Add(RCPCommand.SetServerConnectPassword, "SetServerConnectPassword");
            _CommandMap.Add(RCPCommand.ServerConnect, "ServerConnect");
            _CommandMap.Add(RCPCommand.GetConnectedServer, "GetConnectedServer");
            #endregion
        }
        #endregion

        #region Send Command
        private void SendCommand(RCPCommand cmd)
        {
            string response;

            SendCommand(cmd, "", out response);
        }
        private void SendCommand(RCPCommand cmd, string param)
        {
            string response;

            SendCommand(cmd, param, out response);
        }
        /// <summary>
        /// Builds "Name" or "Name param" (for example "Shuffle on"), writes it as one line and
        /// flushes so the player sees it before the reply is awaited.
        /// </summary>
        private void SendCommand(RCPCommand cmd, string param, out string response)
        {
            string cmdString = _CommandMap[cmd];
            // An empty param sends the bare command, which the Shuffle and Repeat getters use as a
            // query.
            if (param.Length > 0) cmdString += " " + param;

            _writer.WriteLine(cmdString);
            _writer.Flush();
            

            response = GetCommandOutput();
        }

        /// <summary>
        /// Polls until the buffered text holds a CRLF, then returns it with all CR removed. It has
        /// no timeout, so a reply that never ends in CRLF keeps this loop running.
        /// </summary>
        private string GetCommandOutput()
        {
            byte[] buffer = new byte[1024];

            ASCIIEncoding ASCII = new ASCIIEncoding();

            string sResponse = "";

            bool dataRead = false;

            while (true)
            {
                // This sleep time is probably generous, but totally sufficient and
                // helps cover when processing time is added below for working with
                // the data.
                Thread.Sleep(100);

                // It's possible that the response comes in chunks, so continue reading
                // until no more data is available.
                do
                {
                    dataRead = false;
                    while (_stream.DataAvailable)
                    {
                        // Bytes are decoded as ASCII, so any non-ASCII byte in a reply becomes
                        // '?'.
                        int bytesRead = _stream.Read(buffer, 0, 1024);
                        sResponse += ASCII.GetString(buffer, 0, bytesRead);
                        dataRead = true;
                    }
                } while (dataRead == true); // while we're reading data, make sure we don't reset the loop

                // Line breaks before the reply are dropped, so only a CRLF that ends a reply line
                // ends the wait.
                sResponse = sResponse.TrimStart('\r', '\n');
                int endOfResponse = sResponse.IndexOf("\r\n");

                // If we read the end of the response, then we'll fall through
                if (endOfResponse > 0)
                {
                    // Removing CR leaves LF as the only separator, which is what the split in
                    // GetCurrentSongInfo expects.
                    sResponse = sResponse.Replace("\r", "");
                    break;
                }
            }

            return sResponse;
        }

        /// <summary>
        /// Sends a query and returns the text after "Name: "; a missing prefix or an error word
        /// such as "GenericError" throws.
        /// </summary>
        private string GetValue(RCPCommand cmd)
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            string response;
            SendCommand(cmd, "", out response);

            Match match = new Regex(_CommandMap[cmd] + @": (.+)").Match(response);
            if (!match.Success || match.Groups[1].Value.Contains("Error"))
                throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
            return match.Groups[1].Value;
        }

        /// <summary>
        /// Reads a list reply ("Name: ListResultSize N", one "Name: item" line each,
        /// "Name: ListResultEnd", or only "Name: ListResultEmpty") up to its closing line.
        /// </summary>
        private List<string> GetListItems(RCPCommand cmd, string response)
        {
            string prefix = _CommandMap[cmd] + ": ";
            List<string> items = new List<string>();

            if (response.StartsWith(prefix + "ListResultEmpty"))
                return items;
            if (!response.StartsWith(prefix + "ListResultSize"))
                throw new SoundBridgeException("Invalid response from Soundbridge: " + response);

            while (response.IndexOf(prefix + "ListResultEnd") == -1)
                response += GetCommandOutput();

            foreach (string line in response.Split("\n".ToCharArray()))
            {
                if (line.StartsWith(prefix) && !line.StartsWith(prefix + "ListResult"))
                    items.Add(line.Substring(prefix.Length));
            }
            return items;
        }
        #endregion

        #region Connect
        /// <summary>
        /// Opens the socket and checks the player's greeting; if the greeting is wrong it throws
        /// and the object stays disconnected.
        /// </summary>
        public void Connect(string Address)
        {
            _ServerAddress = Address;

            TcpClient sb = new TcpClient(Address, 5555);
            _stream = sb.GetStream();
            _writer = new StreamWriter(_stream);
            
            // wait 250ms to see if a respose is returened
            Thread.Sleep(250);
            // server returns a feedback on established connection
            string response = GetCommandOutput();

            // A greeting that starts with "roku: ready" is the only one accepted as a valid
            // connection.
            if (response.StartsWith("roku: ready"))
                _ConnectedToServer = true;
            else
                throw new SoundBridgeException("Invalid response when connecting to Soundbridge: " + response);
        }
        #endregion

        #region Disconnect
        /// <summary>
        /// Closing the writer also closes the network stream under it; calling this twice would
        /// fail on the null writer.
        /// </summary>
        public void Disconnect()
        {
            _writer.Close();
            _writer = null;

            _ConnectedToServer = false;
        }
        #endregion

        #region IsConnected
        public bool IsConnected
        {
            get { return _ConnectedToServer; }
        }
        #endregion

        #region Play
        public void Play()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the Play command
            SendCommand(RCPCommand.Play);
        }
        #endregion

        #region Pause
        public void Pause()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the Pause command
            SendCommand(RCPCommand.Pause);
        }
        #endregion

        #region PlayPause
        public void PlayPause()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the PlayPause command
            SendCommand(RCPCommand.PlayPause);
        }
        #endregion

        #region Next
        public void Next()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the Next command
            SendCommand(RCPCommand.Next);
        }
        #endregion

        #region Previous
        public void Previous()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the Previous command
            SendCommand(RCPCommand.Previous);
        }
        #endregion

        #region Stop
        public void Stop()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            // Send the Stop command
            SendCommand(RCPCommand.Stop);
        }
        #endregion

        #region Shuffle
        public bool Shuffle
        {
            get
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                string response;
                SendCommand(RCPCommand.Shuffle, "", out response);

                // The query reply must contain "Shuffle: on" or "Shuffle: off"; anything else
                // throws.
                Regex shuffleRespRegex = new Regex(@"Shuffle: (off|on)");
                Match match = shuffleRespRegex.Match(response);
                if(match.Captures.Count > 0)
                {
                    if (match.Groups[1].Value == "on") return true;
                    if (match.Groups[1].Value == "off") return false;
                    throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
                }
                else
                {
                    throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
                }
            }
            set
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");
               
                string response;
                // true becomes "on" and false becomes "off", giving the command line "Shuffle on"
                // or "Shuffle off".
                string sValue = value ? "on" : "off";

                SendCommand(RCPCommand.Shuffle, sValue, out response);

                // The player confirms a change with "Shuffle: OK"; any other reply is treated as
                // failure.
                Regex ConfirmationRegex = new Regex(@"Shuffle: (OK)");
                bool confMatch = ConfirmationRegex.Match(response).Success;
                
                if (!confMatch)
                    throw new SoundBridgeException("Setting shuffle mode failed, response: " + response);
            }
        }

        #endregion

        #region Repeat
        public RepeatMode RepeatMode
        {
            get
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                string response;
                SendCommand(RCPCommand.Repeat, "", out response);

                // Maps "off", "one" and "all" in the reply to the enum; any other text throws.
                Regex repeatRespRegex = new Regex(@"Repeat: (off|one|all)");
                Match match = repeatRespRegex.Match(response);
                if (match.Captures.Count > 0)
                {
                    if (match.Groups[1].Value == "off") return RepeatMode.Off;
                    if (match.Groups[1].Value == "one") return RepeatMode.One;
                    if (match.Groups[1].Value == "all") return RepeatMode.All;
                    throw new SoundBridgeException("Invalid repeatmode returned from Soundbridge: " + response);
                }
                else
                {
                    throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
                }
            }
            set
            {
                if(!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                // A value outside the three cases leaves this empty, which sends a bare "Repeat"
                // query and then fails the OK check.
                string sValue = "";
                switch(value)
                {
                    case RepeatMode.One:
                        sValue = "one";
                        break;
                    case RepeatMode.All:
                        sValue = "all";
                        break;
                    case RepeatMode.Off:
                        sValue = "off";
                        break;
                }

                string response;
                SendCommand(RCPCommand.Repeat, sValue, out response);

                // A change is accepted only when the reply contains "Repeat: OK".
                Regex ConfirmationRegex = new Regex(@"Repeat: (OK)");
                bool confMatch = ConfirmationRegex.Match(response).Success;
                
                if (!confMatch)
                    throw new SoundBridgeException("Setting repeat mode failed, response: " + response);
            }
        }
        #endregion

        #region TransportState
        public PlaybackState TransportState
        {
            get
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                string response;

                SendCommand(RCPCommand.GetTransportState, "", out response);

                // Takes the rest of the line after the prefix; that text must exactly match a key
                // in the inverse map.
                Regex transportStateRegex = new Regex(@"GetTransportState: (.+)");
                Match match = transportStateRegex.Match(response);

                // Groups.Count is always 2 for this pattern even when nothing matches, so a reply
                // without the prefix reaches the lookup with an empty value and throws the
                // invalid-state error.
                if (match.Groups.Count > 1)
                {
                    // look up the playback state
                    if (_InversePlaybackStateMap.ContainsKey(match.Groups[1].Value))
                    {
                        return _InversePlaybackStateMap[match.Groups[1].Value];
                    }
                    else
                    {
                        throw new SoundBridgeException("Invalid playback state returned from Soundbridge: " + response);
                    }
                }
                else
                {
                    throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
                }
            }
        }
        #endregion

        #region ElapsedTime

        public TimeSpan ElapsedTime
        {
            get { return ParseTime(GetValue(RCPCommand.GetElapsedTime)); }
        }

        /// <summary>
        /// Times come as "[h:]m:ss".
        /// </summary>
        private static TimeSpan ParseTime(string value)
        {
            string[] parts = value.Split(':');
            int[] numbers = new int[3];
            if (parts.Length < 2 || parts.Length > 3)
                throw new SoundBridgeException("Invalid time returned from Soundbridge: " + value);
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i], out numbers[3 - parts.Length + i]))
                    throw new SoundBridgeException("Invalid time returned from Soundbridge: " + value);
            }
            return new TimeSpan(numbers[0], numbers[1], numbers[2]);
        }

        #endregion

        #region TotalTime

        public TimeSpan TotalTime
        {
            get { return ParseTime(GetValue(RCPCommand.GetTotalTime)); }
        }

        #endregion

        #region CurrentNowPlayingIndex

        public int CurrentNowPlayingIndex
        {
            get
            {
                string value = GetValue(RCPCommand.GetCurrentNowPlayingIndex);
                int index;
                if (!int.TryParse(value, out index))
                    throw new SoundBridgeException("Invalid index returned from Soundbridge: " + value);
                return index;
            }
        }

        #endregion


        #region Media Servers

        /// <summary>
        /// Sets the server filter to the lower-case name of the ServerTypes value, then lists the
        /// servers it lets through.
        /// </summary>
        public List<string> ListServers(int ServerTypes)
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            string response;
            SendCommand(RCPCommand.SetServerFilter, ((SoundbridgeLib.ServerTypes)ServerTypes).ToString().ToLower(), out response);
            if (!new Regex(@"SetServerFilter: (OK)").Match(response).Success)
                throw new SoundBridgeException("Setting server filter failed, response: " + response);

            SendCommand(RCPCommand.ListServers, "", out response);
            _ServerList = GetListItems(RCPCommand.ListServers, response);
            return _ServerList;
        }

        public System.Security.SecureString ServerConnectPassword
        {
            set
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                string password = "";
                if (value != null)
                {
                    IntPtr ptr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(value);
                    try { password = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr); }
                    finally { System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(ptr); }
                }

                string response;
                SendCommand(RCPCommand.SetServerConnectPassword, password, out response);
                if (!new Regex(@"SetServerConnectPassword: (OK)").Match(response).Success)
                    throw new SoundBridgeException("Setting server password failed, response: " + response);
            }
        }

        /// <summary>
        /// Connects to the server named by ConnectedServer, found by its place in the last server
        /// list (all servers are listed first when there is none), and reads the transaction to
        /// its end.
        /// </summary>
        public void Connect()
        {
            if (!_ConnectedToServer)
                throw new SoundBridgeException("Not connected to Soundbridge");

            if (_ServerList == null)
                ListServers((int)SoundbridgeLib.ServerTypes.ALL);
            int index = _ServerList.IndexOf(_ConnectedServer);
            if (index == -1)
                throw new SoundBridgeException("Unknown media server: " + _ConnectedServer);

            string response;
            SendCommand(RCPCommand.ServerConnect, index.ToString(), out response);
            if (!response.StartsWith("ServerConnect: TransactionInitiated"))
                throw new SoundBridgeException("Invalid response from Soundbridge: " + response);
            while (response.IndexOf("ServerConnect: TransactionComplete") == -1)
                response += GetCommandOutput();

            if (response.IndexOf("ServerConnect: Connected") == -1)
                throw new SoundBridgeException("Connecting to media server failed, response: " + response);
        }

        /// <summary>
        /// Set names the server that Connect() connects to; get asks the player which one it is
        /// connected to, and throws when it is connected to none.
        /// </summary>
        public string ConnectedServer
        {
            get { return GetValue(RCPCommand.GetConnectedServer); }
            set { _ConnectedServer = value; }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;
        /// <summary>
        /// Only managed resources are released, and only through the writer; the disposed flag
        /// makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (_writer != null)
                    {
                        _writer.Close();
                        _writer = null;
                    }
                }

                disposed = true;
            }
        }

        #endregion

        #region ICurrentSongInfo Members

        /// <summary>
        /// Sends the song-info request and fills a SongInfo from the "field: value" items of the
        /// list reply; fields that are not sent keep their defaults.
        /// </summary>
        public void GetCurrentSongInfo(out SongInfo si)
        {
            try
            {
                if (!_ConnectedToServer)
                    throw new SoundBridgeException("Not connected to Soundbridge");

                string response = "";

                SendCommand(RCPCommand.GetCurrentSongInfo, "", out response);

                System.Diagnostics.Debug.WriteLine("GetCurrentSongInfo() response=" + response);

                si = new SongInfo();
                
                foreach (string item in GetListItems(RCPCommand.GetCurrentSongInfo, response))
                {
                    int colon = item.IndexOf(": ");
                    if (colon == -1) continue;
                    string value = item.Substring(colon + 2);
                    int number;
                    int.TryParse(value, out number);
                    switch (item.Substring(0, colon))
                    {
                        case "id": si.ID = number; break;
                        case "title": si.Title = value; break;
                        case "artist": si.Artist = value; break;
                        case "composer": si.Composer = value; break;
                        case "genre": si.Genre = value; break;
                        case "format": si.Format = value; break;
                        case "songFormat": si.SongFormat = value; break;
                        case "formatDescription": si.FormatDescription = value; break;
                        case "url": si.Url = value; break;
                        case "year": si.Year = number; break;
                        case "trackNumber": si.TrackNumber = number; break;
                        case "trackLength": si.TrackLength = TimeSpan.FromMilliseconds(number); break;
                        case "bitRate": si.BitRate = number; break;
                        case "sampleRate": si.SampleRate = number; break;
                        case "size": si.Size = number; break;
                    }
                }
            }
            catch(Exception)
            { throw; }
        }

        #endregion

        /// <summary>
        /// Each member needs a wire string in _CommandMap before it can be sent.
        /// </summary>
        public enum RCPCommand
        {
            Play,
            Pause,
            PlayPause,
            Next,
            Previous,
            Stop,
            Shuffle,
            Repeat,
            GetTransportState,
            GetCurrentSongInfo,
            GetElapsedTime,
            GetTotalTime,
            GetCurrentNowPlayingIndex,
            SetServerFilter,
            ListServers,
            SetServerConnectPassword,
            ServerConnect,
            GetConnectedServer
        }
    }
}
