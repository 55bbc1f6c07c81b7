/*
 * Exposes the Java class org.altbeacon.beacon.service.BeaconService to managed code as a subclass
 * of Android.App.Service. A static peer-member table ties the Java class name to this type. The
 * overridden properties hand that table, the Java class handle and the managed type to the base
 * class, and the constructor wraps a Java instance that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService", DoNotGenerateAcw=true)]
	public partial class BeaconService : global::Android.App.Service {
		/// <summary>
		/// Built once and shared by every instance; the string is the JNI form of the Java class
		/// name, with slashes in place of dots.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/BeaconService", typeof (BeaconService));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Handle of the class resolved through the shared table, not of the instance's own
			// runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells the base class whether this wrapper takes over the passed reference or
		/// leaves it with its current owner.
		/// </summary>
		protected BeaconService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
