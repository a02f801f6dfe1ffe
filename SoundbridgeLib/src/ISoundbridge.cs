/*
 * Defines a player-control contract (connection, transport commands, shuffle and repeat, position
 * queries) and the enums its state properties report.
 */
using System;

namespace SoundbridgeLib
{
    /// <summary>
    /// GenericError is the first member and so the zero value, meaning default(PlaybackState) reads
    /// as GenericError; connection states sit beside playback states.
    /// </summary>
    public enum PlaybackState
    {
        GenericError,
        Play,
        Pause,
        Next,
        Prev,
        Stop,
        Buffering,
        Disconnected,
        Standby,
    }

    /// <summary>
    /// One is the zero value, so an unset RepeatMode reads as One, not Off.
    /// </summary>
    public enum RepeatMode
    {
        One,
        All,
        Off,
    }

    public interface ISoundbridge
    {
        // Connect to the SB with address
        void Connect(string Address);
        
        // Disconnect from the server
        void Disconnect();

        // Return the connection state to the server
        bool IsConnected { get; }

        void Play();
        void Pause();
        void PlayPause();
        void Next();
        void Previous();
        void Stop();

        bool Shuffle { get; set; }
        RepeatMode RepeatMode { get; set; }
        
        PlaybackState TransportState { get; }
        TimeSpan ElapsedTime { get; }
        TimeSpan TotalTime { get; }

        int CurrentNowPlayingIndex { get; }
    }
}
