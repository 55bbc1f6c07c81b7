using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangeState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangeState", DoNotGenerateAcw=true)]
	public partial class RangeState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Shared member cache for every RangeState wrapper. A mismatch with the Register name
		/// makes method and field lookups fail at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RangeState", typeof (RangeState));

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
		/// Wraps a Java RangeState that already exists. The transfer argument decides whether
		/// javaReference is adopted or only borrowed.
		/// </summary>
		protected RangeState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
