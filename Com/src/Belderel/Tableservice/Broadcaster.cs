/*
 * Binds the Java class com/belderel/tableservice/Broadcaster as a sealed managed peer that has no
 * bound methods, so managed code can only hold and pass Java instances of it. All three overridden
 * members read one static JniPeerMembers, which ties the base Java.Lang.Object calls to this Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Broadcaster']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/Broadcaster", DoNotGenerateAcw=true)]
	public sealed partial class Broadcaster : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Broadcaster", typeof (Broadcaster));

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
		/// Only the runtime wraps existing Java references with this constructor. The transfer
		/// argument decides whether the peer takes over the handle, and since there is no public
		/// constructor, managed code cannot create new instances.
		/// </summary>
		internal Broadcaster (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
