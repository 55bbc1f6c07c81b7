/*
 * Gives .NET a typed wrapper for Java objects of class org.altbeacon.beacon.distance.AndroidModel.
 * The shown members only tie the type to its JNI class through the shared peer table and wrap
 * existing Java objects; no Java method of the class is reachable from this code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Distance {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.distance']/class[@name='AndroidModel']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/distance/AndroidModel", DoNotGenerateAcw=true)]
	public partial class AndroidModel : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/distance/AndroidModel", typeof (AndroidModel));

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
		/// Used when a Java object of this class is handed to managed code; transfer decides
		/// whether the wrapper owns the reference.
		/// </summary>
		protected AndroidModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
