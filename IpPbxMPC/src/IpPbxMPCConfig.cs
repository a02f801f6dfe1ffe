using System;
using System.Collections;
using System.Xml.Serialization;

namespace IpPbxMPC
{
	/// <summary>
	/// The settings, kept as XML by MainForm's LoadConfig and SaveConfig; the applications in
	/// Apps are named here so that the XmlSerializer knows them.
	/// </summary>
	[XmlRoot("IpPbxMPCConfig", Namespace="http://www.pbxvendor.example/IpPbxMPCConfig", IsNullable=false)]
	public class IpPbxMPCConfig
	{
		// in the order of the combo box and of Apps
		public enum ControlledApp
		{
			None,
			Generic,
			Winamp,
			BrowseAmp,
			WMP,
			SoundBridge
		}

		[Flags]
		public enum IpPbxEvents
		{
			NonActiveLineKey	= 1,		// any line that is not idle
			SpeedDialKeyState	= 2			// the monitored speed-dial keys
		}

		public ControlledApp	ControlledApplication;
		[XmlArrayItem(typeof(IpPbxNoneApp)), XmlArrayItem(typeof(IpPbxGeneric)), XmlArrayItem(typeof(IpPbxWinamp)),
		 XmlArrayItem(typeof(IpPbxBrowseAmp)), XmlArrayItem(typeof(IpPbxWMP)), XmlArrayItem(typeof(IpPbxSoundbBridge))]
		public IpPbxApp[]		Apps;
		public IpPbxEvents		EventsToReactOn;
		[XmlArrayItem(typeof(int))]
		public ArrayList		SpeedDialKeys = new ArrayList();	// indexes of the monitored keys
		public bool				UpdateMessengerStatus;
		public string			ServerName = "";
		public string			FallbackServerName = "";
		public bool				AutoServerSelection;
		public bool				UseUserName;
		public string			UserName = "";
		public bool				SelfLogin;

		public IpPbxApp this[ControlledApp app]
		{
			get { return Apps[(int)app]; }
		}

		public bool SpeedDialMonitored(int index)
		{
			return SpeedDialKeys.Contains(index);
		}
	}
}
