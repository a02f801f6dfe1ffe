namespace IpPbxMPC
{
	/// <summary>
	/// No application is controlled: nothing is paused or resumed.
	/// </summary>
	public class IpPbxNoneApp : IpPbxApp
	{
		public override void Pause()
		{
		}
		public override void UnPause()
		{
		}
		public override bool ShowOptionsDlg()
		{
			return false;
		}
		public override bool HasOptions()
		{
			return false;
		}
	}
}
