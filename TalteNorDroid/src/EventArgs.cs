/*
 * Event payloads for beacon callbacks: a Region with its monitoring state, or a Region with the
 * beacons ranged in it.
 */
using Org.Altbeacon.Beacon;
using System;
using System.Collections.Generic;

namespace TalteNor.Droid
{
	public class MonitorEventArgs : EventArgs
	{
		public Region Region { get; set; }
		public int State { get; set; }
	}

	public class RangeEventArgs : EventArgs
	{
		public Region Region { get; set; }
		public ICollection<Beacon> Beacons { get; set; }
	}
}
