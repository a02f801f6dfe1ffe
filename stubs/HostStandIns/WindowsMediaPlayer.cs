// Stand-in for Windows Media Player and its IpPbx control plug-in, which cannot run here: one
// player for the process, which starts playing and prints one line for each change.
using System;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }

    public class WMPCore
    {
        public WMPPlayState playState = WMPPlayState.wmppsPlaying;
        public readonly WMPControls controls;

        public WMPCore()
        {
            controls = new WMPControls(this);
        }
    }

    public class WMPControls
    {
        private readonly WMPCore _core;

        public WMPControls(WMPCore core)
        {
            _core = core;
        }

        public void play() { Set(WMPPlayState.wmppsPlaying); }
        public void pause() { Set(WMPPlayState.wmppsPaused); }
        public void stop() { Set(WMPPlayState.wmppsStopped); }

        private void Set(WMPPlayState state)
        {
            _core.playState = state;
            Console.WriteLine("Windows Media Player stand-in: " + state);
        }
    }
}

namespace WMPCtrlPlugin
{
    public class CIpPbxWMPCtrlClass
    {
        /// <summary>
        /// The running player; null while no player runs.
        /// </summary>
        public static WMPLib.WMPCore Player = new WMPLib.WMPCore();

        public bool Running { get { return Player != null; } }

        public object Core { get { return Player; } }
    }
}
