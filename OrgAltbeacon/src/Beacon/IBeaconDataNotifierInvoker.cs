/*
 * Lets managed code call a Java BeaconDataNotifier whose class has no managed binding, and lets
 * Java call back into a managed implementation. The constructor checks the handle against the
 * interface and then pins the object's concrete class in a global reference. BeaconDataUpdate
 * resolves the Java method on that class once and forwards its three arguments. The static n_
 * method turns raw JNI handles from Java back into managed objects and calls the managed
 * BeaconDataUpdate. Dispose releases the class reference before the base object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.BeaconDataNotifier when no managed
	/// class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconDataNotifier", DoNotGenerateAcw=true)]
	internal partial class IBeaconDataNotifierInvoker : global::Java.Lang.Object, IBeaconDataNotifier {
		/// <summary>
		/// Peer metadata keyed by the Java interface name. java_class_ref and ThresholdType both
		/// read from it, so Validate checks against the interface class, not the object's concrete
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconDataNotifier", typeof (IBeaconDataNotifierInvoker));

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
		/// Global reference to the wrapped object's concrete Java class. It is set in the
		/// constructor, freed in Dispose, and is IntPtr.Zero once released.
		/// </summary>
		IntPtr class_ref;

		public static IBeaconDataNotifier? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBeaconDataNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base constructor call, so a handle to an object that does not
			// implement the interface throws before any wrapper state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.BeaconDataNotifier'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to IntPtr.Zero makes a repeated Dispose skip the delete instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconDataNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that lasts only for the current JNI frame.
			// It is promoted to a global one for later calls, and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_;
#pragma warning disable 0169
		static Delegate GetBeaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_Handler ()
		{
			// The delegate over n_BeaconDataUpdate is built on first request and cached in the
			// static field, so later requests reuse the same one.
			if (cb_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_ == null)
				cb_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_BeaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_);
			return cb_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_;
		}

		static void n_BeaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Java calls in here. The handles belong to the caller's frame, hence DoNotTransfer,
			// and each is mapped to its managed peer before dispatch.
			var __this = global::Java.Lang.Object.GetObject<IBeaconDataNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Beacon> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<IBeaconData> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Client.DataProviderException> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.BeaconDataUpdate (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		IntPtr id_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_;
		public unsafe void BeaconDataUpdate (Beacon p0, IBeaconData p1, Org.Altbeacon.Beacon.Client.DataProviderException p2)
		{
			// The method ID is cached per instance and looked up on this object's own class;
			// IntPtr.Zero means it has not been resolved yet.
			if (id_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_ == IntPtr.Zero)
				id_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_ = JNIEnv.GetMethodID (class_ref, "beaconDataUpdate", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconData;Lorg/altbeacon/beacon/client/DataProviderException;)V");
			JValue* __args = stackalloc JValue [3];
			// A null managed argument becomes a null Java reference. The exception argument is
			// cast to Throwable to reach its handle.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_beaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_, __args);
		}
	}
}
