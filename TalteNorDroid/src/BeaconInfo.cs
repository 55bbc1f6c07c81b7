/*
 * Pairs a detected beacon with the time it was last seen, which AndroidAltBeacons compares against
 * its exit timeout.
 */
using Org.Altbeacon.Beacon;
using System;

namespace TalteNor.Droid
{
    public class BeaconInfo
    {
        public Beacon Beacon { get; set; }
        public DateTime LastFound { get; set; }
    }
    public class RemovedBeacon
    {
        public DateTime RemovedTime { get; set; }
        public Beacon Beacon { get; set; }
    }
}
