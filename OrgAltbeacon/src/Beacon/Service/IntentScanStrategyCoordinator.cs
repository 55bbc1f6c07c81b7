using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='IntentScanStrategyCoordinator']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator", DoNotGenerateAcw=true)]
	public sealed partial class IntentScanStrategyCoordinator : global::Java.Lang.Object {
		/// <summary>
		/// Names the same Java class as the Register attribute, so the two strings have to change
		/// together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/IntentScanStrategyCoordinator", typeof (IntentScanStrategyCoordinator));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The constructor is internal and the class is sealed. Code outside this assembly can
		/// neither subclass this type nor wrap a handle with it, so wrappers come from the runtime
		/// mapping existing Java instances.
		/// </summary>
		internal IntentScanStrategyCoordinator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
