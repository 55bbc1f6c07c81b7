using Android.Runtime;

namespace Org.Altbeacon.Beacon.Service.Scanner {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", "", "Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallbackInvoker")]
	public partial interface ICycledLeScanCallback : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onCycleEnd' and count(parameter)=0]"
		[Register ("onCycleEnd", "()V", "GetOnCycleEndHandler:Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallbackInvoker, AltBeaconBinding")]
		void OnCycleEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onLeScan' and count(parameter)=4 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='long']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[BJ)V", "GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJHandler:Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallbackInvoker, AltBeaconBinding")]
		void OnLeScan (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2, long p3);

	}
}
