// Stand-in for the telephony client's COM line manager, which cannot run here. It keeps the
// client's world (logon, lines, speed-dial keys) in memory and changes it by commands, one a
// line: from the file named by the environment variable CLMGR_SETUP, then from standard input,
// and from Command() in tests:
//   logon SERVER USER      the client is logged on
//   lines N                the client has N lines, all idle
//   speeddial [NAME NUMBER] appends a speed-dial key (no words: an unnamed key)
//   line I STATE           line I takes a CLMgrLineStates state (message 0)
//   key I STATE            key I takes a CLMgrSpeedDialStates state or number (message 9)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

namespace CLMGRLib
{
    public delegate void LineMgrNotificationHandler(int msg, int param);

    public class ClientLineMgrClass
    {
        private class Line : ClientLine
        {
            public int State;
            public int DispState { get { return State; } }
        }

        private class SpeedDial
        {
            public string Name = "", Number = "";
            public int State;
        }

        private readonly List<Line> _lines = new List<Line>();
        private readonly List<SpeedDial> _speedDials = new List<SpeedDial>();
        private string _logonServer, _logonUser, _initServer;
        private int _lastUserId;

        /// <summary>
        /// Raised with a message number and its parameter: 0 line state changed (param: line),
        /// 9 name key state changed (param: key).
        /// </summary>
        public event LineMgrNotificationHandler LineMgrNotification;

        public ClientLineMgrClass()
        {
            string setup = Environment.GetEnvironmentVariable("CLMGR_SETUP");
            if (!string.IsNullOrEmpty(setup))
            {
                foreach (string line in File.ReadAllLines(setup)) Command(line);
            }
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) Command(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs one command and prints what changed.
        /// </summary>
        public void Command(string command)
        {
            string[] w = command.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return;
            string said;
            int msg = -1, param = 0;
            try
            {
                lock (this)
                {
                    switch (w[0])
                    {
                        case "logon":
                            _logonServer = w[1];
                            _logonUser = w[2];
                            said = "logged on to " + _logonServer + " as " + _logonUser;
                            break;
                        case "lines":
                            _lines.Clear();
                            for (int i = int.Parse(w[1]); i > 0; i--) _lines.Add(new Line());
                            said = _lines.Count + " lines";
                            break;
                        case "speeddial":
                            SpeedDial key = new SpeedDial();
                            if (w.Length > 2) { key.Name = w[1]; key.Number = w[2]; }
                            _speedDials.Add(key);
                            said = "speed-dial key " + (_speedDials.Count - 1) + " '" + key.Name + "' " + key.Number;
                            break;
                        case "line":
                            param = int.Parse(w[1]);
                            _lines[param].State = (int)Enum.Parse(typeof(CLMgrLineStates), w[2]);
                            msg = 0;
                            said = "line " + param + " " + (CLMgrLineStates)_lines[param].State;
                            break;
                        case "key":
                            param = int.Parse(w[1]);
                            _speedDials[param].State = (int)Enum.Parse(typeof(CLMgrSpeedDialStates), w[2]);
                            msg = 9;
                            said = "key " + param + " state " + _speedDials[param].State;
                            break;
                        default:
                            said = "unknown command: " + command;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                said = "cannot do '" + command + "': " + e.Message;
            }
            Console.WriteLine("line manager stand-in: " + said);
            if (msg != -1 && LineMgrNotification != null) LineMgrNotification(msg, param);
        }

        public int DispNumberOfLines { get { lock (this) return _lines.Count; } }

        public object DispGetLine(int i) { lock (this) return _lines[i]; }

        public int DispNumberOfSpeedDials { get { lock (this) return _speedDials.Count; } }

        public string DispSpeedDialName(int i) { lock (this) return _speedDials[i].Name; }

        public string DispSpeedDialNumber(int i) { lock (this) return _speedDials[i].Number; }

        public int DispSpeedDialState(int i) { lock (this) return _speedDials[i].State; }

        /// <summary>
        /// Connects to the first of the two servers whose name resolves.
        /// </summary>
        public void DispInitEx(string server, string backupServer)
        {
            foreach (string name in new[] { server, backupServer })
            {
                try
                {
                    if (string.IsNullOrEmpty(name)) continue;
                    Dns.GetHostEntry(name);
                    _initServer = name;
                    Console.WriteLine("line manager stand-in: connected to " + name);
                    return;
                }
                catch (System.Net.Sockets.SocketException) { }
            }
            _initServer = null;
            throw new COMException("No server found: '" + server + "', '" + backupServer + "'");
        }

        public int DispRegisterUser(string name)
        {
            if (_initServer == null || string.IsNullOrEmpty(name))
                throw new COMException("Cannot register user '" + name + "'");
            _logonServer = _initServer;
            _logonUser = name;
            Console.WriteLine("line manager stand-in: registered " + name + " on " + _initServer);
            return ++_lastUserId;
        }

        public void DispReleaseUser(int id)
        {
            Console.WriteLine("line manager stand-in: released user " + id);
        }

        public void DispGetLogonInfo(out string server, out string user)
        {
            if (_logonUser == null)
                throw new COMException("The client is not logged on");
            server = _logonServer;
            user = _logonUser;
        }

        public void DispGetServerFromAutoDetection(out string server, out string backupServer)
        {
            server = Dns.GetHostName();
            backupServer = "";
        }
    }
}
