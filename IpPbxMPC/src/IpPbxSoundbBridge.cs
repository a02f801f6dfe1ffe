using System;
using SoundbridgeLib;

namespace IpPbxMPC
{
	/// <summary>
	/// A Roku Soundbridge at Address, driven over its RCP connection.
	/// </summary>
	public class IpPbxSoundbBridge : IpPbxApp
	{
		public string Address = "";

		private bool bPaused = false;

		public override void Pause()
		{
			// only a player that plays is paused
			if (!bPaused)
			{
				bPaused = Control(PlaybackState.Play);
			}
		}
		public override void UnPause()
		{
			// only a pause of its own is resumed, and only while the player is still paused
			if (bPaused)
			{
				Control(PlaybackState.Pause);
				bPaused = false;
			}
		}
		public override bool ShowOptionsDlg()
		{
			OptionsDlg dlg = new OptionsDlg("Soundbridge", new string[] {"Address of the Soundbridge:"},
											new string[] {Address});
			if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return false;
			}
			Address = dlg[0];
			return true;
		}
		public override bool HasOptions()
		{
			return true;
		}

		// Connects and, in the given state, pauses a playing player or plays a paused one; says
		// whether it did.
		private bool Control(PlaybackState from)
		{
			try
			{
				using (Soundbridge sb = new Soundbridge())
				{
					sb.Connect(Address);
					bool bChange = (sb.TransportState == from);
					if (bChange && from == PlaybackState.Play)
					{
						sb.Pause();
					}
					else if (bChange)
					{
						sb.Play();
					}
					sb.Disconnect();
					return bChange;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
