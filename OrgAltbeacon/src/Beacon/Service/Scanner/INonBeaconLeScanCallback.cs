using Android.Runtime;

namespace Org.Altbeacon.Beacon.Service.Scanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", "", "Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallbackInvoker")]
	public partial interface INonBeaconLeScanCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']/method[@name='onNonBeaconLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallbackInvoker, AltBeaconBinding")]
		void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2);

	}
}
