/*
 * Wraps the Java class org.altbeacon.bluetooth.BleAdvertisement so managed code can build one from
 * raw bytes and read its list of Pdu objects. All JNI work goes through the static _members table,
 * which resolves the Java constructor and methods by name and signature. The constructor creates
 * the Java object only when this instance is not already bound to one, and the Pdus getter calls
 * getPdus over JNI. For calls coming from Java, the Register attribute on Pdus names
 * GetGetPdusHandler, whose cached delegate routes them to n_GetPdus and so to any managed override
 * of Pdus.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Bluetooth {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BleAdvertisement']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BleAdvertisement", DoNotGenerateAcw=true)]
	public class BleAdvertisement : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JNI class name; every call below looks up its Java constructor or method
		/// here by signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BleAdvertisement", typeof (BleAdvertisement));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BleAdvertisement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe BleAdvertisement (byte[]? bytes)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the runtime already bound this instance to a Java object, so
			// creating another would leave it unused.
			if (Handle != IntPtr.Zero)
				return;

			// The managed array is copied into a new Java byte[] local reference, which is the
			// single constructor argument.
			global::System.IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// The returned local reference becomes this peer's handle, and TransferLocalRef
				// gives the peer ownership of it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (bytes != null) {
					// Copies the Java array back into bytes, so a change the Java constructor made
					// shows in the caller's array, then frees the local reference.
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps bytes reachable until the JNI work above has finished.
				GC.KeepAlive (bytes);
			}
		}

		static Delegate? cb_getPdus;
#pragma warning disable 0169
		static Delegate GetGetPdusHandler ()
		{
			if (cb_getPdus == null)
				cb_getPdus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPdus);
			return cb_getPdus;
		}

		/// <summary>
		/// Entry point for Java callers: finds the managed peer for the Java this without taking
		/// its reference, reads the virtual Pdus so a managed override answers, and returns the
		/// list as a Java local reference.
		/// </summary>
		static IntPtr n_GetPdus (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BleAdvertisement __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BleAdvertisement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Altbeacon.Bluetooth.Pdu>.ToLocalJniHandle (__this.Pdus);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Altbeacon.Bluetooth.Pdu>? Pdus {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BleAdvertisement']/method[@name='getPdus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPdus", "()Ljava/util/List;", "GetGetPdusHandler")]
			get {
				const string __id = "getPdus.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is handed to a JavaList wrapper, which owns it
					// from here on.
					return global::Android.Runtime.JavaList<global::Org.Altbeacon.Bluetooth.Pdu>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
