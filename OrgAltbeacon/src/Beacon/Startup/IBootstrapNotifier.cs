/*
 * Binds an obsolete Java notifier interface that extends IMonitorNotifier and adds only a
 * read-only ApplicationContext property; any C# use of it raises an Obsolete warning.
 */
using System;
using Android.Runtime;

namespace Org.Altbeacon.Beacon.Startup {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.startup']/interface[@name='BootstrapNotifier']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("org/altbeacon/beacon/startup/BootstrapNotifier", "", "Org.Altbeacon.Beacon.Startup.IBootstrapNotifierInvoker")]
	public partial interface IBootstrapNotifier : IMonitorNotifier {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.startup']/interface[@name='BootstrapNotifier']/method[@name='getApplicationContext' and count(parameter)=0]"
		global::Android.Content.Context? ApplicationContext {
			// The getter maps to the Java getApplicationContext method, which takes no arguments
			// and returns an android.content.Context per its signature, and the C# type is
			// nullable.
			[Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler:Org.Altbeacon.Beacon.Startup.IBootstrapNotifierInvoker, AltBeaconBinding")]
			get;
		}

	}
}
