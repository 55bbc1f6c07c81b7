/*
 * An empty class whose only member is a parameterless constructor that does nothing.
 */
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Org.Altbeacon.Beacon;
using Org.Altbeacon.Beacon.Distance;
using Java.Lang;

namespace AltBeaconOrg.BoundBeacon
{
    public class Beacon
    {
        public Beacon()
        {
        }
    }
}
