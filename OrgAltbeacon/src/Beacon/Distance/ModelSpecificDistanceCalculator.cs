/*
 * Wraps the Java ModelSpecificDistanceCalculator class as a managed subclass of Java.Lang.Object
 * that also implements IDistanceCalculator. The two public constructors build a new Java instance
 * from a Context, a string and, optionally, an AndroidModel. They convert the string to a JNI
 * local reference, create and attach the Java object, then free the string and keep the managed
 * arguments alive until the JNI calls have finished. Model, RequestedModel and CalculateDistance
 * forward to the Java methods through the shared _members table. Each also has a static handler
 * and an n_ callback that let Java call back into a managed override. Each handler delegate is
 * created once and cached in a static field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Altbeacon.Beacon.Distance
{
    [Register("org/altbeacon/beacon/distance/ModelSpecificDistanceCalculator", DoNotGenerateAcw = true)]
    public class ModelSpecificDistanceCalculator : Java.Lang.Object, IDistanceCalculator
    {
        /// <summary>
        /// Peer metadata shared by every instance; all instance-method calls and constructor calls
        /// go through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/distance/ModelSpecificDistanceCalculator", typeof(ModelSpecificDistanceCalculator));

        static System.Delegate cb_getModel;
        static System.Delegate cb_getRequestedModel;
        static System.Delegate cb_calculateDistance_ID;

        /// <summary>
        /// Exposes the Java class handle held by _members; ThresholdClass returns the same handle.
        /// </summary>
        internal static IntPtr class_ref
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle instead of creating one; transfer decides whether
        /// this wrapper takes ownership of that reference.
        /// </summary>
        protected ModelSpecificDistanceCalculator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe ModelSpecificDistanceCalculator(Context context, string remoteUpdateUrlString)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Ljava/lang/String;)V";

            // When a handle is already attached, no second Java instance is created and the
            // arguments are ignored.
            if (Handle != IntPtr.Zero)
                return;

            // Creates a JNI local reference to a Java copy of the string; the finally block
            // deletes it whether or not construction throws.
            IntPtr nativeUrl = JNIEnv.NewString(remoteUpdateUrlString);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context is passed as a null Java reference rather than causing an error
                // here.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeUrl);
                // StartCreateInstance produces the Java object. SetHandle binds it to this wrapper
                // and takes over its local reference. FinishCreateInstance then completes
                // construction. The handle must be set before Finish because Finish receives this.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                // Keeps context reachable until the JNI calls above have used its raw handle, so
                // the collector cannot finalize it mid-call.
                System.GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Same creation sequence as the two-argument constructor, with the AndroidModel handle as
        /// a third argument; a null model becomes a null Java reference.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Lorg/altbeacon/beacon/distance/AndroidModel;)V", "")]
        public unsafe ModelSpecificDistanceCalculator(Context context, string remoteUpdateUrlString, AndroidModel model)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Ljava/lang/String;Lorg/altbeacon/beacon/distance/AndroidModel;)V";

            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeUrl = JNIEnv.NewString(remoteUpdateUrlString);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeUrl);
                args[2] = new JniArgumentValue(model == null ? IntPtr.Zero : model.Handle);
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                System.GC.KeepAlive(context);
                // Keeps model reachable for the same reason context is kept alive.
                System.GC.KeepAlive(model);
            }
        }

        static System.Delegate GetGetModelHandler()
        {
            if (cb_getModel == null)
                cb_getModel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetModel));
            return cb_getModel;
        }

        /// <summary>
        /// Called from Java: finds the managed instance for the handle, reads its Model, and
        /// returns a new local JNI reference that the Java caller receives.
        /// </summary>
        static IntPtr n_GetModel(IntPtr jnienv, IntPtr native__this)
        {
            var calculator = Java.Lang.Object.GetObject<ModelSpecificDistanceCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(calculator.Model);
        }

        public virtual unsafe AndroidModel Model
        {
            [Register("getModel", "()Lorg/altbeacon/beacon/distance/AndroidModel;", "GetGetModelHandler")]
            get
            {
                // The method key combines name and JNI signature as name.signature; null means no
                // arguments.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getModel.()Lorg/altbeacon/beacon/distance/AndroidModel;", this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, so no
                // separate delete is needed.
                return Java.Lang.Object.GetObject<AndroidModel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static System.Delegate GetGetRequestedModelHandler()
        {
            if (cb_getRequestedModel == null)
                cb_getRequestedModel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRequestedModel));
            return cb_getRequestedModel;
        }

        static IntPtr n_GetRequestedModel(IntPtr jnienv, IntPtr native__this)
        {
            var calculator = Java.Lang.Object.GetObject<ModelSpecificDistanceCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Mirrors n_GetModel for RequestedModel, returning a fresh local reference to the Java
            // caller.
            return JNIEnv.ToLocalJniHandle(calculator.RequestedModel);
        }

        public virtual unsafe AndroidModel RequestedModel
        {
            [Register("getRequestedModel", "()Lorg/altbeacon/beacon/distance/AndroidModel;", "GetGetRequestedModelHandler")]
            get
            {
                // Same call pattern as Model, against getRequestedModel.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRequestedModel.()Lorg/altbeacon/beacon/distance/AndroidModel;", this, null);
                return Java.Lang.Object.GetObject<AndroidModel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static System.Delegate GetCalculateDistance_IDHandler()
        {
            if (cb_calculateDistance_ID == null)
                cb_calculateDistance_ID = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPID_D(n_CalculateDistance_ID));
            return cb_calculateDistance_ID;
        }

        static double n_CalculateDistance_ID(IntPtr jnienv, IntPtr native__this, int txPower, double rssi)
        {
            var calculator = Java.Lang.Object.GetObject<ModelSpecificDistanceCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards txPower and rssi in the same order Java supplied them.
            return calculator.CalculateDistance(txPower, rssi);
        }

        [Register("calculateDistance", "(ID)D", "GetCalculateDistance_IDHandler")]
        public virtual unsafe double CalculateDistance(int txPower, double rssi)
        {
            // Arguments go in signature order: the int txPower first, then the double rssi,
            // matching (ID)D.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(txPower);
            args[1] = new JniArgumentValue(rssi);
            return _members.InstanceMethods.InvokeVirtualDoubleMethod("calculateDistance.(ID)D", this, args);
        }
    }
}
