// Stand-in for two network players that IpPbxMPC controls and that cannot run here: a Roku
// Soundbridge, which speaks RCP on TCP port 5555, and BrowseAmp's web interface on HTTP port
// 888. Both listen on localhost only, keep their own state, start playing and print one line
// for each command they serve.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PlayerServer
{
    public class Song
    {
        public string Title, Artist;
        public int Seconds;
        public Song(string title, string artist, int seconds) { Title = title; Artist = artist; Seconds = seconds; }
    }

    public class MediaServer
    {
        public string Name, Type, Password;
        public MediaServer(string name, string type, string password) { Name = name; Type = type; Password = password; }
    }

    /// <summary>
    /// The Soundbridge: transport state, shuffle, repeat, a now-playing list and media servers.
    /// </summary>
    public class Soundbridge
    {
        private readonly object _lock = new object();
        private string _state = "Play";
        private string _shuffle = "off";
        private string _repeat = "off";
        private int _index;
        private DateTime _playStart = DateTime.Now;     // while playing: when the elapsed time was 0
        private TimeSpan _elapsed;                      // while not playing
        private readonly List<Song> _songs = new List<Song> {
            new Song("Blue Morning", "The Examples", 201),
            new Song("Long Road", "Sample Band", 3725),
            new Song("Quiet Evening", "The Examples", 95) };
        private readonly List<MediaServer> _servers = new List<MediaServer> {
            new MediaServer("Music Library", "daap", null),
            new MediaServer("Living Room Share", "upnp", "secret"),
            new MediaServer("Internet Radio", "radio", null) };
        private string _filter = "all";
        private List<MediaServer> _listed = new List<MediaServer>();
        private string _password = "";
        private MediaServer _connected;

        public Soundbridge() { _connected = _servers[0]; }

        private TimeSpan Elapsed
        {
            get { return _state == "Play" ? DateTime.Now - _playStart : _elapsed; }
        }

        private void SetState(string state)
        {
            TimeSpan elapsed = Elapsed;
            _state = state;
            if (state == "Stop") elapsed = TimeSpan.Zero;
            _elapsed = elapsed;
            _playStart = DateTime.Now - elapsed;
        }

        private void SetSong(int index)
        {
            _index = (index + _songs.Count) % _songs.Count;
            _elapsed = TimeSpan.Zero;
            _playStart = DateTime.Now;
        }

        private static string Time(TimeSpan t)
        {
            return t.Hours > 0 ? string.Format("{0}:{1:00}:{2:00}", t.Hours, t.Minutes, t.Seconds)
                               : string.Format("{0}:{1:00}", t.Minutes, t.Seconds);
        }

        private static IEnumerable<string> List(string name, IList<string> items)
        {
            if (items.Count == 0) return new[] { name + ": ListResultEmpty" };
            return new[] { name + ": ListResultSize " + items.Count }
                .Concat(items.Select(i => name + ": " + i))
                .Concat(new[] { name + ": ListResultEnd" });
        }

        /// <summary>
        /// Serves one command line and returns the reply lines.
        /// </summary>
        public IEnumerable<string> Serve(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string name = words[0], arg = words.Length > 1 ? words[1] : "";
            lock (_lock)
            {
                switch (name)
                {
                    case "Play": SetState("Play"); return new[] { name + ": OK" };
                    case "Pause": SetState("Pause"); return new[] { name + ": OK" };
                    case "PlayPause": SetState(_state == "Play" ? "Pause" : "Play"); return new[] { name + ": OK" };
                    case "Stop": SetState("Stop"); return new[] { name + ": OK" };
                    case "Next": SetSong(_index + 1); return new[] { name + ": OK" };
                    case "Previous": SetSong(_index - 1); return new[] { name + ": OK" };
                    case "GetTransportState": return new[] { name + ": " + _state };
                    case "Shuffle":
                    case "Repeat":
                        string[] values = name == "Shuffle" ? new[] { "on", "off" } : new[] { "off", "one", "all" };
                        if (arg == "") return new[] { name + ": " + (name == "Shuffle" ? _shuffle : _repeat) };
                        if (!values.Contains(arg)) return new[] { name + ": ParameterError" };
                        if (name == "Shuffle") _shuffle = arg; else _repeat = arg;
                        return new[] { name + ": OK" };
                    case "GetElapsedTime": return new[] { name + ": " + Time(Elapsed) };
                    case "GetTotalTime": return new[] { name + ": " + Time(TimeSpan.FromSeconds(_songs[_index].Seconds)) };
                    case "GetCurrentNowPlayingIndex": return new[] { name + ": " + _index };
                    case "GetCurrentSongInfo":
                        Song s = _songs[_index];
                        return List(name, new[] { "id: " + (100 + _index), "title: " + s.Title, "artist: " + s.Artist,
                            "genre: Pop", "format: MP3", "url: /songs/" + (100 + _index) + ".mp3", "year: 2006",
                            "trackNumber: " + (_index + 1), "trackLength: " + s.Seconds * 1000, "bitRate: 192",
                            "sampleRate: 44100", "size: " + s.Seconds * 24000 });
                    case "SetServerFilter":
                        if (!new[] { "daap", "upnp", "rsp", "slim", "radio", "flash", "linein", "am", "fm", "all" }.Contains(arg))
                            return new[] { name + ": ParameterError" };
                        _filter = arg;
                        return new[] { name + ": OK" };
                    case "ListServers":
                        _listed = _servers.Where(m => _filter == "all" || m.Type == _filter).ToList();
                        return List(name, _listed.Select(m => m.Name).ToList());
                    case "SetServerConnectPassword": _password = arg; return new[] { name + ": OK" };
                    case "ServerConnect":
                        int n;
                        if (!int.TryParse(arg, out n) || n < 0 || n >= _listed.Count) return new[] { name + ": ParameterError" };
                        MediaServer server = _listed[n];
                        string result = "Connected";
                        if (server.Password != null && server.Password != _password) result = "ConnectionFailedPassword";
                        else _connected = server;
                        return new[] { name + ": TransactionInitiated", name + ": " + result, name + ": TransactionComplete" };
                    case "GetConnectedServer": return new[] { name + ": " + (_connected == null ? "GenericError" : _connected.Name) };
                    default: return new[] { name + ": UnknownCommand" };
                }
            }
        }

        public void Listen(IPAddress address, int port)
        {
            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            Console.WriteLine("Soundbridge stand-in: RCP on {0}:{1}", address, port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
            {
                try
                {
                    writer.WriteLine("roku: ready");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim() == "") continue;
                        foreach (string reply in Serve(line)) writer.WriteLine(reply);
                        Console.WriteLine("Soundbridge stand-in: {0} -> state {1}", line.Split(' ')[0], _state);
                    }
                }
                catch (IOException) { }
            }
        }
    }

    /// <summary>
    /// BrowseAmp's web interface: index.html?pause and index.html?playifnotplaying.
    /// </summary>
    public class BrowseAmp
    {
        private string _state = "playing";

        public void Listen(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("BrowseAmp stand-in: HTTP on localhost:{0}", port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string query = context.Request.Url.Query.TrimStart('?');
                lock (this)
                {
                    if (query == "pause" && _state == "playing") _state = "paused";
                    else if (query == "playifnotplaying" && _state != "playing") _state = "playing";
                    Console.WriteLine("BrowseAmp stand-in: {0} -> {1}", query == "" ? "index.html" : query, _state);
                }
                byte[] page = System.Text.Encoding.ASCII.GetBytes("<html><body>BrowseAmp: " + _state + "</body></html>");
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// Starts both players on background threads.
        /// </summary>
        public static void Start()
        {
            new Thread(() => new Soundbridge().Listen(IPAddress.Loopback, 5555)) { IsBackground = true }.Start();
            new Thread(() => new BrowseAmp().Listen(888)) { IsBackground = true }.Start();
        }

        public static void Main()
        {
            Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
