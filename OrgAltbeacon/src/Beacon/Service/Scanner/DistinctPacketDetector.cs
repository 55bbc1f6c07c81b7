/*
 * Wraps the Java class DistinctPacketDetector. Managed callers create one with the no-argument
 * constructor, then call IsPacketDistinct with an address string and a raw scan record, or call
 * ClearDetections; both calls dispatch to Java through the shared _members table. Static n_ entry
 * points with lazily cached delegates carry calls from Java to managed overrides in subclasses. On
 * each call, IsPacketDistinct copies its arguments into new Java objects. In a finally block it
 * copies the byte array back and releases those references.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Altbeacon.Beacon.Service.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']"
    [global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", DoNotGenerateAcw=true)]
    public class DistinctPacketDetector : global::Java.Lang.Object {

        /// <summary>
        /// Handle of the Java class, read from the static peer table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                // This Java class is the one calls are measured against, so overrides in managed
                // subclasses are not re-entered by base calls.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one.
        /// </summary>
        protected DistinctPacketDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/constructor[@name='DistinctPacketDetector' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe DistinctPacketDetector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java instance is already bound to this peer.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // "()V" selects the no-argument constructor. The handle is bound before the Java
                // constructor runs, so callbacks during construction find this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Kept static, so Java's delegate for clearDetections is built once and stays reachable.
        /// </summary>
        static Delegate? cb_clearDetections;
#pragma warning disable 0169
        static Delegate GetClearDetectionsHandler ()
        {
            if (cb_clearDetections == null)
                cb_clearDetections = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearDetections);
            return cb_clearDetections;
        }

        /// <summary>
        /// Called from Java; forwards to the managed peer's ClearDetections.
        /// </summary>
        static void n_ClearDetections (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ClearDetections ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='clearDetections' and count(parameter)=0]"
        [global::Android.Runtime.Register ("clearDetections", "()V", "GetClearDetectionsHandler")]
        public virtual unsafe void ClearDetections ()
        {
            // Calls Java clearDetections virtually, with no arguments.
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("clearDetections.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Kept static, so Java's delegate for isPacketDistinct is built once and stays reachable.
        /// </summary>
        static Delegate? cb_isPacketDistinct_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        static Delegate GetIsPacketDistinct_Ljava_lang_String_arrayBHandler ()
        {
            if (cb_isPacketDistinct_Ljava_lang_String_arrayB == null)
                cb_isPacketDistinct_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsPacketDistinct_Ljava_lang_String_arrayB);
            return cb_isPacketDistinct_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Turns the Java String and byte[] into managed copies; either is null when Java passed
        /// null. The bool from the managed override goes back to Java.
        /// </summary>
        static bool n_IsPacketDistinct_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_originMacAddress, IntPtr native_scanRecord)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var originMacAddress = global::Android.Runtime.JNIEnv.GetString (native_originMacAddress, JniHandleOwnership.DoNotTransfer);
            var scanRecord = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_scanRecord, JniHandleOwnership.DoNotTransfer, typeof (byte));
            bool __ret = __this.IsPacketDistinct (originMacAddress!, scanRecord!);
            // The managed array is a copy, so any edits the override made are written back to the
            // Java array.
            if (scanRecord != null)
                global::Android.Runtime.JNIEnv.CopyArray (scanRecord, native_scanRecord);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/method[@name='isPacketDistinct' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [global::Android.Runtime.Register ("isPacketDistinct", "(Ljava/lang/String;[B)Z", "GetIsPacketDistinct_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe bool IsPacketDistinct (string originMacAddress, byte[] scanRecord)
        {
            // Creates Java copies of both arguments as local references; they are freed in the
            // finally block below, so even a throwing Java call does not leak them.
            IntPtr native_originMacAddress = JNIEnv.NewString (originMacAddress);
            IntPtr native_scanRecord = JNIEnv.NewArray (scanRecord);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_originMacAddress);
                __args [1] = new JniArgumentValue (native_scanRecord);
                // "(Ljava/lang/String;[B)Z" takes a String and a byte array and returns a boolean.
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPacketDistinct.(Ljava/lang/String;[B)Z", this, __args);
                return __rm;
            } finally {
                // The string reference is deleted every time. The array is copied back and freed
                // only inside the non-null branch, so edits Java made appear in the caller's
                // scanRecord.
                JNIEnv.DeleteLocalRef (native_originMacAddress);
                if (scanRecord != null) {
                    JNIEnv.CopyArray (native_scanRecord, scanRecord);
                    JNIEnv.DeleteLocalRef (native_scanRecord);
                }
                // Keeps the managed array alive until the copy-back has finished.
                GC.KeepAlive (scanRecord);
            }
        }

        /// <summary>
        /// Static peer table linking the Java class name to this managed type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", typeof (DistinctPacketDetector));
    }
}
