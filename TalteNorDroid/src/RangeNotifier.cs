/*
 * Turns the AltBeacon library's ranging callback into the .NET DidRangeBeaconsInRegionComplete
 * event. Deriving from Java.Lang.Object lets the Java side hold and call it.
 */
namespace TalteNor.Droid
{
	using Org.Altbeacon.Beacon;
	using System;
	using System.Collections.Generic;
	public class RangeNotifier :Java.Lang.Object, Org.Altbeacon.Beacon.IRangeNotifier
	{
		public event EventHandler<RangeEventArgs> DidRangeBeaconsInRegionComplete;
		public void DidRangeBeaconsInRegion(ICollection<Beacon> beacons, Region region)
		{
			OnDidRangeBeaconsInRegion(beacons, region);
		}

		void OnDidRangeBeaconsInRegion(ICollection<Beacon> beacons, Region region)
		{
			// With no subscriber, the result is dropped.
			DidRangeBeaconsInRegionComplete?.Invoke(this, new RangeEventArgs { Beacons = beacons, Region = region });

		}
	}
}
