/*
 * Exposes the Java class org/altbeacon/beacon/Beacon and its nested Builder to C# by sending its
 * properties and methods through JNI. Each managed member looks up the Java field or method by a
 * "name.signature" key in a per-class JniPeerMembers cache and calls it on the Java object behind
 * this wrapper. Calls also run the other way: for each virtual member, a static handler supplies a
 * cached delegate to an n_ callback that Java can invoke, which finds the managed instance and
 * calls the C# member, so a C# subclass can override the Java behaviour. Protected M- and
 * S-prefixed properties read and write Java fields directly, skipping the Java getters and
 * setters. Object arguments become JNI local references, released in finally blocks, and Builder
 * setters return a Builder so calls chain before Build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
    /// <summary>
    /// Maps this C# type onto the existing Java class. DoNotGenerateAcw = true tells the Android
    /// build not to emit a Java callable wrapper for it, because the Java class already exists in
    /// the library. The class implements IParcelable and Java.IO.ISerializable, so Beacon objects
    /// can cross Android Parcel boundaries through the Java writeToParcel and CREATOR members that
    /// are bound further down.
    /// </summary>
    [Register("org/altbeacon/beacon/Beacon", DoNotGenerateAcw = true)]
    public class Beacon : Java.Lang.Object, IParcelable, Java.IO.ISerializable {
        /// <summary>
        /// Cached delegates, one for each virtual Java member that Java code can call back into
        /// managed code. Each field starts null and is filled by its Get...Handler method the first
        /// time that handler is asked for it. Keeping the delegate in a static field stops it from
        /// being collected while Java still holds a native function pointer to it.
        /// </summary>
        private static Delegate cb_getBeaconTypeCode;
        private static Delegate cb_getBluetoothAddress;
        private static Delegate cb_getBluetoothName;
        private static Delegate cb_getDataFields;
        private static Delegate cb_getDistance;
        private static Delegate cb_getExtraDataFields;
        private static Delegate cb_setExtraDataFields_Ljava_util_List_;
        private static Delegate cb_getFirstCycleDetectionTimestamp;
        private static Delegate cb_setFirstCycleDetectionTimestamp_J;
        private static Delegate cb_getId1;
        private static Delegate cb_getId2;
        private static Delegate cb_getId3;
        private static Delegate cb_getIdentifiers;
        private static Delegate cb_isExtraBeaconData;
        private static Delegate cb_isMultiFrameBeacon;
        private static Delegate cb_getLastCycleDetectionTimestamp;
        private static Delegate cb_setLastCycleDetectionTimestamp_J;
        private static Delegate cb_getManufacturer;
        private static Delegate cb_getMeasurementCount;
        private static Delegate cb_getPacketCount;
        private static Delegate cb_setPacketCount_I;
        private static Delegate cb_getParserIdentifier;
        private static Delegate cb_getRssi;
        private static Delegate cb_setRssi_I;
        private static Delegate cb_getRunningAverageRssi;
        private static Delegate cb_setRunningAverageRssi_D;
        private static Delegate cb_getServiceUuid;
        private static Delegate cb_getTxPower;
        private static Delegate cb_describeContents;
        private static Delegate cb_getIdentifier_I;
        /// <summary>
        /// Separate from cb_getRunningAverageRssi because the Java name getRunningAverageRssi has
        /// two overloads, "()D" and "(D)D". The suffix mirrors the JNI parameter list, so each
        /// overload gets its own delegate and callback.
        /// </summary>
        private static Delegate cb_getRunningAverageRssi_D;
        private static Delegate cb_getServiceUuid128Bit;
        private static Delegate cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
        private static Delegate cb_setRssiMeasurementCount_I;
        private static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        /// <summary>
        /// Cache of JNI class, field and method IDs for org/altbeacon/beacon/Beacon, shared by
        /// every accessor in this class. Keys follow the form "name.descriptor", for example
        /// "mRssi.I" for an int field or "getDistance.()D" for a no-argument method returning
        /// double. The key must match the Java declaration exactly, because it is resolved by name
        /// at run time and not at build time.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/Beacon", typeof(Beacon));

        /// <summary>
        /// Protected static access to the Java static field beaconDataFactory. It is read and
        /// written as a raw field, so no Java getter or setter logic runs.
        /// </summary>
        [Register("beaconDataFactory")]
        protected static global::Org.Altbeacon.Beacon.Client.IBeaconDataFactory BeaconDataFactory {
            get {
                // The part after the dot is the JNI type descriptor: an L-prefixed,
                // semicolon-terminated class name marks an object field of type
                // org/altbeacon/beacon/client/BeaconDataFactory.
                const string fieldId = "beaconDataFactory.Lorg/altbeacon/beacon/client/BeaconDataFactory;";
                JniObjectReference reference = _members.StaticFields.GetObjectValue(fieldId);
                // TransferLocalRef hands the local reference returned by GetObjectValue to
                // GetObject, which releases it once it has produced or looked up the managed
                // wrapper, so the reference is not leaked here.
                return Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Client.IBeaconDataFactory>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "beaconDataFactory.Lorg/altbeacon/beacon/client/BeaconDataFactory;";
                // ToLocalJniHandle gives a JNI local reference for the managed value, so it can be
                // stored in the Java field.
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.StaticFields.SetValue(fieldId, new JniObjectReference(nativeValue));
                } finally {
                    // The local reference is only needed for the duration of SetValue, because
                    // once stored the Java field holds the object itself. Deleting it in finally
                    // keeps the JNI frame's limited local-reference table from filling up, even if
                    // SetValue throws.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Reads the static CREATOR field, the Parcelable.Creator that Android's Parcel machinery
        /// uses to rebuild Beacon objects. It is read-only here because only a getter is bound.
        /// </summary>
        [Register("CREATOR")]
        [Obsolete("deprecated")]
        public static IParcelableCreator Creator {
            get {
                const string fieldId = "CREATOR.Landroid/os/Parcelable$Creator;";
                JniObjectReference reference = _members.StaticFields.GetObjectValue(fieldId);
                return Java.Lang.Object.GetObject<IParcelableCreator>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Direct access to the int field mBeaconTypeCode, using the descriptor I. Primitive fields
        /// are passed by value through JNI, so unlike the object-field properties no local
        /// reference needs to be created or deleted.
        /// </summary>
        [Register("mBeaconTypeCode")]
        protected int MBeaconTypeCode {
            get {
                return _members.InstanceFields.GetInt32Value("mBeaconTypeCode.I", this);
            }
            set {
                _members.InstanceFields.SetValue("mBeaconTypeCode.I", this, value);
            }
        }

        /// <summary>
        /// Direct access to the String field mBluetoothAddress, which is separate from the
        /// BluetoothAddress property further down that calls the Java getter instead.
        /// </summary>
        [Register("mBluetoothAddress")]
        protected string MBluetoothAddress {
            get {
                const string fieldId = "mBluetoothAddress.Ljava/lang/String;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                // JNIEnv.GetString turns the java.lang.String into a managed string, and
                // TransferLocalRef releases the field's local reference afterwards.
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mBluetoothAddress.Ljava/lang/String;";
                // NewString creates a Java string from the managed value. The resulting local
                // reference is deleted in the finally block once SetValue has stored it.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Same pattern as MBluetoothAddress, but for the String field mBluetoothName.
        /// </summary>
        [Register("mBluetoothName")]
        protected string MBluetoothName {
            get {
                const string fieldId = "mBluetoothName.Ljava/lang/String;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mBluetoothName.Ljava/lang/String;";
                IntPtr nativeValue = JNIEnv.NewString(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Direct access to the java.util.List field mDataFields, exposed as a non-generic IList.
        /// The typed DataFields getter below instead goes through getDataFields and returns
        /// IList&lt;Java.Lang.Long&gt;.
        /// </summary>
        [Register("mDataFields")]
        protected IList MDataFields {
            get {
                const string fieldId = "mDataFields.Ljava/util/List;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                // JavaList.FromJniHandle wraps the Java list handle in a managed IList, and
                // TransferLocalRef releases the local reference when the wrapper takes over.
                return JavaList.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mDataFields.Ljava/util/List;";
                // JavaList.ToLocalJniHandle converts the managed list into a Java list handle.
                // That handle is then stored in the field and released in the finally block.
                IntPtr nativeValue = JavaList.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Object field of type java.lang.Double rather than primitive double. Being an object
        /// field, it can hold null, which the primitive-returning Distance getter below cannot
        /// return.
        /// </summary>
        [Register("mDistance")]
        protected Java.Lang.Double MDistance {
            get {
                const string fieldId = "mDistance.Ljava/lang/Double;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return Java.Lang.Object.GetObject<Java.Lang.Double>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mDistance.Ljava/lang/Double;";
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Direct access to the list field mExtraDataFields. The ExtraDataFields property further
        /// down reaches the same name through Java getter and setter methods instead.
        /// </summary>
        [Register("mExtraDataFields")]
        protected IList MExtraDataFields {
            get {
                const string fieldId = "mExtraDataFields.Ljava/util/List;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return JavaList.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mExtraDataFields.Ljava/util/List;";
                IntPtr nativeValue = JavaList.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Descriptor J is JNI's code for a Java long, so the timestamp is read and written as a
        /// 64-bit value with GetInt64Value.
        /// </summary>
        [Register("mFirstCycleDetectionTimestamp")]
        protected long MFirstCycleDetectionTimestamp {
            get {
                return _members.InstanceFields.GetInt64Value("mFirstCycleDetectionTimestamp.J", this);
            }
            set {
                _members.InstanceFields.SetValue("mFirstCycleDetectionTimestamp.J", this, value);
            }
        }

        /// <summary>
        /// Direct access to the java.util.List field mIdentifiers. It uses the same
        /// wrap-and-release pattern as MDataFields.
        /// </summary>
        [Register("mIdentifiers")]
        protected IList MIdentifiers {
            get {
                const string fieldId = "mIdentifiers.Ljava/util/List;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return JavaList.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mIdentifiers.Ljava/util/List;";
                IntPtr nativeValue = JavaList.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// The 64-bit long field for the last-cycle timestamp, using descriptor J just like
        /// MFirstCycleDetectionTimestamp.
        /// </summary>
        [Register("mLastCycleDetectionTimestamp")]
        protected long MLastCycleDetectionTimestamp {
            get {
                return _members.InstanceFields.GetInt64Value("mLastCycleDetectionTimestamp.J", this);
            }
            set {
                _members.InstanceFields.SetValue("mLastCycleDetectionTimestamp.J", this, value);
            }
        }

        /// <summary>
        /// The int field mManufacturer, read and written with descriptor I.
        /// </summary>
        [Register("mManufacturer")]
        protected int MManufacturer {
            get {
                return _members.InstanceFields.GetInt32Value("mManufacturer.I", this);
            }
            set {
                _members.InstanceFields.SetValue("mManufacturer.I", this, value);
            }
        }

        /// <summary>
        /// Descriptor Z is JNI's code for a Java boolean, read with GetBooleanValue.
        /// </summary>
        [Register("mMultiFrameBeacon")]
        protected bool MMultiFrameBeacon {
            get {
                return _members.InstanceFields.GetBooleanValue("mMultiFrameBeacon.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("mMultiFrameBeacon.Z", this, value);
            }
        }

        /// <summary>
        /// The String field mParserIdentifier, converted with NewString and GetString in the same
        /// way as the other string fields.
        /// </summary>
        [Register("mParserIdentifier")]
        protected string MParserIdentifier {
            get {
                const string fieldId = "mParserIdentifier.Ljava/lang/String;";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mParserIdentifier.Ljava/lang/String;";
                IntPtr nativeValue = JNIEnv.NewString(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// The int field mRssi. The public Rssi property goes through getRssi and setRssi instead,
        /// so any logic in those Java methods is skipped here.
        /// </summary>
        [Register("mRssi")]
        protected int MRssi {
            get {
                return _members.InstanceFields.GetInt32Value("mRssi.I", this);
            }
            set {
                _members.InstanceFields.SetValue("mRssi.I", this, value);
            }
        }

        /// <summary>
        /// The int field mServiceUuid, using descriptor I.
        /// </summary>
        [Register("mServiceUuid")]
        protected int MServiceUuid {
            get {
                return _members.InstanceFields.GetInt32Value("mServiceUuid.I", this);
            }
            set {
                _members.InstanceFields.SetValue("mServiceUuid.I", this, value);
            }
        }

        /// <summary>
        /// Descriptor [B marks a Java byte array. Here it is exposed as IList&lt;byte&gt; through
        /// JavaArray&lt;byte&gt;, whereas GetServiceUuid128Bit below returns a plain byte[] through
        /// JNIEnv.GetArray.
        /// </summary>
        [Register("mServiceUuid128Bit")]
        protected IList<byte> MServiceUuid128Bit {
            get {
                const string fieldId = "mServiceUuid128Bit.[B";
                JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                return JavaArray<byte>.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "mServiceUuid128Bit.[B";
                // JavaArray<byte>.ToLocalJniHandle builds a Java byte array from the managed list.
                // The array is stored in the field, and the local reference is then deleted in the
                // finally block.
                IntPtr nativeValue = JavaArray<byte>.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// The int field mTxPower, using descriptor I.
        /// </summary>
        [Register("mTxPower")]
        protected int MTxPower {
            get {
                return _members.InstanceFields.GetInt32Value("mTxPower.I", this);
            }
            set {
                _members.InstanceFields.SetValue("mTxPower.I", this, value);
            }
        }

        /// <summary>
        /// Raw access to the static field sDistanceCalculator. The public DistanceCalculator
        /// property reaches it through the Java static getter and setter instead.
        /// </summary>
        [Register("sDistanceCalculator")]
        protected static global::Org.Altbeacon.Beacon.Distance.IDistanceCalculator SDistanceCalculator {
            get {
                const string fieldId = "sDistanceCalculator.Lorg/altbeacon/beacon/distance/DistanceCalculator;";
                JniObjectReference reference = _members.StaticFields.GetObjectValue(fieldId);
                return Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Distance.IDistanceCalculator>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string fieldId = "sDistanceCalculator.Lorg/altbeacon/beacon/distance/DistanceCalculator;";
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.StaticFields.SetValue(fieldId, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Raw access to the static boolean field sHardwareEqualityEnforced. The public
        /// HardwareEqualityEnforced property calls the Java static getter and setter instead.
        /// </summary>
        [Register("sHardwareEqualityEnforced")]
        protected static bool SHardwareEqualityEnforced {
            get {
                return _members.StaticFields.GetBooleanValue("sHardwareEqualityEnforced.Z");
            }
            set {
                _members.StaticFields.SetValue("sHardwareEqualityEnforced.Z", value);
            }
        }

        /// <summary>
        /// JNI class handle for org/altbeacon/beacon/Beacon, taken from the member cache. It is the
        /// same handle that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example one returned
        /// from a Java call. The transfer argument says whether the wrapper takes ownership of the
        /// passed reference or leaves it to the caller.
        /// </summary>
        protected Beacon(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "()V", "")]
        protected unsafe Beacon() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "()V";
            // A non-zero Handle means the Java object was already bound to this wrapper during
            // construction, for example when Java created it and the runtime activated the managed
            // peer. In that case, creating a second Java object would detach the two, so the
            // constructor returns early.
            if (Handle != IntPtr.Zero)
                return;
            // StartCreateInstance is given GetType() rather than typeof(Beacon), so a C# subclass
            // gets an instance of its own mapped Java type. FinishCreateInstance then runs the
            // Java constructor with the same signature and arguments.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        [Register(".ctor", "(Landroid/os/Parcel;)V", "")]
        [Obsolete("deprecated")]
        protected unsafe Beacon(Parcel @in) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Landroid/os/Parcel;)V";
            if (Handle != IntPtr.Zero)
                return;
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(@in == null ? IntPtr.Zero : @in.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                // GC.KeepAlive keeps the managed Parcel wrapper reachable until the Java
                // constructor has returned, so its Java peer cannot be released while Java is
                // still reading from it.
                GC.KeepAlive(@in);
            }
        }

        [Register(".ctor", "(Lorg/altbeacon/beacon/Beacon;)V", "")]
        protected unsafe Beacon(Beacon otherBeacon) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Lorg/altbeacon/beacon/Beacon;)V";
            if (Handle != IntPtr.Zero)
                return;
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(otherBeacon == null ? IntPtr.Zero : otherBeacon.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                GC.KeepAlive(otherBeacon);
            }
        }

        /// <summary>
        /// Named by the third argument of the Register attribute on BeaconTypeCode. The runtime
        /// calls it when it registers native methods for a Java type whose getBeaconTypeCode is
        /// overridden in C#, and it returns the cached delegate to n_GetBeaconTypeCode.
        /// </summary>
        private static Delegate GetGetBeaconTypeCodeHandler() {
            if (cb_getBeaconTypeCode == null)
                cb_getBeaconTypeCode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBeaconTypeCode));
            return cb_getBeaconTypeCode;
        }

        /// <summary>
        /// Native entry point that Java invokes. It resolves the managed wrapper for native__this
        /// with DoNotTransfer, because that reference belongs to the calling JNI frame and must not
        /// be released here.
        /// </summary>
        private static int n_GetBeaconTypeCode(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a C# override of BeaconTypeCode is what Java
            // receives.
            return instance.BeaconTypeCode;
        }

        public virtual unsafe int BeaconTypeCode {
            [Register("getBeaconTypeCode", "()I", "GetGetBeaconTypeCodeHandler")]
            get {
                // The InvokeVirtual calls check the instance type against the declaring type. When
                // this code runs from a C# subclass through base.BeaconTypeCode, the call is made
                // non-virtually to the Java implementation, instead of looping back into the
                // managed override.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getBeaconTypeCode.()I", this, null);
            }
        }

        private static Delegate GetGetBluetoothAddressHandler() {
            if (cb_getBluetoothAddress == null)
                cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothAddress));
            return cb_getBluetoothAddress;
        }

        private static IntPtr n_GetBluetoothAddress(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a new local reference that becomes the JNI return value, so Java,
            // not this method, owns it after return.
            return JNIEnv.NewString(instance.BluetoothAddress);
        }

        /// <summary>
        /// Calls the Java getter getBluetoothAddress rather than reading mBluetoothAddress, so any
        /// logic in that getter runs.
        /// </summary>
        public virtual unsafe string BluetoothAddress {
            [Register("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getBluetoothAddress.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetBluetoothNameHandler() {
            if (cb_getBluetoothName == null)
                cb_getBluetoothName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetBluetoothName));
            return cb_getBluetoothName;
        }

        private static IntPtr n_GetBluetoothName(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same return path as n_GetBluetoothAddress: the C# property value is converted into a
            // new Java string for the caller.
            return JNIEnv.NewString(instance.BluetoothName);
        }

        public virtual unsafe string BluetoothName {
            [Register("getBluetoothName", "()Ljava/lang/String;", "GetGetBluetoothNameHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getBluetoothName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetDataFieldsHandler() {
            if (cb_getDataFields == null)
                cb_getDataFields = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetDataFields));
            return cb_getDataFields;
        }

        /// <summary>
        /// Converts the managed IList&lt;Java.Lang.Long&gt; from the DataFields property into a
        /// Java list handle, which is returned to the Java caller.
        /// </summary>
        private static IntPtr n_GetDataFields(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Long>.ToLocalJniHandle(instance.DataFields);
        }

        public virtual unsafe IList<Java.Lang.Long> DataFields {
            [Register("getDataFields", "()Ljava/util/List;", "GetGetDataFieldsHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getDataFields.()Ljava/util/List;", this, null);
                // Wraps the returned java.util.List as IList<Java.Lang.Long>, so elements are Java
                // Long objects rather than C# long values.
                return JavaList<Java.Lang.Long>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetDistanceHandler() {
            if (cb_getDistance == null)
                cb_getDistance = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetDistance));
            return cb_getDistance;
        }

        /// <summary>
        /// The double result travels back to Java by value, so no reference handling is needed.
        /// </summary>
        private static double n_GetDistance(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.Distance;
        }

        /// <summary>
        /// Uses getDistance, whose descriptor ()D returns a primitive double, unlike the boxed
        /// MDistance field.
        /// </summary>
        public virtual unsafe double Distance {
            [Register("getDistance", "()D", "GetGetDistanceHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualDoubleMethod("getDistance.()D", this, null);
            }
        }

        /// <summary>
        /// Static property, so the Register attributes carry an empty handler name: static Java
        /// methods cannot be overridden from C#, and no callback is registered for them.
        /// </summary>
        public static unsafe global::Org.Altbeacon.Beacon.Distance.IDistanceCalculator DistanceCalculator {
            [Register("getDistanceCalculator", "()Lorg/altbeacon/beacon/distance/DistanceCalculator;", "")]
            get {
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getDistanceCalculator.()Lorg/altbeacon/beacon/distance/DistanceCalculator;", null);
                return Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Distance.IDistanceCalculator>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDistanceCalculator", "(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V", "")]
            set {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // The interface value is cast to Java.Lang.Object to reach its JNI handle, so
                    // an implementation that does not derive from Java.Lang.Object would throw
                    // InvalidCastException here. A null value is sent to Java as a null reference.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                    _members.StaticMethods.InvokeVoidMethod("setDistanceCalculator.(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V", args);
                } finally {
                    // Keeps the calculator wrapper alive until setDistanceCalculator returns, so
                    // its Java peer cannot be released mid-call.
                    GC.KeepAlive(value);
                }
            }
        }

        private static Delegate GetGetExtraDataFieldsHandler() {
            if (cb_getExtraDataFields == null)
                cb_getExtraDataFields = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetExtraDataFields));
            return cb_getExtraDataFields;
        }

        /// <summary>
        /// Same conversion as n_GetDataFields, applied to the ExtraDataFields property.
        /// </summary>
        private static IntPtr n_GetExtraDataFields(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Java.Lang.Long>.ToLocalJniHandle(instance.ExtraDataFields);
        }

        private static Delegate GetSetExtraDataFields_Ljava_util_List_Handler() {
            if (cb_setExtraDataFields_Ljava_util_List_ == null)
                cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetExtraDataFields_Ljava_util_List_));
            return cb_setExtraDataFields_Ljava_util_List_;
        }

        /// <summary>
        /// Java calls this when setExtraDataFields is invoked on an instance whose setter is
        /// overridden in C#. The incoming list is wrapped with DoNotTransfer because the reference
        /// belongs to the caller's frame.
        /// </summary>
        private static void n_SetExtraDataFields_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_fields) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IList<Java.Lang.Long> fields = JavaList<Java.Lang.Long>.FromJniHandle(native_fields, JniHandleOwnership.DoNotTransfer);
            instance.ExtraDataFields = fields;
        }

        public virtual unsafe IList<Java.Lang.Long> ExtraDataFields {
            [Register("getExtraDataFields", "()Ljava/util/List;", "GetGetExtraDataFieldsHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getExtraDataFields.()Ljava/util/List;", this, null);
                return JavaList<Java.Lang.Long>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setExtraDataFields", "(Ljava/util/List;)V", "GetSetExtraDataFields_Ljava_util_List_Handler")]
            set {
                // ToLocalJniHandle turns the managed list into a Java list before the call. In the
                // finally block, the local reference is deleted and the managed list is kept alive
                // until the Java method returns.
                IntPtr nativeValue = JavaList<Java.Lang.Long>.ToLocalJniHandle(value);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setExtraDataFields.(Ljava/util/List;)V", this, args);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(value);
                }
            }
        }

        private static Delegate GetGetFirstCycleDetectionTimestampHandler() {
            if (cb_getFirstCycleDetectionTimestamp == null)
                cb_getFirstCycleDetectionTimestamp = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetFirstCycleDetectionTimestamp));
            return cb_getFirstCycleDetectionTimestamp;
        }

        /// <summary>
        /// Returns the timestamp as a Java long, which is passed by value.
        /// </summary>
        private static long n_GetFirstCycleDetectionTimestamp(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.FirstCycleDetectionTimestamp;
        }

        private static Delegate GetSetFirstCycleDetectionTimestamp_JHandler() {
            if (cb_setFirstCycleDetectionTimestamp_J == null)
                cb_setFirstCycleDetectionTimestamp_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetFirstCycleDetectionTimestamp_J));
            return cb_setFirstCycleDetectionTimestamp_J;
        }

        /// <summary>
        /// Forwards Java's setter call to the virtual C# property, so an override of the setter
        /// runs.
        /// </summary>
        private static void n_SetFirstCycleDetectionTimestamp_J(IntPtr jnienv, IntPtr native__this, long firstCycleDetectionTimestamp) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.FirstCycleDetectionTimestamp = firstCycleDetectionTimestamp;
        }

        public virtual unsafe long FirstCycleDetectionTimestamp {
            [Register("getFirstCycleDetectionTimestamp", "()J", "GetGetFirstCycleDetectionTimestampHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt64Method("getFirstCycleDetectionTimestamp.()J", this, null);
            }
            [Register("setFirstCycleDetectionTimestamp", "(J)V", "GetSetFirstCycleDetectionTimestamp_JHandler")]
            set {
                // A single long argument is placed in a stack-allocated argument array. Because it
                // is primitive, no local reference or KeepAlive is needed.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFirstCycleDetectionTimestamp.(J)V", this, args);
            }
        }

        /// <summary>
        /// Static boolean reached through the Java methods getHardwareEqualityEnforced and
        /// setHardwareEqualityEnforced, with an empty handler name because static methods cannot be
        /// overridden.
        /// </summary>
        public static unsafe bool HardwareEqualityEnforced {
            [Register("getHardwareEqualityEnforced", "()Z", "")]
            get {
                return _members.StaticMethods.InvokeBooleanMethod("getHardwareEqualityEnforced.()Z", null);
            }
            [Register("setHardwareEqualityEnforced", "(Z)V", "")]
            set {
                // The bool is wrapped as a single JNI argument for the "(Z)V" setter.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.StaticMethods.InvokeVoidMethod("setHardwareEqualityEnforced.(Z)V", args);
            }
        }

        private static Delegate GetGetId1Handler() {
            if (cb_getId1 == null)
                cb_getId1 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId1));
            return cb_getId1;
        }

        /// <summary>
        /// ToLocalJniHandle turns the managed Identifier from Id1 into a new local reference that
        /// Java receives as the return value.
        /// </summary>
        private static IntPtr n_GetId1(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(instance.Id1);
        }

        /// <summary>
        /// Calls getId1 and wraps the returned org/altbeacon/beacon/Identifier. Which entry it
        /// picks is decided by the Java method.
        /// </summary>
        public virtual unsafe Identifier Id1 {
            [Register("getId1", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId1Handler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId1.()Lorg/altbeacon/beacon/Identifier;", this, null);
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetId2Handler() {
            if (cb_getId2 == null)
                cb_getId2 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId2));
            return cb_getId2;
        }

        private static IntPtr n_GetId2(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(instance.Id2);
        }

        /// <summary>
        /// Same pattern as Id1, but through getId2.
        /// </summary>
        public virtual unsafe Identifier Id2 {
            [Register("getId2", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId2Handler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId2.()Lorg/altbeacon/beacon/Identifier;", this, null);
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetId3Handler() {
            if (cb_getId3 == null)
                cb_getId3 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetId3));
            return cb_getId3;
        }

        private static IntPtr n_GetId3(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(instance.Id3);
        }

        /// <summary>
        /// Same pattern as Id1, but through getId3.
        /// </summary>
        public virtual unsafe Identifier Id3 {
            [Register("getId3", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId3Handler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getId3.()Lorg/altbeacon/beacon/Identifier;", this, null);
                return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetIdentifiersHandler() {
            if (cb_getIdentifiers == null)
                cb_getIdentifiers = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetIdentifiers));
            return cb_getIdentifiers;
        }

        /// <summary>
        /// Converts the managed IList&lt;Identifier&gt; into a Java list to return to Java.
        /// </summary>
        private static IntPtr n_GetIdentifiers(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Identifier>.ToLocalJniHandle(instance.Identifiers);
        }

        /// <summary>
        /// Calls getIdentifiers and wraps the resulting java.util.List as IList&lt;Identifier&gt;.
        /// </summary>
        public virtual unsafe IList<Identifier> Identifiers {
            [Register("getIdentifiers", "()Ljava/util/List;", "GetGetIdentifiersHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentifiers.()Ljava/util/List;", this, null);
                return JavaList<Identifier>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetIsExtraBeaconDataHandler() {
            if (cb_isExtraBeaconData == null)
                cb_isExtraBeaconData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsExtraBeaconData));
            return cb_isExtraBeaconData;
        }

        private static bool n_IsExtraBeaconData(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.IsExtraBeaconData;
        }

        /// <summary>
        /// The Java method is named isExtraBeaconData rather than get..., so the C# property keeps
        /// the Is prefix. Its value comes from the Java method, not from a field read.
        /// </summary>
        public virtual unsafe bool IsExtraBeaconData {
            [Register("isExtraBeaconData", "()Z", "GetIsExtraBeaconDataHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isExtraBeaconData.()Z", this, null);
            }
        }

        private static Delegate GetIsMultiFrameBeaconHandler() {
            if (cb_isMultiFrameBeacon == null)
                cb_isMultiFrameBeacon = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsMultiFrameBeacon));
            return cb_isMultiFrameBeacon;
        }

        private static bool n_IsMultiFrameBeacon(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.IsMultiFrameBeacon;
        }

        /// <summary>
        /// Calls isMultiFrameBeacon. The protected MMultiFrameBeacon property reads the field of
        /// the same name directly instead.
        /// </summary>
        public virtual unsafe bool IsMultiFrameBeacon {
            [Register("isMultiFrameBeacon", "()Z", "GetIsMultiFrameBeaconHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isMultiFrameBeacon.()Z", this, null);
            }
        }

        private static Delegate GetGetLastCycleDetectionTimestampHandler() {
            if (cb_getLastCycleDetectionTimestamp == null)
                cb_getLastCycleDetectionTimestamp = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetLastCycleDetectionTimestamp));
            return cb_getLastCycleDetectionTimestamp;
        }

        private static long n_GetLastCycleDetectionTimestamp(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.LastCycleDetectionTimestamp;
        }

        private static Delegate GetSetLastCycleDetectionTimestamp_JHandler() {
            if (cb_setLastCycleDetectionTimestamp_J == null)
                cb_setLastCycleDetectionTimestamp_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetLastCycleDetectionTimestamp_J));
            return cb_setLastCycleDetectionTimestamp_J;
        }

        private static void n_SetLastCycleDetectionTimestamp_J(IntPtr jnienv, IntPtr native__this, long lastCycleDetectionTimestamp) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.LastCycleDetectionTimestamp = lastCycleDetectionTimestamp;
        }

        /// <summary>
        /// Long getter and setter pair, the same as FirstCycleDetectionTimestamp, but with the
        /// last-cycle Java methods.
        /// </summary>
        public virtual unsafe long LastCycleDetectionTimestamp {
            [Register("getLastCycleDetectionTimestamp", "()J", "GetGetLastCycleDetectionTimestampHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt64Method("getLastCycleDetectionTimestamp.()J", this, null);
            }
            [Register("setLastCycleDetectionTimestamp", "(J)V", "GetSetLastCycleDetectionTimestamp_JHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setLastCycleDetectionTimestamp.(J)V", this, args);
            }
        }

        private static Delegate GetGetManufacturerHandler() {
            if (cb_getManufacturer == null)
                cb_getManufacturer = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetManufacturer));
            return cb_getManufacturer;
        }

        private static int n_GetManufacturer(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.Manufacturer;
        }

        /// <summary>
        /// Calls getManufacturer and returns its int as is.
        /// </summary>
        public virtual unsafe int Manufacturer {
            [Register("getManufacturer", "()I", "GetGetManufacturerHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getManufacturer.()I", this, null);
            }
        }

        private static Delegate GetGetMeasurementCountHandler() {
            if (cb_getMeasurementCount == null)
                cb_getMeasurementCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetMeasurementCount));
            return cb_getMeasurementCount;
        }

        private static int n_GetMeasurementCount(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.MeasurementCount;
        }

        /// <summary>
        /// Read-only here, because only getMeasurementCount is bound. SetRssiMeasurementCount,
        /// further down, is a separate method rather than a setter for this property.
        /// </summary>
        public virtual unsafe int MeasurementCount {
            [Register("getMeasurementCount", "()I", "GetGetMeasurementCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getMeasurementCount.()I", this, null);
            }
        }

        private static Delegate GetGetPacketCountHandler() {
            if (cb_getPacketCount == null)
                cb_getPacketCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPacketCount));
            return cb_getPacketCount;
        }

        private static int n_GetPacketCount(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.PacketCount;
        }

        private static Delegate GetSetPacketCount_IHandler() {
            if (cb_setPacketCount_I == null)
                cb_setPacketCount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetPacketCount_I));
            return cb_setPacketCount_I;
        }

        private static void n_SetPacketCount_I(IntPtr jnienv, IntPtr native__this, int packetCount) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.PacketCount = packetCount;
        }

        /// <summary>
        /// Int getter and setter pair through getPacketCount and setPacketCount.
        /// </summary>
        public virtual unsafe int PacketCount {
            [Register("getPacketCount", "()I", "GetGetPacketCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getPacketCount.()I", this, null);
            }
            [Register("setPacketCount", "(I)V", "GetSetPacketCount_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setPacketCount.(I)V", this, args);
            }
        }

        private static Delegate GetGetParserIdentifierHandler() {
            if (cb_getParserIdentifier == null)
                cb_getParserIdentifier = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetParserIdentifier));
            return cb_getParserIdentifier;
        }

        private static IntPtr n_GetParserIdentifier(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(instance.ParserIdentifier);
        }

        /// <summary>
        /// Calls getParserIdentifier and converts the Java string it returns.
        /// </summary>
        public virtual unsafe string ParserIdentifier {
            [Register("getParserIdentifier", "()Ljava/lang/String;", "GetGetParserIdentifierHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getParserIdentifier.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetRssiHandler() {
            if (cb_getRssi == null)
                cb_getRssi = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRssi));
            return cb_getRssi;
        }

        private static int n_GetRssi(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.Rssi;
        }

        private static Delegate GetSetRssi_IHandler() {
            if (cb_setRssi_I == null)
                cb_setRssi_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRssi_I));
            return cb_setRssi_I;
        }

        private static void n_SetRssi_I(IntPtr jnienv, IntPtr native__this, int rssi) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.Rssi = rssi;
        }

        /// <summary>
        /// Goes through getRssi and setRssi. The protected MRssi property reaches the field of the
        /// same name without these methods.
        /// </summary>
        public virtual unsafe int Rssi {
            [Register("getRssi", "()I", "GetGetRssiHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRssi.()I", this, null);
            }
            [Register("setRssi", "(I)V", "GetSetRssi_IHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRssi.(I)V", this, args);
            }
        }

        private static Delegate GetGetRunningAverageRssiHandler() {
            if (cb_getRunningAverageRssi == null)
                cb_getRunningAverageRssi = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetRunningAverageRssi));
            return cb_getRunningAverageRssi;
        }

        private static double n_GetRunningAverageRssi(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.RunningAverageRssi;
        }

        private static Delegate GetSetRunningAverageRssi_DHandler() {
            if (cb_setRunningAverageRssi_D == null)
                cb_setRunningAverageRssi_D = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPD_V(n_SetRunningAverageRssi_D));
            return cb_setRunningAverageRssi_D;
        }

        /// <summary>
        /// Java hands the new average as a double parameter, which is assigned through the virtual
        /// property so a C# override runs.
        /// </summary>
        private static void n_SetRunningAverageRssi_D(IntPtr jnienv, IntPtr native__this, double rssi) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.RunningAverageRssi = rssi;
        }

        /// <summary>
        /// Property form of getRunningAverageRssi with descriptor ()D. The one-argument overload is
        /// bound separately as GetRunningAverageRssi(double).
        /// </summary>
        public virtual unsafe double RunningAverageRssi {
            [Register("getRunningAverageRssi", "()D", "GetGetRunningAverageRssiHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualDoubleMethod("getRunningAverageRssi.()D", this, null);
            }
            [Register("setRunningAverageRssi", "(D)V", "GetSetRunningAverageRssi_DHandler")]
            set {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRunningAverageRssi.(D)V", this, args);
            }
        }

        private static Delegate GetGetServiceUuidHandler() {
            if (cb_getServiceUuid == null)
                cb_getServiceUuid = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetServiceUuid));
            return cb_getServiceUuid;
        }

        private static int n_GetServiceUuid(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.ServiceUuid;
        }

        /// <summary>
        /// Calls getServiceUuid and returns its int. A 128-bit UUID is read with
        /// GetServiceUuid128Bit instead.
        /// </summary>
        public virtual unsafe int ServiceUuid {
            [Register("getServiceUuid", "()I", "GetGetServiceUuidHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getServiceUuid.()I", this, null);
            }
        }

        private static Delegate GetGetTxPowerHandler() {
            if (cb_getTxPower == null)
                cb_getTxPower = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetTxPower));
            return cb_getTxPower;
        }

        private static int n_GetTxPower(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.TxPower;
        }

        /// <summary>
        /// Calls getTxPower and returns its int.
        /// </summary>
        public virtual unsafe int TxPower {
            [Register("getTxPower", "()I", "GetGetTxPowerHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getTxPower.()I", this, null);
            }
        }

        /// <summary>
        /// Protected static call with two primitive arguments matching the descriptor (ID). For
        /// example, CalculateDistance(-59, -70.5) puts -59 into args[0] as an int and -70.5 into
        /// args[1] as a double. The result is a boxed java.lang.Double, whose value the Java method
        /// decides.
        /// </summary>
        [Register("calculateDistance", "(ID)Ljava/lang/Double;", "")]
        protected static unsafe Java.Lang.Double CalculateDistance(int txPower, double bestRssiAvailable) {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(txPower);
            args[1] = new JniArgumentValue(bestRssiAvailable);
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("calculateDistance.(ID)Ljava/lang/Double;", args);
            return Java.Lang.Object.GetObject<Java.Lang.Double>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Obsolete is carried on the handler and callback as well, so they match the obsolete
        /// DescribeContents they serve.
        /// </summary>
        [Obsolete]
        private static Delegate GetDescribeContentsHandler() {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_DescribeContents));
            return cb_describeContents;
        }

        [Obsolete]
        private static int n_DescribeContents(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.DescribeContents();
        }

        /// <summary>
        /// Parcelable's describeContents, invoked on the Java side. The Obsolete attribute and its
        /// message apply to the C# member.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents() {
            return _members.InstanceMethods.InvokeVirtualInt32Method("describeContents.()I", this, null);
        }

        private static Delegate GetGetIdentifier_IHandler() {
            if (cb_getIdentifier_I == null)
                cb_getIdentifier_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetIdentifier_I));
            return cb_getIdentifier_I;
        }

        /// <summary>
        /// Passes Java's int index to the virtual GetIdentifier and returns a new local reference
        /// to the Identifier it gives back.
        /// </summary>
        private static IntPtr n_GetIdentifier_I(IntPtr jnienv, IntPtr native__this, int i) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(instance.GetIdentifier(i));
        }

        [Register("getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;", "GetGetIdentifier_IHandler")]
        public virtual unsafe Identifier GetIdentifier(int i) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(i);
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getIdentifier.(I)Lorg/altbeacon/beacon/Identifier;", this, args);
            return Java.Lang.Object.GetObject<Identifier>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Obsolete]
        private static Delegate GetGetRunningAverageRssi_DHandler() {
            if (cb_getRunningAverageRssi_D == null)
                cb_getRunningAverageRssi_D = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPD_D(n_GetRunningAverageRssi_D));
            return cb_getRunningAverageRssi_D;
        }

        [Obsolete]
        private static double n_GetRunningAverageRssi_D(IntPtr jnienv, IntPtr native__this, double rssi) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return instance.GetRunningAverageRssi(rssi);
        }

        [Obsolete("deprecated")]
        [Register("getRunningAverageRssi", "(D)D", "GetGetRunningAverageRssi_DHandler")]
        public virtual unsafe double GetRunningAverageRssi(double rssi) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(rssi);
            return _members.InstanceMethods.InvokeVirtualDoubleMethod("getRunningAverageRssi.(D)D", this, args);
        }

        private static Delegate GetGetServiceUuid128BitHandler() {
            if (cb_getServiceUuid128Bit == null)
                cb_getServiceUuid128Bit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetServiceUuid128Bit));
            return cb_getServiceUuid128Bit;
        }

        private static IntPtr n_GetServiceUuid128Bit(IntPtr jnienv, IntPtr native__this) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray builds a new Java byte array from the managed byte[] returned by
            // GetServiceUuid128Bit, and that array becomes Java's return value.
            return JNIEnv.NewArray(instance.GetServiceUuid128Bit());
        }

        [Register("getServiceUuid128Bit", "()[B", "GetGetServiceUuid128BitHandler")]
        public virtual unsafe byte[] GetServiceUuid128Bit() {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getServiceUuid128Bit.()[B", this, null);
            // JNIEnv.GetArray with typeof(byte) reads the returned Java byte array into a managed
            // byte[], and TransferLocalRef releases the local reference afterwards.
            return (byte[]) JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler() {
            if (cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ == null)
                cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_));
            return cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
        }

        /// <summary>
        /// Java calls this for requestData. Both the instance and the notifier references are
        /// wrapped with DoNotTransfer because the caller's frame owns them.
        /// </summary>
        private static void n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_(IntPtr jnienv, IntPtr native__this, IntPtr native_notifier) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IBeaconDataNotifier notifier = Java.Lang.Object.GetObject<IBeaconDataNotifier>(native_notifier, JniHandleOwnership.DoNotTransfer);
            instance.RequestData(notifier);
        }

        [Register("requestData", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler")]
        public virtual unsafe void RequestData(IBeaconDataNotifier notifier) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The notifier interface is cast to Java.Lang.Object to get its handle, so
                // implementations must derive from Java.Lang.Object. A null notifier reaches Java
                // as a null reference.
                args[0] = new JniArgumentValue(notifier == null ? IntPtr.Zero : ((Java.Lang.Object) notifier).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("requestData.(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", this, args);
            } finally {
                // Keeps the notifier wrapper alive at least until requestData returns, so its Java
                // peer is not released during the call.
                GC.KeepAlive(notifier);
            }
        }

        private static Delegate GetSetRssiMeasurementCount_IHandler() {
            if (cb_setRssiMeasurementCount_I == null)
                cb_setRssiMeasurementCount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRssiMeasurementCount_I));
            return cb_setRssiMeasurementCount_I;
        }

        private static void n_SetRssiMeasurementCount_I(IntPtr jnienv, IntPtr native__this, int rssiMeasurementCount) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            instance.SetRssiMeasurementCount(rssiMeasurementCount);
        }

        [Register("setRssiMeasurementCount", "(I)V", "GetSetRssiMeasurementCount_IHandler")]
        public virtual unsafe void SetRssiMeasurementCount(int rssiMeasurementCount) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(rssiMeasurementCount);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRssiMeasurementCount.(I)V", this, args);
        }

        [Obsolete]
        private static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler() {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_WriteToParcel_Landroid_os_Parcel_I));
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        [Obsolete]
        private static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags) {
            Beacon instance = Java.Lang.Object.GetObject<Beacon>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Parcel parcel = Java.Lang.Object.GetObject<Parcel>(native__out, JniHandleOwnership.DoNotTransfer);
            ParcelableWriteFlags flags = (ParcelableWriteFlags) native_flags;
            instance.WriteToParcel(parcel, flags);
        }

        [Obsolete("deprecated")]
        [Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel(Parcel @out, [GeneratedEnum] ParcelableWriteFlags flags) {
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(@out == null ? IntPtr.Zero : @out.Handle);
                args[1] = new JniArgumentValue((int) flags);
                _members.InstanceMethods.InvokeVirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
            } finally {
                // Keeps the Parcel wrapper reachable until writeToParcel has finished writing to
                // it.
                GC.KeepAlive(@out);
            }
        }

        /// <summary>
        /// Binds the nested Java class org/altbeacon/beacon/Beacon$Builder. The $ separator is how
        /// JNI names a nested class.
        /// </summary>
        [Register("org/altbeacon/beacon/Beacon$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object {
            private static Delegate cb_build;
            private static Delegate cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
            private static Delegate cb_setBeaconTypeCode_I;
            private static Delegate cb_setBluetoothAddress_Ljava_lang_String_;
            private static Delegate cb_setBluetoothName_Ljava_lang_String_;
            private static Delegate cb_setDataFields_Ljava_util_List_;
            private static Delegate cb_setExtraDataFields_Ljava_util_List_;
            private static Delegate cb_setId1_Ljava_lang_String_;
            private static Delegate cb_setId2_Ljava_lang_String_;
            private static Delegate cb_setId3_Ljava_lang_String_;
            private static Delegate cb_setIdentifiers_Ljava_util_List_;
            private static Delegate cb_setManufacturer_I;
            private static Delegate cb_setMultiFrameBeacon_Z;
            private static Delegate cb_setParserIdentifier_Ljava_lang_String_;
            /// <summary>
            /// These fields share names with Beacon's cb_setRssi_I,
            /// cb_setExtraDataFields_Ljava_util_List_ and cb_setRunningAverageRssi_D and hide them
            /// inside Builder. Each class therefore caches its own delegate, which matters because
            /// the Builder setters return a Builder while Beacon's setters return void.
            /// </summary>
            private static Delegate cb_setRssi_I;
            private static Delegate cb_setRunningAverageRssi_D;
            private static Delegate cb_setServiceUuid_I;
            private static Delegate cb_setServiceUuid128Bit_arrayB;
            private static Delegate cb_setTxPower_I;

            /// <summary>
            /// Builder's own member cache. It hides Beacon._members, so every key used inside
            /// Builder resolves against Beacon$Builder rather than Beacon.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("org/altbeacon/beacon/Beacon$Builder", typeof(Builder));

            /// <summary>
            /// Direct access to the Java field mBeacon of type org/altbeacon/beacon/Beacon. Reading
            /// it wraps the stored Beacon, and writing it replaces the stored object without
            /// calling any Builder method.
            /// </summary>
            [Register("mBeacon")]
            protected Beacon MBeacon {
                get {
                    const string fieldId = "mBeacon.Lorg/altbeacon/beacon/Beacon;";
                    JniObjectReference reference = _members.InstanceFields.GetObjectValue(fieldId, this);
                    return Java.Lang.Object.GetObject<Beacon>(reference.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    const string fieldId = "mBeacon.Lorg/altbeacon/beacon/Beacon;";
                    IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                    try {
                        _members.InstanceFields.SetValue(fieldId, this, new JniObjectReference(nativeValue));
                    } finally {
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                }
            }

            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            [Register(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
                const string signature = "()V";
                if (Handle != IntPtr.Zero)
                    return;
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, null);
            }

            private static Delegate GetBuildHandler() {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Build));
                return cb_build;
            }

            /// <summary>
            /// Java calls this when build is overridden in C#. It converts the returned Beacon into
            /// a local reference for the Java caller.
            /// </summary>
            private static IntPtr n_Build(IntPtr jnienv, IntPtr native__this) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.Build());
            }

            [Register("build", "()Lorg/altbeacon/beacon/Beacon;", "GetBuildHandler")]
            public virtual unsafe Beacon Build() {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("build.()Lorg/altbeacon/beacon/Beacon;", this, null);
                return Java.Lang.Object.GetObject<Beacon>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler() {
                if (cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ == null)
                    cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_));
                return cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
            }

            /// <summary>
            /// Wraps both the Builder and the Beacon argument with DoNotTransfer, then returns the
            /// Builder that the C# override produces to Java.
            /// </summary>
            private static IntPtr n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_(IntPtr jnienv, IntPtr native__this, IntPtr native_beacon) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Beacon beacon = Java.Lang.Object.GetObject<Beacon>(native_beacon, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.CopyBeaconFields(beacon));
                return result;
            }

            [Register("copyBeaconFields", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler")]
            public virtual unsafe Builder CopyBeaconFields(Beacon beacon) {
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(beacon == null ? IntPtr.Zero : beacon.Handle);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("copyBeaconFields.(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    GC.KeepAlive(beacon);
                }
            }

            private static Delegate GetSetBeaconTypeCode_IHandler() {
                if (cb_setBeaconTypeCode_I == null)
                    cb_setBeaconTypeCode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetBeaconTypeCode_I));
                return cb_setBeaconTypeCode_I;
            }

            private static IntPtr n_SetBeaconTypeCode_I(IntPtr jnienv, IntPtr native__this, int beaconTypeCode) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Returns the Builder from the managed override to Java as a new local reference,
                // which keeps chained Java calls working.
                return JNIEnv.ToLocalJniHandle(instance.SetBeaconTypeCode(beaconTypeCode));
            }

            [Register("setBeaconTypeCode", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBeaconTypeCode_IHandler")]
            public virtual unsafe Builder SetBeaconTypeCode(int beaconTypeCode) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(beaconTypeCode);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setBeaconTypeCode.(I)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetBluetoothAddress_Ljava_lang_String_Handler() {
                if (cb_setBluetoothAddress_Ljava_lang_String_ == null)
                    cb_setBluetoothAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetBluetoothAddress_Ljava_lang_String_));
                return cb_setBluetoothAddress_Ljava_lang_String_;
            }

            private static IntPtr n_SetBluetoothAddress_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The incoming Java string is read with DoNotTransfer, because the caller's frame
                // owns that reference.
                string bluetoothAddress = JNIEnv.GetString(native_bluetoothAddress, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetBluetoothAddress(bluetoothAddress));
                return result;
            }

            [Register("setBluetoothAddress", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothAddress_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetBluetoothAddress(string bluetoothAddress) {
                IntPtr nativeValue = JNIEnv.NewString(bluetoothAddress);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setBluetoothAddress.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetBluetoothName_Ljava_lang_String_Handler() {
                if (cb_setBluetoothName_Ljava_lang_String_ == null)
                    cb_setBluetoothName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetBluetoothName_Ljava_lang_String_));
                return cb_setBluetoothName_Ljava_lang_String_;
            }

            private static IntPtr n_SetBluetoothName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_name) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetBluetoothName(name));
                return result;
            }

            [Register("setBluetoothName", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothName_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetBluetoothName(string name) {
                IntPtr nativeValue = JNIEnv.NewString(name);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setBluetoothName.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetDataFields_Ljava_util_List_Handler() {
                if (cb_setDataFields_Ljava_util_List_ == null)
                    cb_setDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetDataFields_Ljava_util_List_));
                return cb_setDataFields_Ljava_util_List_;
            }

            private static IntPtr n_SetDataFields_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataFields) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Wraps the Java list argument without taking ownership, then hands it to the
                // managed SetDataFields override.
                IList<Java.Lang.Long> dataFields = JavaList<Java.Lang.Long>.FromJniHandle(native_dataFields, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetDataFields(dataFields));
                return result;
            }

            [Register("setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetDataFields_Ljava_util_List_Handler")]
            public virtual unsafe Builder SetDataFields(IList<Java.Lang.Long> dataFields) {
                IntPtr nativeValue = JavaList<Java.Lang.Long>.ToLocalJniHandle(dataFields);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setDataFields.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(dataFields);
                }
            }

            private static Delegate GetSetExtraDataFields_Ljava_util_List_Handler() {
                if (cb_setExtraDataFields_Ljava_util_List_ == null)
                    cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetExtraDataFields_Ljava_util_List_));
                return cb_setExtraDataFields_Ljava_util_List_;
            }

            private static IntPtr n_SetExtraDataFields_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataFields) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                IList<Java.Lang.Long> extraDataFields = JavaList<Java.Lang.Long>.FromJniHandle(native_extraDataFields, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetExtraDataFields(extraDataFields));
                return result;
            }

            [Register("setExtraDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetExtraDataFields_Ljava_util_List_Handler")]
            public virtual unsafe Builder SetExtraDataFields(IList<Java.Lang.Long> extraDataFields) {
                IntPtr nativeValue = JavaList<Java.Lang.Long>.ToLocalJniHandle(extraDataFields);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setExtraDataFields.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(extraDataFields);
                }
            }

            private static Delegate GetSetId1_Ljava_lang_String_Handler() {
                if (cb_setId1_Ljava_lang_String_ == null)
                    cb_setId1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetId1_Ljava_lang_String_));
                return cb_setId1_Ljava_lang_String_;
            }

            private static IntPtr n_SetId1_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id1String) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Reads the identifier text from Java without taking ownership of the string
                // reference.
                string id1String = JNIEnv.GetString(native_id1String, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetId1(id1String));
                return result;
            }

            [Register("setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId1_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetId1(string id1String) {
                IntPtr nativeValue = JNIEnv.NewString(id1String);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setId1.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetId2_Ljava_lang_String_Handler() {
                if (cb_setId2_Ljava_lang_String_ == null)
                    cb_setId2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetId2_Ljava_lang_String_));
                return cb_setId2_Ljava_lang_String_;
            }

            private static IntPtr n_SetId2_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id2String) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string id2String = JNIEnv.GetString(native_id2String, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetId2(id2String));
                return result;
            }

            [Register("setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId2_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetId2(string id2String) {
                IntPtr nativeValue = JNIEnv.NewString(id2String);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setId2.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetId3_Ljava_lang_String_Handler() {
                if (cb_setId3_Ljava_lang_String_ == null)
                    cb_setId3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetId3_Ljava_lang_String_));
                return cb_setId3_Ljava_lang_String_;
            }

            private static IntPtr n_SetId3_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id3String) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string id3String = JNIEnv.GetString(native_id3String, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetId3(id3String));
                return result;
            }

            [Register("setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId3_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetId3(string id3String) {
                IntPtr nativeValue = JNIEnv.NewString(id3String);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setId3.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetIdentifiers_Ljava_util_List_Handler() {
                if (cb_setIdentifiers_Ljava_util_List_ == null)
                    cb_setIdentifiers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetIdentifiers_Ljava_util_List_));
                return cb_setIdentifiers_Ljava_util_List_;
            }

            private static IntPtr n_SetIdentifiers_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_identifiers) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                IList<Identifier> identifiers = JavaList<Identifier>.FromJniHandle(native_identifiers, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetIdentifiers(identifiers));
                return result;
            }

            [Register("setIdentifiers", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetIdentifiers_Ljava_util_List_Handler")]
            public virtual unsafe Builder SetIdentifiers(IList<Identifier> identifiers) {
                IntPtr nativeValue = JavaList<Identifier>.ToLocalJniHandle(identifiers);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setIdentifiers.(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                    GC.KeepAlive(identifiers);
                }
            }

            private static Delegate GetSetManufacturer_IHandler() {
                if (cb_setManufacturer_I == null)
                    cb_setManufacturer_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetManufacturer_I));
                return cb_setManufacturer_I;
            }

            private static IntPtr n_SetManufacturer_I(IntPtr jnienv, IntPtr native__this, int manufacturer) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetManufacturer(manufacturer));
            }

            [Register("setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetManufacturer_IHandler")]
            public virtual unsafe Builder SetManufacturer(int manufacturer) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(manufacturer);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setManufacturer.(I)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetMultiFrameBeacon_ZHandler() {
                if (cb_setMultiFrameBeacon_Z == null)
                    cb_setMultiFrameBeacon_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetMultiFrameBeacon_Z));
                return cb_setMultiFrameBeacon_Z;
            }

            /// <summary>
            /// Java passes the boolean by value. The managed override's Builder result goes back as
            /// a new local reference.
            /// </summary>
            private static IntPtr n_SetMultiFrameBeacon_Z(IntPtr jnienv, IntPtr native__this, bool multiFrameBeacon) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetMultiFrameBeacon(multiFrameBeacon));
            }

            [Register("setMultiFrameBeacon", "(Z)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetMultiFrameBeacon_ZHandler")]
            public virtual unsafe Builder SetMultiFrameBeacon(bool multiFrameBeacon) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(multiFrameBeacon);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setMultiFrameBeacon.(Z)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetParserIdentifier_Ljava_lang_String_Handler() {
                if (cb_setParserIdentifier_Ljava_lang_String_ == null)
                    cb_setParserIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetParserIdentifier_Ljava_lang_String_));
                return cb_setParserIdentifier_Ljava_lang_String_;
            }

            private static IntPtr n_SetParserIdentifier_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string id = JNIEnv.GetString(native_id, JniHandleOwnership.DoNotTransfer);
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetParserIdentifier(id));
                return result;
            }

            [Register("setParserIdentifier", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetParserIdentifier_Ljava_lang_String_Handler")]
            public virtual unsafe Builder SetParserIdentifier(string id) {
                IntPtr nativeValue = JNIEnv.NewString(id);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setParserIdentifier.(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            private static Delegate GetSetRssi_IHandler() {
                if (cb_setRssi_I == null)
                    cb_setRssi_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetRssi_I));
                return cb_setRssi_I;
            }

            private static IntPtr n_SetRssi_I(IntPtr jnienv, IntPtr native__this, int rssi) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetRssi(rssi));
            }

            [Register("setRssi", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetRssi_IHandler")]
            public virtual unsafe Builder SetRssi(int rssi) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(rssi);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setRssi.(I)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetRunningAverageRssi_DHandler() {
                if (cb_setRunningAverageRssi_D == null)
                    cb_setRunningAverageRssi_D = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPD_L(n_SetRunningAverageRssi_D));
                return cb_setRunningAverageRssi_D;
            }

            private static IntPtr n_SetRunningAverageRssi_D(IntPtr jnienv, IntPtr native__this, double rssi) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetRunningAverageRssi(rssi));
            }

            [Register("setRunningAverageRssi", "(D)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetRunningAverageRssi_DHandler")]
            public virtual unsafe Builder SetRunningAverageRssi(double rssi) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(rssi);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setRunningAverageRssi.(D)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetServiceUuid_IHandler() {
                if (cb_setServiceUuid_I == null)
                    cb_setServiceUuid_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetServiceUuid_I));
                return cb_setServiceUuid_I;
            }

            private static IntPtr n_SetServiceUuid_I(IntPtr jnienv, IntPtr native__this, int serviceUuid) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetServiceUuid(serviceUuid));
            }

            [Register("setServiceUuid", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetServiceUuid_IHandler")]
            public virtual unsafe Builder SetServiceUuid(int serviceUuid) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(serviceUuid);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setServiceUuid.(I)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            private static Delegate GetSetServiceUuid128Bit_arrayBHandler() {
                if (cb_setServiceUuid128Bit_arrayB == null)
                    cb_setServiceUuid128Bit_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetServiceUuid128Bit_arrayB));
                return cb_setServiceUuid128Bit_arrayB;
            }

            private static IntPtr n_SetServiceUuid128Bit_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_serviceUuid128Bit) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies Java's byte array into a managed byte[] for the override. Afterwards the
                // managed array is copied back into the Java array, so any changes the override
                // made to the bytes are visible to the Java caller.
                byte[] serviceUuid128Bit = (byte[]) JNIEnv.GetArray(native_serviceUuid128Bit, JniHandleOwnership.DoNotTransfer, typeof(byte));
                IntPtr result = JNIEnv.ToLocalJniHandle(instance.SetServiceUuid128Bit(serviceUuid128Bit));
                // The copy-back only runs when the incoming array was not null, because there is
                // nothing to copy back otherwise.
                if (serviceUuid128Bit != null)
                    JNIEnv.CopyArray(serviceUuid128Bit, native_serviceUuid128Bit);
                return result;
            }

            [Register("setServiceUuid128Bit", "([B)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetServiceUuid128Bit_arrayBHandler")]
            public virtual unsafe Builder SetServiceUuid128Bit(byte[] serviceUuid128Bit) {
                // NewArray builds a Java byte array from the managed bytes, because Java cannot
                // use the managed array directly.
                IntPtr nativeValue = JNIEnv.NewArray(serviceUuid128Bit);
                try {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setServiceUuid128Bit.([B)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // For a non-null array, changes Java made to the bytes are copied back into
                    // the caller's byte[] before the local reference is deleted. Copying back has
                    // to come first, because once the reference is deleted the Java array can no
                    // longer be read through it.
                    if (serviceUuid128Bit != null) {
                        JNIEnv.CopyArray(nativeValue, serviceUuid128Bit);
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                    GC.KeepAlive(serviceUuid128Bit);
                }
            }

            private static Delegate GetSetTxPower_IHandler() {
                if (cb_setTxPower_I == null)
                    cb_setTxPower_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetTxPower_I));
                return cb_setTxPower_I;
            }

            private static IntPtr n_SetTxPower_I(IntPtr jnienv, IntPtr native__this, int txPower) {
                Builder instance = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(instance.SetTxPower(txPower));
            }

            [Register("setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetTxPower_IHandler")]
            public virtual unsafe Builder SetTxPower(int txPower) {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(txPower);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setTxPower.(I)Lorg/altbeacon/beacon/Beacon$Builder;", this, args);
                return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
