using System;
using System.Diagnostics;

using CLMGRLib;
using MessengerAPI;

namespace IpPbxMPC
{
	public partial class MainForm
	{
// ##################################################################################################################
// Login to the telephony client ####################################################################################
// ##################################################################################################################

		// Creates the line manager once and logs in with the login settings; the status bar shows
		// the outcome. Any failure returns false.
		private bool ConnectAndLogin()
		{
			string sMember = "ConnectAndLogin";
			string server  = null;
			string user    = null;

			try
			{
				if (clmgr == null)
				{
					clmgr = new ClientLineMgrClass();
					clmgr.LineMgrNotification += new LineMgrNotificationHandler(OnLineMgrNotification);
				}

				if (Config.SelfLogin)
				{
					string backupServer = Config.FallbackServerName;
					server = Config.ServerName;
					if (Config.AutoServerSelection)
					{
						clmgr.DispGetServerFromAutoDetection(out server, out backupServer);
					}
					user = Config.UseUserName ? Config.UserName : Environment.UserName;

					if (UserID != 0)
					{
						clmgr.DispReleaseUser(UserID);
						UserID = 0;
					}
					clmgr.DispInitEx(server, backupServer);
					UserID = clmgr.DispRegisterUser(user);
				}
				// use the logon the telephony client already holds
				clmgr.DispGetLogonInfo(out server, out user);
				Out(tsGeneral,TraceLevel.Info,sMember,"logged in: " + server + ", " + user);
				UpdateStatusBar("Logged in", server, user);
			}
			catch (Exception e)
			{
				Out(tsGeneral,TraceLevel.Error,sMember,e.ToString());
				UpdateStatusBar("Not logged in", server, user);
				return false;
			}

			// show the saved settings; the handlers of the check boxes apply them
			checkBoxInactiveLines.Checked = (Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.NonActiveLineKey) != 0;
			checkBoxUseSpeedDials.Checked = (Config.EventsToReactOn & IpPbxMPCConfig.IpPbxEvents.SpeedDialKeyState) != 0;
			checkBoxUpdMessenger.Checked  = Config.UpdateMessengerStatus;
			InitSpeedDialNames();
			return true;
		}

		private void checkBoxUpdMessenger_CheckedChanged(object sender, System.EventArgs e)
		{
			Config.UpdateMessengerStatus = checkBoxUpdMessenger.Checked;
			if (checkBoxUpdMessenger.Checked)
			{
				if (mess == null)
				{
					mess = new Messenger();
					mess.OnMyStatusChange += new MessengerStatusChangeHandler(OnMessengerStatusChanged);
				}
				OnMessengerStatusChanged(0, mess.MyStatus);
			}
			else if (mess != null)
			{
				mess.OnMyStatusChange -= new MessengerStatusChangeHandler(OnMessengerStatusChanged);
				mess = null;
				statusBarPanelMessengerState.Text = "";
				UpdateNotifyIconTooltip();
			}
		}
	}
}
