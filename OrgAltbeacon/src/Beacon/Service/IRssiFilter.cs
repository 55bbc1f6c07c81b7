/*
 * Exposes a Java RSSI filter interface to C# through the Android binding layer. Each member
 * carries a Register attribute that names the Java method, its JNI signature and a handler on
 * IRssiFilterInvoker in the AltBeaconBinding assembly. AddMeasurement takes one value at a time as
 * a boxed Java.Lang.Integer, so a Java null can be passed. CalculateRssi returns a double,
 * matching the "()D" signature. NoMeasurementsAvailable and MeasurementCount let a caller inspect
 * the filter's measurement state before asking for a result.
 */
using Android.Runtime;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RssiFilter", "", "Org.Altbeacon.Beacon.Service.IRssiFilterInvoker")]
	public partial interface IRssiFilter : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='addMeasurement' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler:Org.Altbeacon.Beacon.Service.IRssiFilterInvoker, AltBeaconBinding")]
		void AddMeasurement (Java.Lang.Integer p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='calculateRssi' and count(parameter)=0]"
		[Register ("calculateRssi", "()D", "GetCalculateRssiHandler:Org.Altbeacon.Beacon.Service.IRssiFilterInvoker, AltBeaconBinding")]
		double CalculateRssi ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='noMeasurementsAvailable' and count(parameter)=0]"
		[Register ("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler:Org.Altbeacon.Beacon.Service.IRssiFilterInvoker, AltBeaconBinding")]
		bool NoMeasurementsAvailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='getMeasurementCount' and count(parameter)=0]"
		int MeasurementCount {
			// The attribute sits on the getter because the Java side has a getMeasurementCount
			// method that takes no arguments and returns int, per the "()I" signature.
			[Register ("getMeasurementCount", "()I", "GetGetMeasurementCountHandler:Org.Altbeacon.Beacon.Service.IRssiFilterInvoker, AltBeaconBinding")]
			get;
		}
	}
}
