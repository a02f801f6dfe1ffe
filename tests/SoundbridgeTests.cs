using System;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using SoundbridgeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the player stand-in once for the whole test run, on the ports the program uses.
    /// </summary>
    public static class Players
    {
        private static bool started;

        public static void Start()
        {
            lock (typeof(Players))
            {
                if (!started) PlayerServer.Program.Start();
                started = true;
            }
            Thread.Sleep(300);
        }
    }

    public class SoundbridgeTests : IDisposable
    {
        private readonly Soundbridge sb = new Soundbridge();

        public SoundbridgeTests()
        {
            Players.Start();
            sb.Connect("localhost");
        }

        public void Dispose()
        {
            sb.Dispose();
        }

        [Fact]
        public void TransportCommandsChangeTheTransportState()
        {
            sb.Pause();
            Assert.Equal(PlaybackState.Pause, sb.TransportState);
            sb.PlayPause();
            Assert.Equal(PlaybackState.Play, sb.TransportState);
            sb.Stop();
            Assert.Equal(PlaybackState.Stop, sb.TransportState);
            sb.Play();
            Assert.Equal(PlaybackState.Play, sb.TransportState);
        }

        [Fact]
        public void ShuffleAndRepeatAreSetAndRead()
        {
            sb.Shuffle = true;
            Assert.True(sb.Shuffle);
            sb.Shuffle = false;
            Assert.False(sb.Shuffle);
            sb.RepeatMode = RepeatMode.All;
            Assert.Equal(RepeatMode.All, sb.RepeatMode);
            sb.RepeatMode = RepeatMode.Off;
            Assert.Equal(RepeatMode.Off, sb.RepeatMode);
        }

        [Fact]
        public void NextSongHasItsOwnIndexTimesAndInfo()
        {
            int index = sb.CurrentNowPlayingIndex;
            sb.Next();
            Assert.Equal((index + 1) % 3, sb.CurrentNowPlayingIndex);
            sb.Stop();
            Assert.Equal(TimeSpan.Zero, sb.ElapsedTime);

            SongInfo si;
            sb.GetCurrentSongInfo(out si);
            Assert.False(string.IsNullOrEmpty(si.Title));
            Assert.Equal(sb.TotalTime, si.TrackLength);
            Assert.Equal(100 + sb.CurrentNowPlayingIndex, si.ID);

            sb.Previous();
            Assert.Equal(index, sb.CurrentNowPlayingIndex);
            sb.Play();
        }

        [Fact]
        public void ListsServersAndConnectsWithPassword()
        {
            Assert.Equal(new[] { "Music Library", "Living Room Share", "Internet Radio" }, sb.ListServers((int)ServerTypes.ALL));
            Assert.Equal(new[] { "Internet Radio" }, sb.ListServers((int)ServerTypes.RADIO));
            Assert.Empty(sb.ListServers((int)ServerTypes.FM));

            sb.ListServers((int)ServerTypes.UPNP);
            sb.ConnectedServer = "Living Room Share";
            sb.ServerConnectPassword = new NetworkCredential("", "wrong").SecurePassword;
            Assert.Throws<SoundBridgeException>(() => sb.Connect());
            sb.ServerConnectPassword = new NetworkCredential("", "secret").SecurePassword;
            sb.Connect();
            Assert.Equal("Living Room Share", sb.ConnectedServer);

            sb.ConnectedServer = "Music Library";
            sb.ListServers((int)ServerTypes.ALL);
            sb.Connect();
            Assert.Equal("Music Library", sb.ConnectedServer);
        }

        [Fact]
        public void CallsWhileNotConnectedThrow()
        {
            Soundbridge other = new Soundbridge();
            Assert.Throws<SoundBridgeException>(() => other.Play());
            Assert.Throws<SoundBridgeException>(() => other.ElapsedTime);
            Assert.Throws<SoundBridgeException>(() => other.ListServers((int)ServerTypes.ALL));
            SongInfo si;
            Assert.Throws<SoundBridgeException>(() => other.GetCurrentSongInfo(out si));
        }

        /// <summary>
        /// Connects to a player on 127.0.0.2 that greets with the given text; Connect must return
        /// within five seconds.
        /// </summary>
        private static void ConnectTo(Soundbridge player, string greeting)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 5555);
            listener.Start();
            Thread server = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    byte[] hello = System.Text.Encoding.ASCII.GetBytes(greeting);
                    client.GetStream().Write(hello, 0, hello.Length);
                    Thread.Sleep(500);
                }
            });
            server.Start();
            Exception error = null;
            Thread connect = new Thread(() => { try { player.Connect("127.0.0.2"); } catch (Exception e) { error = e; } }) { IsBackground = true };
            connect.Start();
            bool returned = connect.Join(5000);
            server.Join();
            listener.Stop();
            Assert.True(returned, "Connect did not return");
            if (error != null) throw error;
        }

        [Fact]
        public void OnlyAGreetingOfRokuReadyConnects()
        {
            Soundbridge other = new Soundbridge();
            Assert.Throws<SoundBridgeException>(() => ConnectTo(other, "hello\r\n"));
            Assert.False(other.IsConnected);

            // a line break before the greeting
            ConnectTo(other, "\r\nroku: ready\r\n");
            Assert.True(other.IsConnected);
        }
    }
}
