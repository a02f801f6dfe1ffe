using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpPbxMPC;
using MessengerAPI;
using WMPLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the program does, through MainForm, with Windows Media Player's stand-in as the player.
    /// </summary>
    public class MainFormTests
    {
        private static WMPCore Player { get { return WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player; } }

        public MainFormTests()
        {
            WMPCtrlPlugin.CIpPbxWMPCtrlClass.Player = new WMPCore();
            new Messenger().MyStatus = MISTATUS.MISTATUS_ONLINE;
        }

        private static IpPbxMPCConfig Settings(IpPbxMPCConfig.IpPbxEvents events, params int[] keys)
        {
            IpPbxMPCConfig config = new IpPbxMPCConfig();
            config.ControlledApplication = IpPbxMPCConfig.ControlledApp.WMP;
            config.Apps = new IpPbxApp[] { new IpPbxNoneApp(), new IpPbxGeneric(), new IpPbxWinamp(), new IpPbxBrowseAmp(), new IpPbxWMP(), new IpPbxSoundbBridge() };
            config.EventsToReactOn = events;
            config.SpeedDialKeys = new ArrayList(keys);
            return config;
        }

        [Fact]
        public void StartsLoggedInWithBothPagesAndTheTrayMenu()
        {
            using (RunningForm app = new RunningForm())
            {
                Assert.Equal("Logged in", app.Text("statusBarPanelState"));
                Assert.Equal("Server: localhost, User: alice", app.UI(() => ((StatusBarPanel)app["statusBarPanelState"]).ToolTipText));
                Assert.True(app.UI(() => ((TabPage)app["tabPage2"]).Enabled));
                Assert.Equal(2, app.UI(() => ((TabControl)app["tabControl1"]).TabPages.Count));
                Assert.Equal(new[] { "&Restore", "&Minimize", "-", "&Login settings...", "&Debug", "-", "E&xit" },
                    app.UI(() => ((ContextMenu)app["contextMenu1"]).MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
                Assert.Equal(new object[] { "Bob", "Carol" }, app.UI(() => ((CheckedListBox)app["checkedListBoxSpeedDials"]).Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                Assert.Equal("1.3.0.0", app.Text("labelVersion"));
            }
        }

        [Theory]
        [InlineData(true, false, "localhost", "", "bob", "Server: localhost, User: bob")]
        [InlineData(true, false, "no-such-host.invalid", "localhost", "bob", "Server: localhost, User: bob")]
        [InlineData(true, true, "", "", "bob", "Server: HOST, User: bob")]
        [InlineData(false, false, "localhost", "", "", "Server: localhost, User: USER")]
        public void LogsInByItselfWithEachSetting(bool useUserName, bool auto, string server, string fallback, string user, string tooltip)
        {
            IpPbxMPCConfig config = Settings(0);
            config.SelfLogin = true;
            config.UseUserName = useUserName;
            config.UserName = user;
            config.AutoServerSelection = auto;
            config.ServerName = server;
            config.FallbackServerName = fallback;
            using (RunningForm app = new RunningForm(config))
            {
                Assert.Equal("Logged in", app.Text("statusBarPanelState"));
                Assert.Equal(tooltip.Replace("HOST", System.Net.Dns.GetHostName()).Replace("USER", Environment.UserName),
                    app.UI(() => ((StatusBarPanel)app["statusBarPanelState"]).ToolTipText));
                Assert.Equal(1, (int)app["UserID"]);
            }
        }

        [Fact]
        public void AnEmptyServerNameLeavesTheProgramNotLoggedIn()
        {
            IpPbxMPCConfig config = Settings(0);
            config.SelfLogin = true;
            using (RunningForm app = new RunningForm(config))
            {
                Assert.Equal("Not logged in", app.Text("statusBarPanelState"));
                Assert.False(app.UI(() => ((TabPage)app["tabPage2"]).Enabled));
            }
        }

        [Fact]
        public void LoginSettingsChangedWithOkLogInAgain()
        {
            using (RunningForm app = new RunningForm())
            {
                app.Form.BeginInvoke(new Action(() => app.Click("menuItemLoginSettings_Click")));
                AdvancedDlg dlg = null;
                for (int i = 0; i < 100 && dlg == null; i++, Thread.Sleep(50))
                    dlg = app.UI(() => Application.OpenForms.OfType<AdvancedDlg>().FirstOrDefault());
                app.UI(() =>
                {
                    dlg.SelfLogin = true;
                    dlg.ServerName = "localhost";
                    dlg.UseUserName = true;
                    dlg.UserName = "carol";
                    dlg.DialogResult = DialogResult.OK;
                });
                string tooltip = null;
                for (int i = 0; i < 100 && tooltip != "Server: localhost, User: carol"; i++, Thread.Sleep(50))
                    tooltip = app.UI(() => ((StatusBarPanel)app["statusBarPanelState"]).ToolTipText);
                Assert.Equal("Server: localhost, User: carol", tooltip);
                Assert.True(app.Config.SelfLogin);
            }
        }

        [Fact]
        public void ChoosingAnApplicationEnablesOptionsWhereItHasThem()
        {
            using (RunningForm app = new RunningForm())
            {
                app.UI(() => ((ComboBox)app["comboBoxApp"]).SelectedIndex = 3);
                Assert.Equal(IpPbxMPCConfig.ControlledApp.BrowseAmp, app.Config.ControlledApplication);
                Assert.True(app.UI(() => ((Button)app["buttonOptions"]).Enabled));
                app.UI(() => ((ComboBox)app["comboBoxApp"]).SelectedIndex = 4);
                Assert.Equal("Windows Media Player", app.UI(() => ((ComboBox)app["comboBoxApp"]).Text));
                Assert.False(app.UI(() => ((Button)app["buttonOptions"]).Enabled));
            }
        }

        [Fact]
        public void ACallOnAnyLinePausesThePlayerUntilAllLinesAreIdle()
        {
            using (RunningForm app = new RunningForm(Settings(0)))
            {
                app.Check("checkBoxInactiveLines", true);
                app.LineManager("line 0 cmsDIALING");
                Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
                Assert.Equal("Paused", app.Text("statusBarPanelPaused"));

                // a second call neither pauses again nor resumes; the user played on meanwhile
                Player.controls.play();
                app.LineManager("line 1 cmsOFFERING");
                app.LineManager("line 0 cmsIDLE");
                Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
                Player.controls.pause();
                app.LineManager("line 1 cmsCOMPLETE");
                Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
                Assert.Equal("", app.Text("statusBarPanelPaused"));
            }
        }

        [Fact]
        public void ACheckedSpeedDialKeyInUsePausesThePlayer()
        {
            using (RunningForm app = new RunningForm(Settings(0)))
            {
                app.Check("checkBoxUseSpeedDials", true);
                app.UI(() => ((CheckedListBox)app["checkedListBoxSpeedDials"]).SetItemChecked(1, true));
                Assert.Equal(new ArrayList { 2 }, app.Config.SpeedDialKeys);

                // key 1 is not checked; key 2 comes second in the list, after the unnamed key 0
                app.LineManager("key 1 cmsSDKEY_IN_USE");
                Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
                app.LineManager("key 2 cmsSDKEY_IN_USE");
                Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
                app.LineManager("key 2 0");
                Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
            }
        }

        [Theory]
        [InlineData(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey | IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState, true, true)]
        [InlineData(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey, true, false)]
        [InlineData(IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState, false, true)]
        [InlineData((IpPbxMPCConfig.IpPbxEvents)0, false, false)]
        public void OnlyTheMonitoredEventsPauseThePlayer(IpPbxMPCConfig.IpPbxEvents events, bool lineCounts, bool keyCounts)
        {
            using (RunningForm app = new RunningForm(Settings(events, 2)))
            {
                app.LineManager("line 0 cmsDIALING");
                Assert.Equal(lineCounts, Player.playState == WMPPlayState.wmppsPaused);
                app.LineManager("key 2 cmsSDKEY_IN_USE");
                app.LineManager("line 0 cmsIDLE");
                Assert.Equal(keyCounts, Player.playState == WMPPlayState.wmppsPaused);
                app.LineManager("key 2 0");
                Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
            }
        }

        [Theory]
        [InlineData(MISTATUS.MISTATUS_BUSY, MISTATUS.MISTATUS_BUSY)]
        [InlineData(MISTATUS.MISTATUS_IDLE, MISTATUS.MISTATUS_ONLINE)]
        public void MessengerShowsOnThePhoneDuringACall(MISTATUS before, MISTATUS after)
        {
            IpPbxMPCConfig config = Settings(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey);
            config.UpdateMessengerStatus = true;
            new Messenger().MyStatus = before;
            using (RunningForm app = new RunningForm(config))
            {
                app.LineManager("line 0 cmsDIALING");
                Assert.Equal(MISTATUS.MISTATUS_ON_THE_PHONE, new Messenger().MyStatus);
                Assert.Equal("MSN: On the phone", app.Text("statusBarPanelMessengerState"));
                app.LineManager("line 0 cmsIDLE");
                Assert.Equal(after, new Messenger().MyStatus);
            }
        }

        [Fact]
        public void SettingsAreKeptAcrossARestart()
        {
            string home;
            using (RunningForm app = new RunningForm())
            {
                home = app.Home;
                app.UI(() => ((ComboBox)app["comboBoxApp"]).SelectedIndex = 5);
                app.Check("checkBoxInactiveLines", true);
                app.Check("checkBoxUpdMessenger", true);
                ((IpPbxSoundbBridge)app.Config.Apps[5]).Address = "soundbridge.example";
            }
            using (RunningForm app = new RunningForm(null, home))
            {
                Assert.Equal(5, app.UI(() => ((ComboBox)app["comboBoxApp"]).SelectedIndex));
                Assert.True(app.UI(() => ((CheckBox)app["checkBoxInactiveLines"]).Checked));
                Assert.True(app.UI(() => ((CheckBox)app["checkBoxUpdMessenger"]).Checked));
                Assert.Equal("soundbridge.example", ((IpPbxSoundbBridge)app.Config.Apps[5]).Address);
            }
        }

        [Fact]
        public void DebugFromTheMenuWritesTheLog()
        {
            using (RunningForm app = new RunningForm())
            {
                app.Click("menuItemDebug_Click");
                app.Check("checkBoxInactiveLines", true);
                app.LineManager("line 0 cmsDIALING");
                app.Click("menuItemDebug_Click");
                string log = File.ReadAllText(Directory.GetFiles(app.Home, "*IpPbxController.log").Single());
                Assert.Contains("#### Debug enabled ####", log);
                Assert.Contains("Set \"Paused\"", log);
            }
        }

        [Fact]
        public void ExitFromTheTrayMenuSavesTheSettingsAndReleasesTheUser()
        {
            IpPbxMPCConfig config = Settings(0);
            config.SelfLogin = true;
            config.ServerName = "localhost";
            RunningForm app = new RunningForm(config);
            string file = (string)app["ConfigFilename"];
            File.Delete(file);
            app.Click("menuItemExit_Click");
            app.Dispose();
            Assert.Contains("<ServerName>localhost</ServerName>", File.ReadAllText(file));
        }

        [Fact]
        public void OlderSettingsFilesGainTheMissingApplications()
        {
            IpPbxMPCConfig three = Settings(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey);
            three.Apps = new IpPbxApp[] { new IpPbxGeneric(), new IpPbxWinamp(), new IpPbxBrowseAmp { PauseURL = "http://localhost:888/p" } };
            using (RunningForm app = new RunningForm(three))
            {
                Assert.Equal(new[] { typeof(IpPbxNoneApp), typeof(IpPbxGeneric), typeof(IpPbxWinamp), typeof(IpPbxBrowseAmp), typeof(IpPbxWMP), typeof(IpPbxSoundbBridge) },
                    app.Config.Apps.Select(a => a.GetType()));
                Assert.Equal("http://localhost:888/p", ((IpPbxBrowseAmp)app.Config.Apps[3]).PauseURL);
                Assert.Equal(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey, app.Config.EventsToReactOn);
            }

            IpPbxMPCConfig five = Settings(IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey);
            five.Apps = new IpPbxApp[] { new IpPbxNoneApp(), new IpPbxGeneric(), new IpPbxWinamp(), new IpPbxBrowseAmp { PauseURL = "http://localhost:888/p" }, new IpPbxWMP() };
            using (RunningForm app = new RunningForm(five))
            {
                Assert.Equal(new[] { typeof(IpPbxNoneApp), typeof(IpPbxGeneric), typeof(IpPbxWinamp), typeof(IpPbxBrowseAmp), typeof(IpPbxWMP), typeof(IpPbxSoundbBridge) },
                    app.Config.Apps.Select(a => a.GetType()));
                Assert.Equal("http://localhost:888/p", ((IpPbxBrowseAmp)app.Config.Apps[3]).PauseURL);
                Assert.Equal(IpPbxMPCConfig.ControlledApp.WMP, app.Config.ControlledApplication);
            }
        }
    }
}
