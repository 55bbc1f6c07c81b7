/*
 * Lets managed code read the beacon list of a Java BeaconSimulator, and lets Java read it from a
 * managed implementation. The Beacons getter resolves getBeacons on the wrapped object's class
 * once, calls it, and wraps the returned java.util.List as a managed list. Java requests reach
 * n_GetBeacons, which converts the managed list into a local JNI handle for the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Simulator {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.simulator.BeaconSimulator when no
	/// managed class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/simulator/BeaconSimulator", DoNotGenerateAcw=true)]
	internal partial class IBeaconSimulatorInvoker : global::Java.Lang.Object, IBeaconSimulator {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/simulator/BeaconSimulator", typeof (IBeaconSimulatorInvoker));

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
		/// Global reference to the concrete class of the wrapped object, taken in the constructor
		/// and deleted once in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IBeaconSimulator? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBeaconSimulator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any object that is not a BeaconSimulator with an InvalidCastException naming
			// its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.simulator.BeaconSimulator'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconSimulatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getBeacons;
#pragma warning disable 0169
		static Delegate GetGetBeaconsHandler ()
		{
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacons);
			return cb_getBeacons;
		}

		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconSimulator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list is converted to a local reference that the Java caller's frame then owns.
			return global::Android.Runtime.JavaList<Beacon>.ToLocalJniHandle (__this.Beacons);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up on first access and cached per wrapper because it depends on this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_getBeacons;
		public unsafe global::System.Collections.Generic.IList<Beacon>? Beacons {
			get {
				if (id_getBeacons == IntPtr.Zero)
					id_getBeacons = JNIEnv.GetMethodID (class_ref, "getBeacons", "()Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by Java to the JavaList
				// wrapper, which becomes responsible for releasing it.
				return global::Android.Runtime.JavaList<Beacon>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBeacons), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
