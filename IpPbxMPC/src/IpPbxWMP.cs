using System.Windows.Forms;
using System.Xml.Serialization;
using WMPLib;
using WMPCtrlPlugin;

namespace IpPbxMPC
{
	/// <summary>
	/// Windows Media Player Integration Implementation
	/// </summary>
	[XmlRoot("IpPbxWMP", Namespace="http://www.pbxvendor.example/IpPbxMPCConfig", IsNullable=false)]
	public class IpPbxWMP : IpPbxApp
	{
        #region Fields (2) 

        [XmlIgnore]
        private bool bPaused;
        [XmlIgnore]
        private WMPCore wmpCore = null;

        #endregion Fields 

        #region Constructors (1) 

		public IpPbxWMP() {
            GetWMPCore();
            bPaused = false;
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (4) 

		public override void Pause()
		{
            GetWMPCore();

            // Pauses only while playback is actually running, so a player the user stopped or
            // paused before the call is left alone.
            if(wmpCore != null 
                && !bPaused 
                && (wmpCore.playState == WMPLib.WMPPlayState.wmppsPlaying) )
            {
                wmpCore.controls.pause();
                // Records that this plug-in caused the pause; UnPause acts only when this flag is
                // set.
                bPaused = true;
            }
        }
		public override void UnPause()
		{
            GetWMPCore();

			// Resumes only a pause this plug-in made and only if the player is still paused, so a
			// user who stopped playback during the call is not overridden.
			if(wmpCore != null 
                && bPaused 
                && (wmpCore.playState == WMPLib.WMPPlayState.wmppsPaused) )
			{
				wmpCore.controls.play();
			}
            bPaused = false;
		}
		public override bool ShowOptionsDlg()
		{
			return false;
		}
		public override bool HasOptions()
		{
			return false;
		}

        // Private Methods (1) 

        private void GetWMPCore()
        {
            // The core is looked up again on every call; when the player is not running, there is
            // none.
            CIpPbxWMPCtrlClass WMPCtrlPlugin 
                = new CIpPbxWMPCtrlClass();

            // find the wmp
            wmpCore = null;
            if(WMPCtrlPlugin.Running) {
                wmpCore = (WMPLib.WMPCore) WMPCtrlPlugin.Core;
            }
        }

        #endregion Methods 
	}
}
