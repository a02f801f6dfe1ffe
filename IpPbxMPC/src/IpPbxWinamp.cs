using System;
using System.Runtime.InteropServices;

namespace IpPbxMPC
{
	/// <summary>
	/// Winamp, driven through the messages its main window takes.
	/// </summary>
	public class IpPbxWinamp : IpPbxApp
	{
		private const uint WM_USER = 0x400;
		private const uint WM_COMMAND = 0x111;
		private const int IsPlaying = 104;				// WM_USER query: 1 playing, 3 paused, 0 stopped
		private const int Playing = 1;
		private const int Paused = 3;
		private const int PlayButton = 40045;
		private const int PauseButton = 40046;

		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "FindWindowW")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		private bool bPaused = false;

		public override void Pause()
		{
			// only a player that plays is paused
			if (!bPaused && State() == Playing)
			{
				Send(WM_COMMAND, PauseButton, 0);
				bPaused = true;
			}
		}
		public override void UnPause()
		{
			// only a pause of its own is resumed, and only while the player is still paused
			if (bPaused)
			{
				if (State() == Paused)
				{
					Send(WM_COMMAND, PlayButton, 0);
				}
				bPaused = false;
			}
		}
		public override bool ShowOptionsDlg()
		{
			return false;
		}
		public override bool HasOptions()
		{
			return false;
		}

		private int State()
		{
			return Send(WM_USER, 0, IsPlaying);
		}

		// Sends to Winamp's window; without a window (or without user32) it answers 0.
		private int Send(uint msg, int wParam, int lParam)
		{
			try
			{
				IntPtr hWnd = FindWindow("Winamp v1.x", null);
				if (hWnd == IntPtr.Zero)
				{
					return 0;
				}
				return SendMessage(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32();
			}
			catch (Exception)
			{
				return 0;
			}
		}
	}
}
