/*
 * Represents Java objects known only as the abstract CycledLeScanner, so they can be used as
 * CycledLeScanner from managed code. Its only constructor wraps a handle that already exists. Each
 * of the four scan steps calls the Java method with an InvokeAbstract call, which always
 * dispatches virtually to the object's concrete Java class.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Org.Altbeacon.Beacon.Service.Scanner
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']"
    [global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
    internal class CycledLeScannerInvoker : global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner {
        /// <summary>
        /// Wraps an existing Java object; transfer decides whether its reference is taken over.
        /// </summary>
        public CycledLeScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The threshold type is this invoker, matching the peer table below.
            get { return _members.ManagedPeerType; }
        }
        
        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
        [global::Android.Runtime.Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
        protected override unsafe bool DeferScanIfNeeded ()
        {
            try {
                // An abstract call is always virtual, since the abstract Java class has no body
                // that a non-virtual call could reach; "()Z" returns a boolean.
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("deferScanIfNeeded.()Z", this, null);
                return __rm;
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='finishScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("finishScan", "()V", "GetFinishScanHandler")]
        protected override unsafe void FinishScan ()
        {
            try {
                // Runs the concrete class's finishScan.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("finishScan.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='startScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("startScan", "()V", "GetStartScanHandler")]
        protected override unsafe void StartScan ()
        {
            try {
                // Runs the concrete class's startScan.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("startScan.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stopScan' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stopScan", "()V", "GetStopScanHandler")]
        protected override unsafe void StopScan ()
        {
            try {
                // Runs the concrete class's stopScan.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("stopScan.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// The table names the abstract Java class while mapping it to this invoker type, so
        /// wrappers created for that class use the overrides above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanner", typeof (CycledLeScannerInvoker));
    }
}
