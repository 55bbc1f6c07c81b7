/*
 * Wraps a Java SiteMonitor object so .NET code can drive it. Each member packs its arguments into
 * JNI values, calls the Java method named by a "name.signature" string through the shared _members
 * table, and turns any returned handle back into a managed wrapper. Construction hands the Java
 * object a Kit and a listener. Running, Site and BeaconManager live on the Java side and are read
 * and written only through getter and setter calls. Java calls back through the Listener
 * interface: IListenerInvoker forwards calls to listeners that exist only in Java, and
 * IListenerImplementor turns callbacks into EventHandler calls carrying the EventArgs classes
 * below.
 */
using Android.Content;
using Android.Runtime;
using Com.Belderel.Tableservice;
using Java.Interop;
using Org.Altbeacon.Beacon;
using System;

namespace Com.Belderel.Tableservice
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']"
    [global::Android.Runtime.Register("com/belderel/tableservice/SiteMonitor", DoNotGenerateAcw = true)]
    public sealed class SiteMonitor : global::Java.Lang.Object, global::Org.Altbeacon.Beacon.IBeaconConsumer, global::Org.Altbeacon.Beacon.IInternalBeaconConsumer
    {
        /// <summary>
        /// JNI handle of the Java SiteMonitor class, taken from the peer table rather than looked
        /// up again on each use.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. transfer says whether
        /// this wrapper takes over the incoming reference or leaves it with the caller.
        /// </summary>
        internal SiteMonitor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java class name to this managed type. Every method and field access in the
        /// class resolves its Java member through this one table, so the signature strings below
        /// must match the Java declarations exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/belderel/tableservice/SiteMonitor", typeof(SiteMonitor));

        /// <summary>
        /// Hands the base class this type's peer table so its own JNI calls resolve against
        /// SiteMonitor and not Java.Lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Java class the base class uses when it resolves method calls for this peer.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass. Both come from the same _members entry, so they
        /// always describe the same class.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/constructor[@name='SiteMonitor' and count(parameter)=2 and parameter[1][@type='com.belderel.tableservice.Kit'] and parameter[2][@type='com.belderel.tableservice.SiteMonitor.Listener']]"
        [Register(".ctor", "(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/SiteMonitor$Listener;)V", "")]
        public unsafe SiteMonitor(global::Com.Belderel.Tableservice.Kit kit, global::Com.Belderel.Tableservice.SiteMonitor.IListener listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this managed peer is only
            // being attached to it. Running the Java constructor again would create a second,
            // orphaned Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Both arguments are passed as raw handles in stack memory. A null kit or listener
                // becomes IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue((kit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) kit).Handle);
                __args [1] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                // Creation is split in two steps. StartCreateInstance allocates the Java object
                // for this runtime type. SetHandle then binds it to this wrapper, which takes over
                // the returned local reference. Only after that does FinishCreateInstance run the
                // Java constructor, so the managed peer is already attached when that constructor
                // runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/SiteMonitor$Listener;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/SiteMonitor$Listener;)V", this, __args);
            } finally {
                // Only raw handles of kit and listener were passed. Keeping the managed objects
                // alive until the call returns stops the GC from finalizing them and releasing
                // their Java references while Java is still using those handles.
                global::System.GC.KeepAlive (kit);
                global::System.GC.KeepAlive (listener);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getApplicationContext' and count(parameter)=0]"
        public unsafe global::Android.Content.Context ApplicationContext
        {
            [Register ("getApplicationContext", "()Landroid/content/Context;", "")]
            get {
                try {
                    // Called as an abstract, virtually dispatched method, so the Java object's own
                    // implementation of the consumer interface answers. GetObject takes over the
                    // returned local reference and yields null when Java returns null.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getApplicationContext.()Landroid/content/Context;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getBeaconManager' and count(parameter)=0]"
        public unsafe global::Org.Altbeacon.Beacon.BeaconManager BeaconManager
        {
            [Register ("getBeaconManager", "()Lorg/altbeacon/beacon/BeaconManager;", "")]
            get {
                try {
                    // Nonvirtual call: it runs SiteMonitor's own Java getter even if the runtime
                    // object's class overrides it.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBeaconManager.()Lorg/altbeacon/beacon/BeaconManager;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setBeaconManager", "(Lorg/altbeacon/beacon/BeaconManager;)V", "")]
            set {
                const string __id = "setBeaconManager.(Lorg/altbeacon/beacon/BeaconManager;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, so assigning null stores null on the
                    // Java side.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the wrapper, and with it its Java reference, alive until the setter
                    // call has finished with the raw handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getKit' and count(parameter)=0]"
        public unsafe global::Com.Belderel.Tableservice.Kit Kit
        {
            [Register ("getKit", "()Lcom/belderel/tableservice/Kit;", "")]
            get {
                const string __id = "getKit.()Lcom/belderel/tableservice/Kit;";
                try {
                    // Each read asks Java again. Nothing is cached here, so the result always
                    // reflects the Java object's current kit.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Kit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getListener' and count(parameter)=0]"
        public unsafe global::Com.Belderel.Tableservice.SiteMonitor.IListener Listener
        {
            [Register ("getListener", "()Lcom/belderel/tableservice/SiteMonitor$Listener;", "")]
            get {
                const string __id = "getListener.()Lcom/belderel/tableservice/SiteMonitor$Listener;";
                try {
                    // The returned handle is wrapped as IListener. For a listener created in .NET
                    // this yields the original managed object; for a Java-only listener it yields
                    // an invoker.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.IListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getRunning' and count(parameter)=0]"
        public unsafe bool Running
        {
            [Register ("getRunning", "()Z", "")]
            get {
                const string __id = "getRunning.()Z";
                try {
                    // The Java boolean comes back already converted, so it is returned unchanged.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setRunning", "(Z)V", "")]
            set {
                const string __id = "setRunning.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The bool is marshalled as a JNI boolean. Setting it only changes the Java
                    // field and does not by itself call Start or Stop.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getSite' and count(parameter)=0]"
        public unsafe global::Com.Belderel.Tableservice.Site Site
        {
            [Register ("getSite", "()Lcom/belderel/tableservice/Site;", "")]
            get {
                const string __id = "getSite.()Lcom/belderel/tableservice/Site;";
                try {
                    // Returns null when Java holds no site; the property type does not mark this,
                    // so callers should check.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Site> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setSite", "(Lcom/belderel/tableservice/Site;)V", "")]
            set {
                const string __id = "setSite.(Lcom/belderel/tableservice/Site;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    // Passing null clears the site on the Java side.
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='getSiteBeaconRegion' and count(parameter)=0]"
        public unsafe global::Org.Altbeacon.Beacon.Region SiteBeaconRegion
        {
            [Register ("getSiteBeaconRegion", "()Lorg/altbeacon/beacon/Region;", "")]
            get {
                const string __id = "getSiteBeaconRegion.()Lorg/altbeacon/beacon/Region;";
                try {
                    // The region object belongs to the Java SiteMonitor. Each read wraps whatever
                    // Java currently returns.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='bindService' and count(parameter)=3 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='android.content.ServiceConnection'] and parameter[3][@type='int']]"
        [Register ("bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", "")]
        public unsafe bool BindService (global::Android.Content.Intent? p0, global::Android.Content.IServiceConnection? p1, int p2)
        {
            try {
                // The intent, the connection and the int flags travel in one three-slot argument
                // block. The two object slots become IntPtr.Zero when null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue (p2);
                // Dispatched virtually like the other consumer-interface methods, so the Java
                // object's bindService implementation decides the boolean result.
                var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("bindService.(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", this, __args);
                return __rm;
            } finally {
                // Both managed arguments are kept alive until Java has finished using their raw
                // handles.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='onBeaconServiceConnect' and count(parameter)=0]"
        [Register ("onBeaconServiceConnect", "()V", "")]
        public unsafe void OnBeaconServiceConnect ()
        {
            try {
                // Calls the Java consumer callback directly from .NET with no arguments, using
                // virtual dispatch like the other interface methods.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("onBeaconServiceConnect.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='start' and count(parameter)=0]"
        [Register ("start", "()V", "")]
        public unsafe void Start ()
        {
            try {
                // No arguments and no return value; the work of start happens entirely in the Java
                // implementation.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("start.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='stop' and count(parameter)=0]"
        [Register ("stop", "()V", "")]
        public unsafe void Stop ()
        {
            try {
                // Counterpart to Start, also a nonvirtual call into the Java method of the same
                // name.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("stop.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor']/method[@name='unbindService' and count(parameter)=1 and parameter[1][@type='android.content.ServiceConnection']]"
        [Register ("unbindService", "(Landroid/content/ServiceConnection;)V", "")]
        public unsafe void UnbindService (global::Android.Content.IServiceConnection? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null connection is passed to Java as null rather than rejected here.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Virtual dispatch again, so an override in the Java object's class is the code
                // that runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("unbindService.(Landroid/content/ServiceConnection;)V", this, __args);
            } finally {
                // Holds p0 alive until unbindService returns.
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Event']"
        [global::Android.Runtime.Register ("com/belderel/tableservice/SiteMonitor$Event", DoNotGenerateAcw = true)]
        public sealed class Event : global::Java.Lang.Enum
        {
            /// <summary>
            /// The new modifier hides the inherited class reference, so code in this type gets the
            /// Event class handle.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Lets the runtime wrap an existing Java Event constant.
            /// </summary>
            internal Event(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Peer table for the nested Java enum class; the class name uses '$' as Java's
            /// nested-class separator.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/belderel/tableservice/SiteMonitor$Event", typeof (Event));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the constant whose Java name matches p0. What happens for an unknown name is
            /// decided by the Java method.
            /// </summary>
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/belderel/tableservice/SiteMonitor$Event;", "")]
            public static unsafe global::Com.Belderel.Tableservice.SiteMonitor.Event? ValueOf (string p0)
            {
	const string __id = "valueOf.(Ljava/lang/String;)Lcom/belderel/tableservice/SiteMonitor$Event;";
	// The managed string is copied into a new Java string, which is a local reference that this
	// method owns.
	IntPtr native_p0 = JNIEnv.NewString (p0);
	try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (native_p0);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
		return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	} finally {
		// Deleted in finally so the Java string is released even when valueOf throws.
		JNIEnv.DeleteLocalRef (native_p0);
	}
            }

            [Register ("values", "()[Lcom/belderel/tableservice/SiteMonitor$Event;", "")]
            public static unsafe global::Com.Belderel.Tableservice.SiteMonitor.Event?[]? Values ()
            {
	const string __id = "values.()[Lcom/belderel/tableservice/SiteMonitor$Event;";
	try {
		// Static call with no arguments, so no argument block is allocated.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// GetArray copies the Java array into a managed array of Event wrappers and takes over the
		// array's local reference.
		return (global::Com.Belderel.Tableservice.SiteMonitor.Event?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belderel.Tableservice.SiteMonitor.Event));
	} finally {
	}
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Event']/field[@name='ENTERED']"
            [Register ("ENTERED")]
            static public global::Com.Belderel.Tableservice.SiteMonitor.Event? Entered {
                get {
                    // Reads the static Java field on every access instead of caching it, then
                    // wraps the returned handle.
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.Event> (_members.StaticFields.GetObjectValue ("ENTERED.Lcom/belderel/tableservice/SiteMonitor$Event;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Event']/field[@name='EXITED']"
            [Register ("EXITED")]
            static public global::Com.Belderel.Tableservice.SiteMonitor.Event? Exited {
                get {
                    // Same lookup as Entered, but for the EXITED constant.
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.Event> (_members.StaticFields.GetObjectValue ("EXITED.Lcom/belderel/tableservice/SiteMonitor$Event;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Event.Companion']"
            [global::Android.Runtime.Register ("com/belderel/tableservice/SiteMonitor$Event$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : global::Java.Lang.Object
            {
                /// <summary>
                /// Handle of the Java companion class, read from its own peer table.
                /// </summary>
                internal static IntPtr class_ref
                {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// Separate peer table for the doubly nested class, so its method lookups do not
                /// use Event's table.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/belderel/tableservice/SiteMonitor$Event$Companion", typeof (Companion));

                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                /// <summary>
                /// The companion resolves calls against its own Java class.
                /// </summary>
                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Exposed as an instance method, so a Companion wrapper is needed to call it.
                /// </summary>
                [Register ("eventForState", "(I)Lcom/belderel/tableservice/SiteMonitor$Event;", "")]
                public unsafe global::Com.Belderel.Tableservice.SiteMonitor.Event? EventForState (int monitorNotifierState)
                {
	const string __id = "eventForState.(I)Lcom/belderel/tableservice/SiteMonitor$Event;";
	try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		// The int state is passed unchanged, and the Java method picks the Event for it. A state
		// it does not map gives whatever Java returns, which may be null.
		__args [0] = new JniArgumentValue (monitorNotifierState);
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
		return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	} finally {
	}
                }
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Listener']"
        [Register ("com/belderel/tableservice/SiteMonitor$Listener", "", "Com.Belderel.Tableservice.SiteMonitor/IListenerInvoker")]
        public interface IListener : IJavaObject, IDisposable, IJavaPeerable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Listener']/method[@name='onBeaconServiceConnect' and count(parameter)=1 and parameter[1][@type='com.belderel.tableservice.SiteMonitor']]"
            [Register ("onBeaconServiceConnect", "(Lcom/belderel/tableservice/SiteMonitor;)V", "GetOnBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_Handler:Com.Belderel.Tableservice.SiteMonitor/IListenerInvoker, TableServiceKit")]
            void OnBeaconServiceConnect (global::Com.Belderel.Tableservice.SiteMonitor siteMonitor);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='SiteMonitor.Listener']/method[@name='onSiteEvent' and count(parameter)=2 and parameter[1][@type='com.belderel.tableservice.Site'] and parameter[2][@type='com.belderel.tableservice.SiteMonitor.Event']]"
            [Register ("onSiteEvent", "(Lcom/belderel/tableservice/Site;Lcom/belderel/tableservice/SiteMonitor$Event;)V", "GetOnSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_Handler:Com.Belderel.Tableservice.SiteMonitor/IListenerInvoker, TableServiceKit")]
            void OnSiteEvent (global::Com.Belderel.Tableservice.Site site, global::Com.Belderel.Tableservice.SiteMonitor.Event siteEvent);

        }

        /// <summary>
        /// Used when Java supplies a Listener that was not created in .NET. Each interface call is
        /// forwarded back into Java through JNI.
        /// </summary>
        [global::Android.Runtime.Register ("com/belderel/tableservice/SiteMonitor$Listener", DoNotGenerateAcw = true)]
        internal class IListenerInvoker : global::Java.Lang.Object, IListener
        {
            /// <summary>
            /// Keyed to the Java Listener interface. java_class_ref below is the interface handle
            /// used to check incoming objects.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/SiteMonitor$Listener", typeof (IListenerInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                // Reports the wrapped object's concrete Java class instead of the interface, so
                // calls resolve against the real implementation.
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the concrete Java class of the wrapped object. It is set in the
            /// constructor, used for method-ID lookups, and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Static entry point the runtime can use to wrap a raw handle as IListener.
            /// </summary>
            public static global::Com.Belderel.Tableservice.SiteMonitor.IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
	return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.IListener> (handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor stores the handle. Any handle whose Java object
            /// does not implement Listener, for example a Site handle, raises InvalidCastException
            /// naming its actual Java class.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
	if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
		throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				JNIEnv.GetClassNameFromInstance (handle), "com.belderel.tableservice.SiteMonitor.Listener"));
	return handle;
            }

            protected override void Dispose (bool disposing)
            {
	// The global reference is deleted at most once. Zeroing it afterwards makes a second Dispose
	// skip the deletion.
	if (this.class_ref != IntPtr.Zero)
		JNIEnv.DeleteGlobalRef (this.class_ref);
	this.class_ref = IntPtr.Zero;
	base.Dispose (disposing);
            }

            public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
	// GetObjectClass returns a local reference, which becomes invalid when the current JNI frame
	// ends. It is promoted to a global reference so it can outlive the frame, and the local one is
	// deleted right away.
	IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
	this.class_ref = JNIEnv.NewGlobalRef (local_ref);
	JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached delegate for the Java-to-.NET entry point. Keeping it in a static field means
            /// it is built only once and is not collected while Java may still call it.
            /// </summary>
            static Delegate cb_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_;
#pragma warning disable 0169
            /// <summary>
            /// This is the method named in the IListener Register attribute. It lazily builds the
            /// native-callable delegate around the static n_ method on first request and returns
            /// the same instance afterwards.
            /// </summary>
            static Delegate GetOnBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_Handler ()
            {
	if (cb_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_ == null)
		cb_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_);
	return cb_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_;
            }

            /// <summary>
            /// Entry point when Java calls onBeaconServiceConnect. It finds the managed listener
            /// for native__this and wraps the argument, using DoNotTransfer because Java still owns
            /// both references.
            /// </summary>
            static void n_OnBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteMonitor)
            {
	global::Com.Belderel.Tableservice.SiteMonitor.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Belderel.Tableservice.SiteMonitor? siteMonitor = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor> (native_siteMonitor, JniHandleOwnership.DoNotTransfer);
	// The null-forgiving operator only silences the compiler. A null sent from Java arrives as
	// null despite the non-nullable parameter.
	__this.OnBeaconServiceConnect (siteMonitor!);
            }
#pragma warning restore 0169

            /// <summary>
            /// Java method ID, looked up on first use. IntPtr.Zero means it has not been resolved
            /// yet.
            /// </summary>
            IntPtr id_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_;
            public unsafe void OnBeaconServiceConnect (global::Com.Belderel.Tableservice.SiteMonitor siteMonitor)
            {
	// The lookup uses the concrete class in class_ref, so the ID belongs to the wrapped object's
	// own class.
	if (id_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_ == IntPtr.Zero)
		id_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_ = JNIEnv.GetMethodID (class_ref, "onBeaconServiceConnect", "(Lcom/belderel/tableservice/SiteMonitor;)V");
	JValue* __args = stackalloc JValue [1];
	// The argument is passed by its Java handle, taken from the SiteMonitor wrapper.
	__args [0] = new JValue (siteMonitor);
	// A virtual JNI call, so the Java object's own implementation receives the callback.
	JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBeaconServiceConnect_Lcom_belderel_tableservice_SiteMonitor_, __args);
            }

            /// <summary>
            /// Cached delegate for the two-argument site-event callback, kept for the same reasons
            /// as the one above.
            /// </summary>
            static Delegate cb_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_;
#pragma warning disable 0169
            /// <summary>
            /// Named in the OnSiteEvent Register attribute. It creates the delegate once, with a
            /// marshalling signature of two object arguments and a void result.
            /// </summary>
            static Delegate GetOnSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_Handler ()
            {
	if (cb_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_ == null)
		cb_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_);
	return cb_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_;
            }

            /// <summary>
            /// Called from Java with both arguments as handles that Java still owns. Each is
            /// wrapped, and either can be null despite the non-nullable interface signature.
            /// </summary>
            static void n_OnSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_site, IntPtr native_siteEvent)
            {
	global::Com.Belderel.Tableservice.SiteMonitor.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
	global::Com.Belderel.Tableservice.Site? site = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Site> (native_site, JniHandleOwnership.DoNotTransfer);
	global::Com.Belderel.Tableservice.SiteMonitor.Event? siteEvent = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.SiteMonitor.Event> (native_siteEvent, JniHandleOwnership.DoNotTransfer);
	__this.OnSiteEvent (site!, siteEvent!);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID for onSiteEvent, resolved lazily like the one above.
            /// </summary>
            IntPtr id_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_;
            public unsafe void OnSiteEvent (global::Com.Belderel.Tableservice.Site site, global::Com.Belderel.Tableservice.SiteMonitor.Event siteEvent)
            {
	if (id_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_ == IntPtr.Zero)
		id_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_ = JNIEnv.GetMethodID (class_ref, "onSiteEvent", "(Lcom/belderel/tableservice/Site;Lcom/belderel/tableservice/SiteMonitor$Event;)V");
	// The two arguments go in declaration order: the site first, then the event.
	JValue* __args = stackalloc JValue [2];
	__args [0] = new JValue (site);
	__args [1] = new JValue (siteEvent);
	// Forwards the call into the Java listener.
	JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSiteEvent_Lcom_belderel_tableservice_Site_Lcom_belderel_tableservice_SiteMonitor_Event_, __args);
            }

        }

        /// <summary>
        /// Carries the onBeaconServiceConnect argument to EventHandler subscribers.
        /// </summary>
        public class BeaconServiceConnectEventArgs : global::System.EventArgs {
            public BeaconServiceConnectEventArgs (global::Com.Belderel.Tableservice.SiteMonitor siteMonitor)
            {
                this.siteMonitor = siteMonitor;
            }

            global::Com.Belderel.Tableservice.SiteMonitor siteMonitor;
            public global::Com.Belderel.Tableservice.SiteMonitor SiteMonitor {
                get { return siteMonitor; }
            }
        }

        /// <summary>
        /// Bundles both onSiteEvent arguments so one EventHandler can receive them.
        /// </summary>
        public class SiteEventEventArgs : global::System.EventArgs {
            public SiteEventEventArgs (global::Com.Belderel.Tableservice.Site site, global::Com.Belderel.Tableservice.SiteMonitor.Event siteEvent)
            {
                this.site = site;
                this.siteEvent = siteEvent;
            }

            global::Com.Belderel.Tableservice.Site site;
            public global::Com.Belderel.Tableservice.Site Site {
                get { return site; }
            }

            global::Com.Belderel.Tableservice.SiteMonitor.Event siteEvent;
            public global::Com.Belderel.Tableservice.SiteMonitor.Event SiteEvent {
                get { return siteEvent; }
            }
        }

        /// <summary>
        /// Backs a Java class registered under its own name, so a .NET object can be handed to Java
        /// as a Listener. Each Java callback is turned into a call of the matching handler field.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/belderel/tableservice/SiteMonitor_ListenerImplementor")]
        internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener
        {

            /// <summary>
            /// Passed as the sender to every handler call. It is set once at construction.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java side of this object with its no-argument constructor before the
            /// managed fields are set.
            /// </summary>
            public IListenerImplementor (object sender) :
                base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/belderel/tableservice/SiteMonitor_ListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Finishes the Java construction against the handle that the base constructor has
                // already taken over.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

#pragma warning disable 0649
            /// <summary>
            /// Null until a subscriber is added. While null, onBeaconServiceConnect calls from Java
            /// are silently ignored.
            /// </summary>
            public System.EventHandler<global::Com.Belderel.Tableservice.SiteMonitor.BeaconServiceConnectEventArgs> OnBeaconServiceConnectHandler;
#pragma warning restore 0649

            public void OnBeaconServiceConnect (global::Com.Belderel.Tableservice.SiteMonitor siteMonitor)
            {
                // The handler is copied to a local first, so a subscriber removed between the null
                // check and the call cannot cause a null invocation.
                var __h = OnBeaconServiceConnectHandler;
                if (__h != null)
                    __h (sender, new global::Com.Belderel.Tableservice.SiteMonitor.BeaconServiceConnectEventArgs (siteMonitor));
            }

#pragma warning disable 0649
            /// <summary>
            /// Same pattern for site events. Multiple subscribers combine into one multicast
            /// delegate.
            /// </summary>
            public System.EventHandler<global::Com.Belderel.Tableservice.SiteMonitor.SiteEventEventArgs> OnSiteEventHandler;
#pragma warning restore 0649

            public void OnSiteEvent (global::Com.Belderel.Tableservice.Site site, global::Com.Belderel.Tableservice.SiteMonitor.Event siteEvent)
            {
                // Each call builds a new SiteEventEventArgs holding the site and the event as they
                // arrived from Java.
                var __h = OnSiteEventHandler;
                if (__h != null)
                    __h (sender, new global::Com.Belderel.Tableservice.SiteMonitor.SiteEventEventArgs (site, siteEvent));
            }

            /// <summary>
            /// True only when neither handler has a subscriber, meaning this implementor no longer
            /// forwards anything.
            /// </summary>
            internal static bool __IsEmpty (global::Com.Belderel.Tableservice.SiteMonitor.IListenerImplementor value)
            {
                return value.OnBeaconServiceConnectHandler == null && value.OnSiteEventHandler == null;
            }
        }

    }
}
