/*
 * Binds the Java simulator interface so that its single getBeacons method appears in C# as a
 * read-only, nullable Beacons list.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Altbeacon.Beacon.Simulator {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.simulator']/interface[@name='BeaconSimulator']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/simulator/BeaconSimulator", "", "Org.Altbeacon.Beacon.Simulator.IBeaconSimulatorInvoker")]
	public partial interface IBeaconSimulator : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.simulator']/interface[@name='BeaconSimulator']/method[@name='getBeacons' and count(parameter)=0]"
		global::System.Collections.Generic.IList<Beacon>? Beacons {
			// The Java method returns a java.util.List, per its signature, and the binding
			// presents it as IList<Beacon>; because the type is nullable, callers should allow for
			// null.
			[Register ("getBeacons", "()Ljava/util/List;", "GetGetBeaconsHandler:Org.Altbeacon.Beacon.Simulator.IBeaconSimulatorInvoker, AltBeaconBinding")]
			get;
		}

	}
}
