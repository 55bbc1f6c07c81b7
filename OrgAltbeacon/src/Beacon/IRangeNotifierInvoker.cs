/*
 * Bridges a Java RangeNotifier whose class has no managed binding, in both directions, for the one
 * ranging callback. Unlike the single-object callbacks, the beacon collection has to be converted
 * between a Java collection and a managed ICollection<Beacon>. When Java calls in, the static
 * handler wraps the incoming collection handle. When managed code calls out, a local JNI reference
 * for the collection is created and deleted around the Java call. The class reference set up in
 * the constructor backs the method lookup and is released by Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.RangeNotifier when no managed class
	/// binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/RangeNotifier", DoNotGenerateAcw=true)]
	internal partial class IRangeNotifierInvoker : global::Java.Lang.Object, IRangeNotifier {
		/// <summary>
		/// Interface metadata; Validate checks handles against the class it resolves, and
		/// ThresholdType reports its managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/RangeNotifier", typeof (IRangeNotifierInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Holds the concrete class as a global reference so method IDs can be resolved against it
		/// after the constructor's JNI frame ends.
		/// </summary>
		IntPtr class_ref;

		public static IRangeNotifier? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRangeNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException, naming the object's real Java class, when the
			// handle does not implement RangeNotifier.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.RangeNotifier'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRangeNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the temporary class reference to a global one, then frees the local so it
			// does not occupy a slot in the frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler ()
		{
			// The delegate is created on first use and cached statically for reuse.
			if (cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == null)
				cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_);
			return cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IRangeNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The collection handle is borrowed from Java, so the managed collection wraps it
			// without taking ownership.
			var p0 = global::Android.Runtime.JavaCollection<Beacon>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Region> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidRangeBeaconsInRegion (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidRangeBeaconsInRegion (System.Collections.Generic.ICollection<Beacon> p0, Region p1)
		{
			if (id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V");
			// The managed collection is turned into a local JNI reference that this method owns.
			// The reference has to stay valid through the call below.
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<Beacon>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_, __args);
			// Deleting the local reference after the call keeps repeated ranging callbacks from
			// piling up local references in the same JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
