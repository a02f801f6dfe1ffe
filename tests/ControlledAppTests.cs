using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using IpPbxMPC;
using SoundbridgeLib;
using WMPLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each controlled application against its stand-in: it pauses a playing player, resumes
    /// only its own pause, and does nothing (and throws nothing) without a player.
    /// </summary>
    public class ControlledAppTests : IDisposable
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "FindWindowW")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private const int Playing = 1, Paused = 3;

        private static int Winamp(uint msg, int wParam, int lParam)
        {
            return SendMessage(FindWindow("Winamp v1.x", null), msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32();
        }

        private static int User32Player { get { return Winamp(0x400, 0, 104); } }

        private static string BrowseAmpState()
        {
            return new WebClient().DownloadString("http://localhost:888/index.html");
        }

        private static PlaybackState SoundbridgeState(Action<Soundbridge> before = null)
        {
            using (Soundbridge sb = new Soundbridge())
            {
                sb.Connect("localhost");
                if (before != null) before(sb);
                return sb.TransportState;
            }
        }

        public ControlledAppTests()
        {
            Players.Start();
            if (User32Player != Playing) Winamp(0x111, 40045, 0);
            new WebClient().DownloadString("http://localhost:888/index.html?playifnotplaying");
            SoundbridgeState(sb => sb.Play());
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player = new WMPCore();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("USER32_PLAYER", null);
        }

        [Fact]
        public void GenericPressesThePlayPauseKeyAndAgainOnlyAfterItsOwnPause()
        {
            IpPbxApp app = new IpPbxGeneric();
            app.UnPause();
            Assert.Equal(Playing, User32Player);
            app.Pause();
            app.Pause();
            Assert.Equal(Paused, User32Player);
            app.UnPause();
            Assert.Equal(Playing, User32Player);
        }

        [Fact]
        public void WinampPausesAPlayingPlayerAndResumesIt()
        {
            IpPbxApp app = new IpPbxWinamp();
            app.Pause();
            Assert.Equal(Paused, User32Player);
            app.UnPause();
            Assert.Equal(Playing, User32Player);
        }

        [Fact]
        public void WinampLeavesAPlayerAlreadyPausedByTheUser()
        {
            IpPbxApp app = new IpPbxWinamp();
            Winamp(0x111, 40046, 0);
            app.Pause();
            app.UnPause();
            Assert.Equal(Paused, User32Player);
        }

        [Fact]
        public void WithoutAPlayerTheKeyAndWinampChangeNothing()
        {
            Environment.SetEnvironmentVariable("USER32_PLAYER", "off");
            IpPbxApp winamp = new IpPbxWinamp(), generic = new IpPbxGeneric();
            winamp.Pause();
            generic.Pause();
            Environment.SetEnvironmentVariable("USER32_PLAYER", null);
            winamp.UnPause();
            Assert.Equal(Playing, User32Player);
        }

        [Fact]
        public void BrowseAmpPausesAndResumesThroughItsUrls()
        {
            IpPbxBrowseAmp app = new IpPbxBrowseAmp { PauseURL = "http://localhost:888/index.html?pause", UnPauseURL = "http://localhost:888/index.html?playifnotplaying" };
            app.Pause();
            Assert.Contains("paused", BrowseAmpState());
            app.UnPause();
            Assert.Contains("playing", BrowseAmpState());
        }

        [Fact]
        public void BrowseAmpResumesNothingAfterAPauseThatFailed()
        {
            IpPbxBrowseAmp app = new IpPbxBrowseAmp { PauseURL = "http://localhost:1/index.html?pause", UnPauseURL = "http://localhost:888/index.html?pause" };
            app.Pause();
            app.UnPause();
            Assert.Contains("playing", BrowseAmpState());
        }

        [Fact]
        public void WindowsMediaPlayerPausesAndResumes()
        {
            IpPbxApp app = new IpPbxWMP();
            app.Pause();
            Assert.Equal(WMPPlayState.wmppsPaused, WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.playState);
            app.UnPause();
            Assert.Equal(WMPPlayState.wmppsPlaying, WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.playState);

            // the user stops the player during a call and plays it again: the next call pauses it
            app.Pause();
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.controls.stop();
            app.UnPause();
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.controls.play();
            app.Pause();
            Assert.Equal(WMPPlayState.wmppsPaused, WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.playState);
        }

        [Fact]
        public void WindowsMediaPlayerLeavesAStoppedOrMissingPlayerAlone()
        {
            IpPbxApp app = new IpPbxWMP();
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.controls.stop();
            app.Pause();
            app.UnPause();
            Assert.Equal(WMPPlayState.wmppsStopped, WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player.playState);

            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player = null;
            app = new IpPbxWMP();
            app.Pause();
            app.UnPause();

            // a player closed during a call is not resumed
            WMPCore closed = WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player = new WMPCore();
            app.Pause();
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player = null;
            app.UnPause();
            Assert.Equal(WMPPlayState.wmppsPaused, closed.playState);
        }

        [Fact]
        public void SoundbridgePausesAndResumes()
        {
            IpPbxApp app = new IpPbxSoundbBridge { Address = "localhost" };
            app.Pause();
            Assert.Equal(PlaybackState.Pause, SoundbridgeState());
            app.UnPause();
            Assert.Equal(PlaybackState.Play, SoundbridgeState());
        }

        [Fact]
        public void SoundbridgeLeavesAPausedOrMissingPlayerAlone()
        {
            IpPbxApp app = new IpPbxSoundbBridge { Address = "localhost" };
            SoundbridgeState(sb => sb.Pause());
            app.Pause();
            app.UnPause();
            Assert.Equal(PlaybackState.Pause, SoundbridgeState());

            app = new IpPbxSoundbBridge { Address = "127.0.0.3" };
            app.Pause();
            app.UnPause();
        }

        /// <summary>
        /// Opens the options of an application, fills its fields and closes it with the given
        /// button.
        /// </summary>
        private static bool Options(IpPbxApp app, DialogResult button, params string[] values)
        {
            bool result = false;
            ManualResetEvent closed = new ManualResetEvent(false);
            RunningForm.UIThread().Post(delegate { result = app.ShowOptionsDlg(); closed.Set(); }, null);
            OptionsDlg dlg = null;
            for (int i = 0; i < 200 && dlg == null; i++, Thread.Sleep(50))
                dlg = Application.OpenForms.OfType<OptionsDlg>().FirstOrDefault();
            dlg.Invoke(new Action(() =>
            {
                TextBox[] boxes = dlg.Controls.OfType<TextBox>().ToArray();
                for (int i = 0; i < values.Length; i++) boxes[i].Text = values[i];
                dlg.DialogResult = button;
            }));
            closed.WaitOne();
            return result;
        }

        [Fact]
        public void OptionsKeepTheirValuesOnOkOnlyAndAreSaved()
        {
            IpPbxBrowseAmp browseAmp = new IpPbxBrowseAmp { PauseURL = "http://a/", UnPauseURL = "http://b/" };
            Assert.False(Options(browseAmp, DialogResult.Cancel, "http://c/", "http://d/"));
            Assert.Equal("http://a/", browseAmp.PauseURL);
            Assert.True(Options(browseAmp, DialogResult.OK, "http://c/", "http://d/"));
            Assert.Equal("http://d/", browseAmp.UnPauseURL);

            IpPbxSoundbBridge soundbridge = new IpPbxSoundbBridge();
            Assert.True(Options(soundbridge, DialogResult.OK, "localhost"));
            soundbridge.Pause();
            Assert.Equal(PlaybackState.Pause, SoundbridgeState());

            IpPbxMPCConfig config = new IpPbxMPCConfig { Apps = new IpPbxApp[] { browseAmp, soundbridge } };
            XmlSerializer serializer = new XmlSerializer(typeof(IpPbxMPCConfig));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, config);
            config = (IpPbxMPCConfig)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal("http://c/", ((IpPbxBrowseAmp)config.Apps[0]).PauseURL);
            Assert.Equal("localhost", ((IpPbxSoundbBridge)config.Apps[1]).Address);
        }
    }
}
