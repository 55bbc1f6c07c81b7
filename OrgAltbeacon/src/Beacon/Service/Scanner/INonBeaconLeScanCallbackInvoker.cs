/*
 * Bridges callbacks for Bluetooth LE scan results in both directions between managed code and a
 * Java NonBeaconLeScanCallback. Managed calls resolve and cache the Java method ID on the wrapped
 * object's class, marshal the device, an int and a byte array, and invoke Java. Java calls land in
 * the static n_ method, which converts arguments to managed objects and forwards them. In both
 * directions the byte array is copied across and copied back after the call, so edits made on
 * either side reach the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service.Scanner {
	/// <summary>
	/// Wraps a Java object that implements
	/// org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback when no managed class binds its
	/// concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", DoNotGenerateAcw=true)]
	internal partial class INonBeaconLeScanCallbackInvoker : global::Java.Lang.Object, INonBeaconLeScanCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", typeof (INonBeaconLeScanCallbackInvoker));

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
		/// Global class reference created in the constructor and released in Dispose; method
		/// lookups depend on it being non-zero.
		/// </summary>
		IntPtr class_ref;

		public static INonBeaconLeScanCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INonBeaconLeScanCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INonBeaconLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global before it is freed, since a local one would
			// be invalid once this native frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily created delegate for n_OnNonBeaconLeScan, kept for reuse once made.
		/// </summary>
		static Delegate? cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			if (cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		static void n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<INonBeaconLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java bytes into a new managed array; the managed callback works
			// on that copy, not on the Java array itself.
			var p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnNonBeaconLeScan (p0, p1, p2);
			// Writes the callback's edits back into the Java array; for example, if the callback
			// sets p2[0] to 5, the Java caller then sees 5 at index 0.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved on first use against this wrapper's class_ref and reused on later
		/// calls.
		/// </summary>
		IntPtr id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		public unsafe void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2)
		{
			if (id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == IntPtr.Zero)
				id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V");
			// NewArray copies the managed bytes into a fresh Java array that the call receives in
			// place of p2.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB, __args);
			// After the call, Java-side changes are copied into the caller's managed array and the
			// temporary local reference is released; when p2 is null neither step runs.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
	}
}
