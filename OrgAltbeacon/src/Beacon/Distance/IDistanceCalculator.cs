/*
 * Binds the Java DistanceCalculator interface, whose single method takes an int and a double and
 * returns a double. The invoker class wraps an existing Java object that implements that
 * interface. On construction it checks the object's type and keeps a global reference to the
 * object's concrete class. Each call then looks up the calculateDistance method ID from that class
 * once, caches it, and invokes it through JNI. In the other direction, the static handler builds a
 * delegate that Java calls into. That delegate finds the managed implementation for the Java
 * object and forwards the arguments, so calls work both ways across the bridge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Distance
{
    [Register("org/altbeacon/beacon/distance/DistanceCalculator", "", "Org.Altbeacon.Beacon.Distance.IDistanceCalculatorInvoker")]
    public interface IDistanceCalculator : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("calculateDistance", "(ID)D", "GetCalculateDistance_IDHandler:Org.Altbeacon.Beacon.Distance.IDistanceCalculatorInvoker, AltBeaconBinding")]
        double CalculateDistance(int p0, double p1);
    }

    [Register("org/altbeacon/beacon/distance/DistanceCalculator", DoNotGenerateAcw = true)]
    internal class IDistanceCalculatorInvoker : Java.Lang.Object, IDistanceCalculator
    {
        /// <summary>
        /// Shared peer metadata for the DistanceCalculator Java type; its peer reference is the
        /// interface class used by Validate.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/distance/DistanceCalculator", typeof(IDistanceCalculatorInvoker));

        static System.Delegate cb_calculateDistance_ID;

        /// <summary>
        /// Global JNI reference to the wrapped object's own class, owned by this instance and
        /// released in Dispose.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Cached method ID; zero until the first CalculateDistance call looks it up.
        /// </summary>
        IntPtr id_calculateDistance_ID;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Reports the concrete class of the wrapped object, not the interface class held in
            // _members.
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IDistanceCalculator GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IDistanceCalculator>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
        /// InvalidCastException, naming its class, before any wrapping happens.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'org.altbeacon.beacon.distance.DistanceCalculator'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing the field after deletion means a second Dispose call skips DeleteGlobalRef
            // instead of freeing the same reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IDistanceCalculatorInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current JNI
            // frame, so it is promoted to a global reference and the local one is freed at once.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        static System.Delegate GetCalculateDistance_IDHandler()
        {
            // The delegate is created on first request and kept in the static field, so later
            // lookups return the same instance.
            if (cb_calculateDistance_ID == null)
                cb_calculateDistance_ID = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPID_D(n_CalculateDistance_ID));
            return cb_calculateDistance_ID;
        }

        static double n_CalculateDistance_ID(IntPtr jnienv, IntPtr native__this, int p0, double p1)
        {
            // Resolves the managed object for the Java caller's handle without taking ownership of
            // that handle, then forwards both arguments unchanged.
            var calculator = Java.Lang.Object.GetObject<IDistanceCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return calculator.CalculateDistance(p0, p1);
        }

        public unsafe double CalculateDistance(int p0, double p1)
        {
            // The method ID is looked up on the concrete class_ref rather than the interface
            // class, and only once per invoker instance.
            if (id_calculateDistance_ID == IntPtr.Zero)
                id_calculateDistance_ID = JNIEnv.GetMethodID(class_ref, "calculateDistance", "(ID)D");
            // The arguments live on the stack for the call alone, ordered int then double to match
            // the (ID)D signature.
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            return JNIEnv.CallDoubleMethod(Handle, id_calculateDistance_ID, args);
        }
    }
}
