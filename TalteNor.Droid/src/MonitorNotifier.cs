namespace TalteNor.Droid
{
	using Org.Altbeacon.Beacon;
	using System;
	/// <summary>
	/// Derives from Java.Lang.Object so AltBeacon can call it through IMonitorNotifier. Each region
	/// change is forwarded as an event with MonitorEventArgs, as RangeNotifier forwards ranging.
	/// </summary>
	public class MonitorNotifier : Java.Lang.Object, IMonitorNotifier
	{
		public event EventHandler<MonitorEventArgs> DetermineStateForRegionComplete;
		public event EventHandler<MonitorEventArgs> EnterRegionComplete;
		public event EventHandler<MonitorEventArgs> ExitRegionComplete;

		public void DidDetermineStateForRegion(int state, Region region)
		{
			DetermineStateForRegionComplete?.Invoke(this, new MonitorEventArgs { Region = region, State = state });
		}

		public void DidEnterRegion(Region region)
		{
			EnterRegionComplete?.Invoke(this, new MonitorEventArgs { Region = region });
		}

		public void DidExitRegion(Region region)
		{
			ExitRegionComplete?.Invoke(this, new MonitorEventArgs { Region = region });
		}
	}
}
