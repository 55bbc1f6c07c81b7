/*
 * Exposes the Java class CycledLeScannerForLollipop, another subclass of CycledLeScanner, to
 * managed code, in the same shape as the JellyBeanMr2 variant. The public six-argument constructor
 * creates a new Java instance, and the protected constructor wraps an existing handle. Each of the
 * four scan steps (DeferScanIfNeeded, StartScan, StopScan, FinishScan) is reachable in both
 * directions. Managed overrides call the Java method through JNI. Static n_ methods, wrapped in
 * lazily built static delegates, carry calls from Java to managed overrides in subclasses.
 * Everything resolves through the static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Altbeacon.Beacon.Service.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']"
    [global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", DoNotGenerateAcw=true)]
    public class CycledLeScannerForLollipop : global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner {

        /// <summary>
        /// Handle of this Java class, taken from the static peer table.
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
            // Marks this Java class as the one the wrapper's own calls are measured against.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                // When the runtime type differs from this one, as in a managed subclass, calls
                // reach this class's Java method non-virtually, which stops a base call inside an
                // override from recursing.
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; the runtime uses this path instead of building a new
        /// instance.
        /// </summary>
        protected CycledLeScannerForLollipop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/constructor[@name='CycledLeScannerForLollipop' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
        public unsafe CycledLeScannerForLollipop (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback? cycledLeScanCallback, global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver? crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means a Java instance was bound before this body ran, so no
            // second instance is made.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Six JNI arguments in signature order (Context, J, J, Z, callback, crash
                // resolver); a null reference becomes a zero handle, that is, Java null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (scanPeriod);
                __args [2] = new JniArgumentValue (betweenScanPeriod);
                __args [3] = new JniArgumentValue (backgroundFlag);
                __args [4] = new JniArgumentValue ((cycledLeScanCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
                __args [5] = new JniArgumentValue ((crashResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
                // The Java instance is allocated for the runtime type, so managed subclasses get
                // their own Java class. The handle is bound before FinishCreateInstance runs the
                // constructor, so callbacks made during Java construction reach this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", this, __args);
            } finally {
                // Only raw handles sit in __args, so the wrapper objects must stay alive until the
                // Java constructor has returned.
                GC.KeepAlive (context);
                GC.KeepAlive (cycledLeScanCallback);
                GC.KeepAlive (crashResolver);
            }
        }

        /// <summary>
        /// Kept static so Java's callback delegate is created once and is never collected.
        /// </summary>
        static Delegate? cb_deferScanIfNeeded;
#pragma warning disable 0169
        static Delegate GetDeferScanIfNeededHandler ()
        {
            if (cb_deferScanIfNeeded == null)
                cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeferScanIfNeeded);
            return cb_deferScanIfNeeded;
        }

        /// <summary>
        /// Java-to-managed entry for deferScanIfNeeded; the bool returned by the managed override
        /// goes straight back to Java.
        /// </summary>
        static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DeferScanIfNeeded ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
        [global::Android.Runtime.Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
        protected override unsafe bool DeferScanIfNeeded ()
        {
            try {
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("deferScanIfNeeded.()Z", this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Lazily created static delegate for the finishScan callback.
        /// </summary>
        static Delegate? cb_finishScan;
#pragma warning disable 0169
        static Delegate GetFinishScanHandler ()
        {
            if (cb_finishScan == null)
                cb_finishScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinishScan);
            return cb_finishScan;
        }

        /// <summary>
        /// Forwards Java's finishScan to the managed peer, leaving the reference with the Java
        /// caller.
        /// </summary>
        static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.FinishScan ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='finishScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("finishScan", "()V", "GetFinishScanHandler")]
        protected override unsafe void FinishScan ()
        {
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("finishScan.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Lazily created static delegate for the startScan callback.
        /// </summary>
        static Delegate? cb_startScan;
#pragma warning disable 0169
        static Delegate GetStartScanHandler ()
        {
            if (cb_startScan == null)
                cb_startScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScan);
            return cb_startScan;
        }

        /// <summary>
        /// Forwards Java's startScan to the managed peer's StartScan.
        /// </summary>
        static void n_StartScan (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StartScan ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='startScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("startScan", "()V", "GetStartScanHandler")]
        protected override unsafe void StartScan ()
        {
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("startScan.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Lazily created static delegate for the stopScan callback.
        /// </summary>
        static Delegate? cb_stopScan;
#pragma warning disable 0169
        static Delegate GetStopScanHandler ()
        {
            if (cb_stopScan == null)
                cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
            return cb_stopScan;
        }

        /// <summary>
        /// Forwards Java's stopScan to the managed peer's StopScan.
        /// </summary>
        static void n_StopScan (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopScan ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScannerForLollipop']/method[@name='stopScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler")]
        protected override unsafe void StopScan ()
        {
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("stopScan.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Binds the Java class name to this managed type; every lookup in the class reads it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", typeof (CycledLeScannerForLollipop));
    }
}
