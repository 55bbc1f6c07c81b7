/*
 * Lets managed code call requestBeaconData on any Java object that implements
 * org.altbeacon.beacon.client.BeaconDataFactory, and lets Java reach a managed implementation of
 * that interface. The constructor first checks the object's type, then pins its runtime class as a
 * global reference. The method ID is looked up on that class on first call and cached per
 * instance, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Client {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.client.BeaconDataFactory when no
	/// managed class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/client/BeaconDataFactory", DoNotGenerateAcw=true)]
	internal partial class IBeaconDataFactoryInvoker : global::Java.Lang.Object, IBeaconDataFactory {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/client/BeaconDataFactory", typeof (IBeaconDataFactoryInvoker));

		/// <summary>
		/// The interface's own class, used only to test instances in Validate; ThresholdClass
		/// returns the object's runtime class instead.
		/// </summary>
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

		IntPtr class_ref;

		public static IBeaconDataFactory? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBeaconDataFactory> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a wrong object fails with
		/// InvalidCastException naming its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.client.BeaconDataFactory'.");
			return handle;
		}

		/// <summary>
		/// Zeroing the field after deletion keeps a second Dispose from deleting the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconDataFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference would lapse when the current JNI frame ends, so a global one
			// is kept and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and caches it in the static field for every later
		/// Java call.
		/// </summary>
		static Delegate GetRequestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler ()
		{
			if (cb_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_ == null)
				cb_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RequestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_);
			return cb_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		}

		/// <summary>
		/// Called from Java into a managed implementation; arguments are wrapped without taking
		/// their references, which Java still owns.
		/// </summary>
		static void n_RequestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconDataFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Beacon> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<IBeaconDataNotifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RequestBeaconData (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call, which resolves the ID against the runtime class in class_ref.
		/// </summary>
		IntPtr id_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		public unsafe void RequestBeaconData (Beacon p0, IBeaconDataNotifier p1)
		{
			if (id_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_ == IntPtr.Zero)
				id_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNIEnv.GetMethodID (class_ref, "requestBeaconData", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconDataNotifier;)V");
			JValue* __args = stackalloc JValue [2];
			// A null argument is passed to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_requestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_, __args);
		}
	}
}
