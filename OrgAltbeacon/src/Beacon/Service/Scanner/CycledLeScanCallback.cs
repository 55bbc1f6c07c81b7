/*
 * Lets managed code call a Java object that implements the Java CycledLeScanCallback interface,
 * and lets Java call back into managed implementations of it. Outgoing calls go through OnCycleEnd
 * and OnLeScan. Each looks up a JNI method ID once against class_ref, the object's own Java class,
 * caches it per instance, and then calls through JNI. Incoming calls enter through the static n_
 * methods, which the Get...Handler methods wrap in cached delegates; each n_ method finds the
 * managed peer and forwards to it. The constructor runs Validate before anything else, and Dispose
 * releases the global class reference the constructor created.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Altbeacon.Beacon.Service.Scanner
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
    [global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", DoNotGenerateAcw=true)]
    internal class ICycledLeScanCallbackInvoker : Java.Lang.Object, ICycledLeScanCallback {
        /// <summary>
        /// The interface's Java class, taken from the static peer table; Validate uses it only for
        /// the instance check, while method lookups use the per-object class_ref.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime the shared static peer table that names the Java interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Calls are measured against the wrapped object's concrete Java class rather than the
            // interface, since an interface has no method bodies of its own.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the concrete Java class of the wrapped object, created in the
        /// constructor and released in Dispose; both method ID lookups use it, so it must be set
        /// before either call method runs.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns a managed wrapper for the handle as the interface type; transfer says whether
        /// the caller's JNI reference is taken over or left alone.
        /// </summary>
        public static new ICycledLeScanCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<ICycledLeScanCallback> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle of the wrong Java type throws
        /// InvalidCastException before the base class takes ownership of it.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.service.scanner.CycledLeScanCallback'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check and the reset below let Dispose run more than once without deleting
            // the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public ICycledLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference and the local one is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Built at most once and kept in a static field, so the delegate Java calls through stays
        /// reachable for the life of the process.
        /// </summary>
        static Delegate? cb_onCycleEnd;
#pragma warning disable 0169
        static Delegate GetOnCycleEndHandler ()
        {
            if (cb_onCycleEnd == null)
                cb_onCycleEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCycleEnd);
            return cb_onCycleEnd;
        }

        /// <summary>
        /// Entry point from Java. DoNotTransfer is used because the JNI reference to the receiver
        /// belongs to the Java caller.
        /// </summary>
        static void n_OnCycleEnd (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnCycleEnd ();
        }
#pragma warning restore 0169

        IntPtr id_onCycleEnd;
        public void OnCycleEnd ()
        {
            // A zero ID means the method has not been looked up yet; "()V" means no arguments and
            // a void result.
            if (id_onCycleEnd == IntPtr.Zero)
                id_onCycleEnd = JNIEnv.GetMethodID (class_ref, "onCycleEnd", "()V");
            JNIEnv.CallVoidMethod (Handle, id_onCycleEnd);
        }

        static Delegate? cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
#pragma warning disable 0169
        static Delegate GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJHandler ()
        {
            if (cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ == null)
                cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILJ_V) n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ);
            return cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
        }

        /// <summary>
        /// Converts the Java arguments (device, int, byte[], long) to managed values. The byte
        /// array arrives as a managed copy, so after the managed OnLeScan returns, any changes it
        /// made are copied back into the Java array. p2 is null when Java passed null.
        /// </summary>
        static void n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, long p3)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.OnLeScan (p0, p1, p2!, p3);
            if (p2 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
        }
#pragma warning restore 0169

        IntPtr id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ;
        /// <summary>
        /// Packs the arguments into JValues in signature order; a null device becomes a zero
        /// handle, which Java sees as null.
        /// </summary>
        public unsafe void OnLeScan (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[] p2, long p3)
        {
            if (id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ == IntPtr.Zero)
                id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ = JNIEnv.GetMethodID (class_ref, "onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[BJ)V");
            // Creates a Java copy of p2 for the call, because JNI cannot pass a managed array
            // directly.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod (Handle, id_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBJ, __args);
            // Copying back makes edits Java made to the array visible in the caller's p2; the
            // local array reference is then released.
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

        /// <summary>
        /// Static peer table naming the Java interface; JniPeerMembers, java_class_ref and
        /// ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", typeof (ICycledLeScanCallbackInvoker));
    }
}
