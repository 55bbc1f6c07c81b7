/*
 * Exposes the Java class org/altbeacon/beacon/service/MonitoringStatus to managed code as a peer
 * object. Calls go both ways. Going to Java, each wrapper turns managed arguments into JNI values
 * and calls the Java method named by a name-plus-signature id through the shared _members table,
 * then wraps any returned Java reference in a managed peer. Coming back, when a managed subclass
 * overrides a registered member, Java reaches it through a static n_ method whose delegate a
 * Get...Handler builds on first request and caches in a static cb_ field. Every instance wrapper
 * acts on the Java object that a constructor binds to Handle.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java callable wrapper for this class,
    /// because the Java class named here already exists; managed subclasses still get their own.
    /// </summary>
    [global::Android.Runtime.Register("org/altbeacon/beacon/service/MonitoringStatus", DoNotGenerateAcw = true)]
    public class MonitoringStatus : global::Java.Lang.Object
    {
        /// <summary>
        /// The Register attribute ties this constant to the Java static field of that name. As a C#
        /// const, its value is compiled into calling assemblies rather than read from Java at run
        /// time.
        /// </summary>
        [Register("STATUS_PRESERVATION_FILE_NAME")]
        public const string StatusPreservationFileName = "org.altbeacon.beacon.service.monitoring_status_state";

        /// <summary>
        /// JNI class reference of the Java class, read from the shared _members table. The 'new'
        /// modifier hides the base member of the same name, so code in this assembly gets this
        /// class's handle and not a base class's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base this class's member table, so inherited code that looks
        /// up Java members resolves them against MonitoringStatus rather than a base class. It is
        /// hidden from the debugger and the editor because callers have no use for it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this class's JNI class and managed type to the
        /// Java.Lang.Object base, which uses them in its own call dispatch; both come from _members
        /// so they always agree with each other.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the managed type registered for the Java class in
        /// _members.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists, such as one
        /// returned from a call. The transfer argument says whether this peer takes over the
        /// incoming reference (TransferLocalRef, TransferGlobalRef) or leaves it with the caller
        /// (DoNotTransfer).
        /// </summary>
        protected MonitoringStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object for the given context. The base call passes IntPtr.Zero, so no
        /// Java object is bound until the steps below run.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MonitoringStatus(global::Android.Content.Context? context) : base(
            IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when the runtime builds this peer for a Java object that was
            // created first on the Java side. In that case the Java object exists and must not be
            // created a second time.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The argument array lives on the stack for this call only, so there is nothing to
                // free; its single slot matches the one parameter in the JNI signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context becomes IntPtr.Zero, which JNI hands to Java as null. Otherwise
                // only the raw handle is passed, not the managed wrapper.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing GetType() rather than typeof(MonitoringStatus) lets a managed subclass
                // get an instance of its own Java class, so overridden members route back to
                // managed code. __r is a local JNI reference to the new instance.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
                // TransferLocalRef lets this peer keep its own lasting reference and release the
                // local one from the previous step. Binding must happen before the next step so
                // that callbacks made while the Java constructor runs can find this instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction, running the Java constructor with __args when the
                // previous step only allocated the object. Both steps must be given the same
                // signature string.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            }
            finally {
                // Keeps the managed context alive until the JNI call returns. Only its raw handle
                // was passed, so without this the GC could finalize the wrapper and release that
                // handle while Java still uses it.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of IsStatePreservationOn. It stays null
        /// until the runtime first asks for the handler. The same cb_ field, Get...Handler and n_
        /// method trio repeats for each member below whose Register attribute names a handler.
        /// </summary>
        static Delegate? cb_isStatePreservationOn;
#pragma warning disable 0169
        /// <summary>
        /// This is the handler named as the third argument of the Register attribute on the getter
        /// below; the runtime calls it when it registers native methods for a managed subclass.
        /// JNINativeWrapper.CreateDelegate wraps n_IsStatePreservationOn so that a managed
        /// exception is passed back to Java rather than crossing JNI unhandled. The
        /// _JniMarshal_PP_Z cast fixes the shape as (env, this) returning a boolean.
        /// </summary>
        static Delegate GetIsStatePreservationOnHandler() {
            if (cb_isStatePreservationOn is null)
                cb_isStatePreservationOn = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_IsStatePreservationOn);
            return cb_isStatePreservationOn;
        }

        /// <summary>
        /// Entry point that Java calls. jnienv is the JNI environment of the calling thread and
        /// native__this is the Java object's reference.
        /// </summary>
        static bool n_IsStatePreservationOn (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the JNI call frame. The
            // lookup finds or creates the managed peer, and reading the virtual property then runs
            // the subclass override.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsStatePreservationOn;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads a boolean from Java on each access; nothing is cached on the managed side. Being
        /// virtual and registered with a handler, it can be overridden by a managed subclass and
        /// Java calls will still reach the override.
        /// </summary>
        public virtual unsafe bool IsStatePreservationOn
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='isStatePreservationOn' and count(parameter)=0]"
            [Register ("isStatePreservationOn", "()Z", "GetIsStatePreservationOnHandler")]
            get {
                const string __id = "isStatePreservationOn.()Z";
                try {
                    // Resolves the Java method from __id (name, then JNI signature) and calls it
                    // virtually with no arguments, so a Java subclass override also runs; ()Z maps
                    // a Java boolean to bool.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached handler for the protected getter below, filled on first request like
        /// cb_isStatePreservationOn.
        /// </summary>
        static Delegate? cb_getLastMonitoringStatusUpdateTime;
#pragma warning disable 0169
        static Delegate GetGetLastMonitoringStatusUpdateTimeHandler() {
            if (cb_getLastMonitoringStatusUpdateTime is null)
                cb_getLastMonitoringStatusUpdateTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetLastMonitoringStatusUpdateTime);
            return cb_getLastMonitoringStatusUpdateTime;
        }

        /// <summary>
        /// Java-to-managed path for the getter; the result goes back to Java as a jlong unchanged.
        /// </summary>
        static long n_GetLastMonitoringStatusUpdateTime (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.LastMonitoringStatusUpdateTime;
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses can read or override it. ()J returns a Java long, which
        /// maps directly to Int64 with no conversion or range check.
        /// </summary>
        protected virtual unsafe long LastMonitoringStatusUpdateTime
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='getLastMonitoringStatusUpdateTime' and count(parameter)=0]"
            [Register ("getLastMonitoringStatusUpdateTime", "()J", "GetGetLastMonitoringStatusUpdateTimeHandler")]
            get {
                const string __id = "getLastMonitoringStatusUpdateTime.()J";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached handler for AddLocalRegion, created the first time the runtime asks for it.
        /// </summary>
        static Delegate? cb_addLocalRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
        static Delegate GetAddLocalRegion_Lorg_altbeacon_beacon_Region_Handler() {
            if (cb_addLocalRegion_Lorg_altbeacon_beacon_Region_ is null)
                cb_addLocalRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_AddLocalRegion_Lorg_altbeacon_beacon_Region_);
            return cb_addLocalRegion_Lorg_altbeacon_beacon_Region_;
        }

        /// <summary>
        /// Reverse path for AddLocalRegion: it wraps both incoming references without taking
        /// ownership, calls the managed override, and returns that result to Java.
        /// </summary>
        static IntPtr n_AddLocalRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the object behind the returned
            // peer, and Java owns it after return. A null result becomes IntPtr.Zero, which Java
            // sees as null.
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.AddLocalRegion(region));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='addLocalRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register ("addLocalRegion", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;", "GetAddLocalRegion_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe global::Org.Altbeacon.Beacon.Service.RegionMonitoringState? AddLocalRegion(global::Org.Altbeacon.Beacon.Region? region)
        {
            // The id must match the Java method exactly, return type included. A mismatch is not
            // caught at compile time; it fails only at run time, when the lookup finds no such
            // method.
            const string __id = "addLocalRegion.(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The call returns a local reference. TransferLocalRef makes the wrapper own and
                // release it, and a Java null comes back as a null RegionMonitoringState, so
                // callers must check the result.
                return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The region wrapper is kept alive past the call for the same reason as context in
                // the constructor.
                GC.KeepAlive (region);
            }
        }

        static Delegate? cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
        static Delegate GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler() {
            if (cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ is null)
                cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
            return cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
        }

        /// <summary>
        /// Reverse path with two object parameters; each is wrapped without ownership before the
        /// managed AddRegion runs.
        /// </summary>
        static void n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            var _callback = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Callback>(native__callback, JniHandleOwnership.DoNotTransfer)!;
            __this.AddRegion(region, _callback);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='addRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
        [Register ("addRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
        public virtual unsafe void AddRegion(global::Org.Altbeacon.Beacon.Region? region, global::Org.Altbeacon.Beacon.Service.Callback? callback)
        {
            const string __id = "addRegion.(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V";
            try {
                // Two slots, filled in the Java parameter order: region first, callback second.
                // Swapping them would hand Java arguments of the wrong types.
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // A void call returns nothing, so there is no returned local reference to release.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Both wrappers must outlive the call, since Java received only their raw handles.
                GC.KeepAlive (region);
                GC.KeepAlive (callback);
            }
        }

        static Delegate? cb_clear;
#pragma warning disable 0169
        static Delegate GetClearHandler() {
            if (cb_clear is null)
                cb_clear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Clear);
            return cb_clear;
        }

        /// <summary>
        /// Java-to-managed path for Clear; it takes no arguments beyond the receiver.
        /// </summary>
        static void n_Clear (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Clear();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
            // Passes a null argument pointer because ()V declares no parameters.
            const string __id = "clear.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;", "")]
        public static unsafe global::Org.Altbeacon.Beacon.Service.MonitoringStatus? GetInstanceForApplication(global::Android.Content.Context? context)
        {
            // This is a static wrapper, and its Register attribute names no handler. It therefore
            // cannot be overridden from managed code and has no n_ callback.
            const string __id = "getInstanceForApplication.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // StaticMethods calls the method on the class itself, so this call needs no
                // MonitoringStatus peer to exist first.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The returned local reference is handed to the wrapper. If a peer for that Java
                // object already exists it can be reused, so repeated calls that get the same Java
                // object back may yield the same managed instance.
                return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (context);
            }
        }

        static Delegate? cb_insideAnyRegion;
#pragma warning disable 0169
        static Delegate GetInsideAnyRegionHandler() {
            if (cb_insideAnyRegion is null)
                cb_insideAnyRegion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z) n_InsideAnyRegion);
            return cb_insideAnyRegion;
        }

        /// <summary>
        /// Java-to-managed path for InsideAnyRegion; the bool goes back to Java as a jboolean.
        /// </summary>
        static bool n_InsideAnyRegion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.InsideAnyRegion();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='insideAnyRegion' and count(parameter)=0]"
        [Register ("insideAnyRegion", "()Z", "GetInsideAnyRegionHandler")]
        public virtual unsafe bool InsideAnyRegion()
        {
            const string __id = "insideAnyRegion.()Z";
            try {
                // Has the same ()Z shape as IsStatePreservationOn but is exposed as a method
                // rather than a property; the value is read from Java on every call.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            } finally {
            }
        }

        static Delegate? cb_regions;
#pragma warning disable 0169
        static Delegate GetRegionsHandler() {
            if (cb_regions is null)
                cb_regions = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_Regions);
            return cb_regions;
        }

        /// <summary>
        /// Reverse path for Regions; it returns a managed collection to Java.
        /// </summary>
        static IntPtr n_Regions(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JavaSet.ToLocalJniHandle hands Java a java.util.Set local reference for the
            // collection returned by the managed override, and Java owns that reference
            // afterwards.
            return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.Region>.ToLocalJniHandle(__this.Regions());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='regions' and count(parameter)=0]"
        [Register ("regions", "()Ljava/util/Set;", "GetRegionsHandler")]
        public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.Region>? Regions()
        {
            const string __id = "regions.()Ljava/util/Set;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // FromJniHandle wraps the returned java.util.Set as an ICollection of Region and
                // takes ownership of the local reference; a Java null gives a null collection.
                return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.Region>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate? cb_regionsCount;
#pragma warning disable 0169
        static Delegate GetRegionsCountHandler() {
            if (cb_regionsCount is null)
                cb_regionsCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_RegionsCount);
            return cb_regionsCount;
        }

        /// <summary>
        /// Java-to-managed path; the int result goes back to Java as a jint.
        /// </summary>
        static int n_RegionsCount (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.RegionsCount();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='regionsCount' and count(parameter)=0]"
        [Register ("regionsCount", "()I", "GetRegionsCountHandler")]
        public virtual unsafe int RegionsCount()
        {
            const string __id = "regionsCount.()I";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        static Delegate? cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
        static Delegate GetRemoveLocalRegion_Lorg_altbeacon_beacon_Region_Handler() {
            if (cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_ is null)
                cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RemoveLocalRegion_Lorg_altbeacon_beacon_Region_);
            return cb_removeLocalRegion_Lorg_altbeacon_beacon_Region_;
        }

        /// <summary>
        /// Wraps the incoming region without ownership and forwards it to the managed
        /// RemoveLocalRegion.
        /// </summary>
        static void n_RemoveLocalRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveLocalRegion(region);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='removeLocalRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register ("removeLocalRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveLocalRegion_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe void RemoveLocalRegion(global::Org.Altbeacon.Beacon.Region? region)
        {
            // RemoveLocalRegion and RemoveRegion share the shape (Region)V and differ only in the
            // Java method name in __id. Mixing up the two ids would call the other Java method
            // without any error.
            const string __id = "removeLocalRegion.(Lorg/altbeacon/beacon/Region;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                // A null region reaches Java as null; what happens then is decided by the Java
                // method.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (region);
            }
        }

        static Delegate? cb_removeRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
        static Delegate GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler() {
            if (cb_removeRegion_Lorg_altbeacon_beacon_Region_ is null)
                cb_removeRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RemoveRegion_Lorg_altbeacon_beacon_Region_);
            return cb_removeRegion_Lorg_altbeacon_beacon_Region_;
        }

        /// <summary>
        /// Same pattern as the RemoveLocalRegion callback, routed to the managed RemoveRegion.
        /// </summary>
        static void n_RemoveRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            __this.RemoveRegion(region);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='removeRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register ("removeRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe void RemoveRegion(global::Org.Altbeacon.Beacon.Region? region)
        {
            const string __id = "removeRegion.(Lorg/altbeacon/beacon/Region;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (region);
            }
        }

        static Delegate? cb_restoreMonitoringStatus;
#pragma warning disable 0169
        static Delegate GetRestoreMonitoringStatusHandler() {
            if (cb_restoreMonitoringStatus is null)
                cb_restoreMonitoringStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_RestoreMonitoringStatus);
            return cb_restoreMonitoringStatus;
        }

        /// <summary>
        /// The n_ method sits inside the class, so it can call this protected method even though
        /// outside managed code cannot.
        /// </summary>
        static void n_RestoreMonitoringStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.RestoreMonitoringStatus();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='restoreMonitoringStatus' and count(parameter)=0]"
        [Register ("restoreMonitoringStatus", "()V", "GetRestoreMonitoringStatusHandler")]
        protected virtual unsafe void RestoreMonitoringStatus()
        {
            // Protected and parameterless: only a subclass can call or override it from managed
            // code.
            const string __id = "restoreMonitoringStatus.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate? cb_saveMonitoringStatusIfOn;
#pragma warning disable 0169
        static Delegate GetSaveMonitoringStatusIfOnHandler() {
            if (cb_saveMonitoringStatusIfOn is null)
                cb_saveMonitoringStatusIfOn = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_SaveMonitoringStatusIfOn);
            return cb_saveMonitoringStatusIfOn;
        }

        /// <summary>
        /// Java-to-managed path for the protected SaveMonitoringStatusIfOn.
        /// </summary>
        static void n_SaveMonitoringStatusIfOn (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SaveMonitoringStatusIfOn();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='saveMonitoringStatusIfOn' and count(parameter)=0]"
        [Register ("saveMonitoringStatusIfOn", "()V", "GetSaveMonitoringStatusIfOnHandler")]
        protected virtual unsafe void SaveMonitoringStatusIfOn()
        {
            const string __id = "saveMonitoringStatusIfOn.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate? cb_startStatusPreservation;
#pragma warning disable 0169
        static Delegate GetStartStatusPreservationHandler() {
            if (cb_startStatusPreservation is null)
                cb_startStatusPreservation = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_StartStatusPreservation);
            return cb_startStatusPreservation;
        }

        /// <summary>
        /// Java-to-managed path for StartStatusPreservation.
        /// </summary>
        static void n_StartStatusPreservation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StartStatusPreservation();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='startStatusPreservation' and count(parameter)=0]"
        [Register ("startStatusPreservation", "()V", "GetStartStatusPreservationHandler")]
        public virtual unsafe void StartStatusPreservation()
        {
            // StartStatusPreservation and StopStatusPreservation are plain ()V calls. Any state
            // they change lives in the Java object, so IsStatePreservationOn sees it the next time
            // it is read from Java.
            const string __id = "startStatusPreservation.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate? cb_stateOf_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
        static Delegate GetStateOf_Lorg_altbeacon_beacon_Region_Handler() {
            if (cb_stateOf_Lorg_altbeacon_beacon_Region_ is null)
                cb_stateOf_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_StateOf_Lorg_altbeacon_beacon_Region_);
            return cb_stateOf_Lorg_altbeacon_beacon_Region_;
        }

        /// <summary>
        /// Same shape as the AddLocalRegion callback: a region comes in and a RegionMonitoringState
        /// goes out as a new local reference.
        /// </summary>
        static IntPtr n_StateOf_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.StateOf(region));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='stateOf' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
        [Register ("stateOf", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;", "GetStateOf_Lorg_altbeacon_beacon_Region_Handler")]
        public virtual unsafe global::Org.Altbeacon.Beacon.Service.RegionMonitoringState? StateOf(global::Org.Altbeacon.Beacon.Region? region)
        {
            const string __id = "stateOf.(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps whatever Java returns and takes ownership of its local reference; null
                // when Java returns null.
                return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (region);
            }
        }

        static Delegate? cb_stopStatusPreservation;
#pragma warning disable 0169
        static Delegate GetStopStatusPreservationHandler() {
            if (cb_stopStatusPreservation is null)
                cb_stopStatusPreservation = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_StopStatusPreservation);
            return cb_stopStatusPreservation;
        }

        /// <summary>
        /// Java-to-managed path for StopStatusPreservation.
        /// </summary>
        static void n_StopStatusPreservation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.StopStatusPreservation();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='stopStatusPreservation' and count(parameter)=0]"
        [Register ("stopStatusPreservation", "()V", "GetStopStatusPreservationHandler")]
        public virtual unsafe void StopStatusPreservation()
        {
            const string __id = "stopStatusPreservation.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate? cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetUpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_Handler() {
            if (cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ is null)
                cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_UpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_);
            return cb_updateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Two references arrive, the region and a boxed java.lang.Integer, and both are wrapped
        /// without ownership.
        /// </summary>
        static void n_UpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native_state)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region>(native_region, JniHandleOwnership.DoNotTransfer)!;
            // state is a Java Integer object, not an int, so it is wrapped like any other
            // reference.
            var state = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_state, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateLocalState(region, state);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateLocalState' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.Integer']]"
        [Register ("updateLocalState", "(Lorg/altbeacon/beacon/Region;Ljava/lang/Integer;)V", "GetUpdateLocalState_Lorg_altbeacon_beacon_Region_Ljava_lang_Integer_Handler")]
        public virtual unsafe void UpdateLocalState(global::Org.Altbeacon.Beacon.Region? region, global::Java.Lang.Integer? state)
        {
            // The second Java parameter is java.lang.Integer, hence a Java.Lang.Integer here.
            // Callers box an int (for example new Java.Lang.Integer(1)) and may pass null, which
            // reaches Java as null rather than as 0.
            const string __id = "updateLocalState.(Lorg/altbeacon/beacon/Region;Ljava/lang/Integer;)V";
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
                __args [1] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (region);
                GC.KeepAlive (state);
            }
        }

        static Delegate? cb_updateMonitoringStatusTime_J;
#pragma warning disable 0169
        static Delegate GetUpdateMonitoringStatusTime_JHandler() {
            if (cb_updateMonitoringStatusTime_J is null)
                cb_updateMonitoringStatusTime_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_UpdateMonitoringStatusTime_J);
            return cb_updateMonitoringStatusTime_J;
        }

        /// <summary>
        /// time arrives as a JNI jlong value, not a reference, so it needs no wrapping.
        /// </summary>
        static void n_UpdateMonitoringStatusTime_J (IntPtr jnienv, IntPtr native__this, long time)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateMonitoringStatusTime(time);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateMonitoringStatusTime' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("updateMonitoringStatusTime", "(J)V", "GetUpdateMonitoringStatusTime_JHandler")]
        protected virtual unsafe void UpdateMonitoringStatusTime(long time)
        {
            const string __id = "updateMonitoringStatusTime.(J)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // The long goes straight into the argument slot as a jlong. Being a value, it
                // needs no GC.KeepAlive, unlike the object arguments elsewhere.
                __args [0] = new JniArgumentValue (time);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        static Delegate? cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
        static Delegate GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler() {
            if (cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ is null)
                cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_);
            return cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
        }

        /// <summary>
        /// Wraps the incoming Beacon without ownership and forwards it to the managed override.
        /// </summary>
        static void n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var beacon = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Beacon>(native_beacon, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateNewlyInsideInRegionsContaining(beacon);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateNewlyInsideInRegionsContaining' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
        [Register ("updateNewlyInsideInRegionsContaining", "(Lorg/altbeacon/beacon/Beacon;)V", "GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler")]
        public virtual unsafe void UpdateNewlyInsideInRegionsContaining(global::Org.Altbeacon.Beacon.Beacon? beacon)
        {
            const string __id = "updateNewlyInsideInRegionsContaining.(Lorg/altbeacon/beacon/Beacon;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((beacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the beacon wrapper alive until Java has finished with its handle.
                GC.KeepAlive (beacon);
            }
        }

        static Delegate? cb_updateNewlyOutside;
#pragma warning disable 0169
        static Delegate GetUpdateNewlyOutsideHandler() {
            if (cb_updateNewlyOutside is null)
                cb_updateNewlyOutside = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_UpdateNewlyOutside);
            return cb_updateNewlyOutside;
        }

        /// <summary>
        /// Java-to-managed path for UpdateNewlyOutside.
        /// </summary>
        static void n_UpdateNewlyOutside (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.UpdateNewlyOutside();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='MonitoringStatus']/method[@name='updateNewlyOutside' and count(parameter)=0]"
        [Register ("updateNewlyOutside", "()V", "GetUpdateNewlyOutsideHandler")]
        public virtual unsafe void UpdateNewlyOutside()
        {
            // The last of the parameterless void wrappers; like the others, it passes null for the
            // argument pointer.
            const string __id = "updateNewlyOutside.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Shared member table for every wrapper above. It binds the JNI class name to this managed
        /// type and resolves each __id to a Java method. Being static readonly, it is created by
        /// the type initializer before any member of the class can use it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/MonitoringStatus", typeof (MonitoringStatus));
    }
}
