/*
 * Exposes the Java class org.altbeacon.beacon.BeaconManager to .NET as a JNI-backed wrapper. Each
 * property and method packs its arguments into JniArgumentValue slots and looks up the Java member
 * by a "name.signature" key through the shared _members table. It then converts the returned JNI
 * reference into a managed object, string or collection. Overridable members also get a lazily
 * cached delegate and a static n_ callback, so Java can call back into a managed subclass that
 * overrides them. Static members have no such pair. A nested exception type wraps the Java inner
 * class, which is tied to an enclosing manager.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Org.Altbeacon.Beacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager", DoNotGenerateAcw=true)]
	public class BeaconManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultBackgroundBetweenScanPeriod = (long) 300000;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_BACKGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_BACKGROUND_SCAN_PERIOD")]
		public const long DefaultBackgroundScanPeriod = (long) 10000;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_EXIT_PERIOD']"
		[Register ("DEFAULT_EXIT_PERIOD")]
		public const long DefaultExitPeriod = (long) 10000;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_BETWEEN_SCAN_PERIOD")]
		public const long DefaultForegroundBetweenScanPeriod = (long) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='DEFAULT_FOREGROUND_SCAN_PERIOD']"
		[Register ("DEFAULT_FOREGROUND_SCAN_PERIOD")]
		public const long DefaultForegroundScanPeriod = (long) 1100;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='monitorNotifiers']"
		[Register ("monitorNotifiers")]
		protected global::System.Collections.ICollection MonitorNotifiers {
			// Reads the Java instance field monitorNotifiers directly through InstanceFields
			// instead of calling an accessor, so no Java method runs on access. Being protected,
			// only subclasses can use it.
			get {
				const string __id = "monitorNotifiers.Ljava/util/Set;";
				// GetObjectValue yields a local JNI reference to the java.util.Set. It is handed
				// off on the next line and must not also be deleted here.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef moves ownership of that reference into the wrapper. The wrapper
				// is the non-generic JavaSet, so elements come back untyped. Compare
				// MonitoringNotifiers further down, which is typed and goes through a Java getter.
				return global::Android.Runtime.JavaSet.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "monitorNotifiers.Ljava/util/Set;";
				// Converts the incoming collection into a local reference to a Java set. This
				// setter owns that reference until the finally block.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					// The field id combines the field name with its JNI type descriptor. A
					// descriptor that disagrees with the Java field's declared type makes the
					// field lookup fail at run time.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally releases the local reference even when SetValue throws.
					// SetValue does not consume the reference it is given.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rangeNotifiers']"
		[Register ("rangeNotifiers")]
		protected global::System.Collections.ICollection RangeNotifiers {
			// Same direct-field pattern as MonitorNotifiers, applied to the rangeNotifiers field.
			// Both fields carry the java.util.Set descriptor.
			get {
				const string __id = "rangeNotifiers.Ljava/util/Set;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Ownership of the local reference moves into the wrapper. Elements are untyped
				// here, unlike the IRangeNotifier-typed RangingNotifiers property further down.
				return global::Android.Runtime.JavaSet.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "rangeNotifiers.Ljava/util/Set;";
				// Local reference created only for this assignment. It is freed in the finally
				// block below whether or not the store succeeds.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='sInstance']"
		[Register ("sInstance")]
		protected static global::Org.Altbeacon.Beacon.BeaconManager SInstance {
			// Static field read: no BeaconManager instance is involved, and the lookup goes
			// through StaticFields, which is a separate table from the instance fields.
			get {
				const string __id = "sInstance.Lorg/altbeacon/beacon/BeaconManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps whatever Java object sInstance holds as a managed BeaconManager, taking
				// over the local reference from GetObjectValue.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "sInstance.Lorg/altbeacon/beacon/BeaconManager;";
				// JNIEnv.ToLocalJniHandle accepts the managed wrapper directly and returns a fresh
				// local reference that this setter owns.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores into the Java static field itself, so this assignment does not pass
					// through GetInstanceForApplication or any other Java method.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Released in finally, so each assignment leaves no local reference behind
					// even on failure.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI class handle for org/altbeacon/beacon/BeaconManager, resolved through _members.
		/// The new modifier hides the inherited member of the same name rather than overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from debuggers and editor completion. This override and the next two exist for
		/// the binding runtime, not for application code.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands base-class code this type's member table, so its lookups target
			// BeaconManager's JNI class instead of a base class.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the bound Java hierarchy stops. When this
		/// object's runtime type is a managed subclass, calls through _members go non-virtually to
		/// this JNI class. That way an override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref. Both come from the peer type held by _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is typeof(BeaconManager), as passed to XAPeerMembers at the bottom
			// of the class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor the runtime uses when an existing Java BeaconManager reaches
		/// managed code. The transfer argument decides whether javaReference becomes owned by this
		/// wrapper or is only borrowed.
		/// </summary>
		protected BeaconManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/constructor[@name='BeaconManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe BeaconManager (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: one android.content.Context parameter and a void return,
			// as every JNI constructor has.
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it. Returning here keeps a second Java instance from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One-slot argument buffer on the stack. It stays valid through both the start and
				// finish calls below, which share it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null JNI reference. A non-null context must derive from
				// Java.Lang.Object, or the cast throws before any JNI work happens.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The runtime type is passed so that a managed subclass is created as its own Java
				// counterpart class rather than plain BeaconManager. Depending on the runtime, the
				// Java constructor body runs here or in FinishCreateInstance, so the two calls
				// must stay paired and in this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be attached between the two steps so FinishCreateInstance can
				// address this object. TransferLocalRef gives the wrapper ownership of the new
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Context wrapper reachable until the JNI calls return, because only its
				// raw handle sits in the argument buffer.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='isAndroidLScanningDisabled']"
		public static unsafe bool AndroidLScanningDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAndroidLScanningDisabled' and count(parameter) = 0]"
			[Register ("isAndroidLScanningDisabled", "()Z", "")]
			get {
				// Static Java getter and setter bound as one property. Their Register attributes
				// name no connector, so a managed subclass cannot take over these calls.
				const string __id = "isAndroidLScanningDisabled.()Z";
				try {
					 // A null argument pointer is how a Java method with no parameters is invoked.
					 bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					 return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setAndroidLScanningDisabled' and count(parameter) = 1 and parameter[1][@type='boolean']]"
			[Register ("setAndroidLScanningDisabled", "(Z)V", "")]
			set {
				// Key pairs the Java name with (Z)V: one boolean in, nothing returned.
				const string __id = "setAndroidLScanningDisabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A bool travels by value in a jboolean slot, so nothing has to be released
					// after the call.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback. It is created on first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getBackgroundBetweenScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime calls it when
		/// registering native methods for a managed subclass that overrides
		/// BackgroundBetweenScanPeriod.
		/// </summary>
		static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
		{
			// On first use, wraps n_GetBackgroundBetweenScanPeriod in a delegate through
			// JNINativeWrapper. Later calls return the cached delegate.
			if (cb_getBackgroundBetweenScanPeriod == null)
				cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundBetweenScanPeriod);
			return cb_getBackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Runs when Java calls getBackgroundBetweenScanPeriod on an object whose managed type
		/// overrides the property. It looks up the managed peer and forwards to the property.
		/// </summary>
		static long n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame, and the wrapper
			// lookup must not delete it.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual property access reaches the managed override. The long goes back to Java as
			// a jlong unchanged.
			return __this.BackgroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache for the setter callback, so the getter and setter each have their own
		/// native entry.
		/// </summary>
		static Delegate cb_setBackgroundBetweenScanPeriod_J;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setBackgroundBetweenScanPeriod (J)V, named in the setter's Register
		/// attribute below.
		/// </summary>
		static Delegate GetSetBackgroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setBackgroundBetweenScanPeriod_J == null)
				cb_setBackgroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundBetweenScanPeriod_J);
			return cb_setBackgroundBetweenScanPeriod_J;
		}

		/// <summary>
		/// Java passes the new value as p. It is assigned through the virtual property, so a
		/// managed override of the setter runs.
		/// </summary>
		static void n_SetBackgroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundBetweenScanPeriod = p;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='backgroundBetweenScanPeriod']"
		public virtual unsafe long BackgroundBetweenScanPeriod {
			// The third Register argument names the connector above. If either name changes
			// without the other, a managed override can no longer be reached from Java.
			[Register ("getBackgroundBetweenScanPeriod", "()J", "GetGetBackgroundBetweenScanPeriodHandler")]
			get {
				const string __id = "getBackgroundBetweenScanPeriod.()J";
				try {
					 // Calls getBackgroundBetweenScanPeriod ()J. The Int64 invoke variant has to
					 // match the J return letter in the key.
					 long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			// The setter is registered with its own connector, so a subclass may override the
			// getter, the setter or both.
			[Register ("setBackgroundBetweenScanPeriod", "(J)V", "GetSetBackgroundBetweenScanPeriod_JHandler")]
			set {
				const string __id = "setBackgroundBetweenScanPeriod.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long crosses by value in one slot. For example, 300000, the value of
					// DefaultBackgroundBetweenScanPeriod, arrives on the Java side unchanged.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getBackgroundMode, using the same lazy pattern as the scan-period
		/// handlers above.
		/// </summary>
		static Delegate cb_getBackgroundMode;
#pragma warning disable 0169
		static Delegate GetGetBackgroundModeHandler ()
		{
			if (cb_getBackgroundMode == null)
				cb_getBackgroundMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBackgroundMode);
			return cb_getBackgroundMode;
		}

		/// <summary>
		/// Java-to-managed entry for getBackgroundMode. The override's bool is returned to Java as
		/// a jboolean.
		/// </summary>
		static bool n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache. Its connector and callback below carry Obsolete, while the getter
		/// side does not.
		/// </summary>
		static Delegate cb_setBackgroundMode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete is applied only to the setter connector and callback. The BackgroundMode
		/// property itself has no Obsolete attribute, so using it produces no compiler warning.
		/// </summary>
		[global::System.Obsolete()]
		static Delegate GetSetBackgroundMode_ZHandler ()
		{
			if (cb_setBackgroundMode_Z == null)
				cb_setBackgroundMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundMode_Z);
			return cb_setBackgroundMode_Z;
		}

		[global::System.Obsolete()]
		static void n_SetBackgroundMode_Z (IntPtr jnienv, IntPtr native__this, bool backgroundMode)
		{
			// Wraps the Java this-reference without taking ownership, then assigns backgroundMode
			// through the virtual setter.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundMode = backgroundMode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='backgroundMode']"
		public virtual unsafe bool BackgroundMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBackgroundMode' and count(parameter) = 0]"
			[Register ("getBackgroundMode", "()Z", "GetGetBackgroundModeHandler")]
			get {
				// Key for getBackgroundMode ()Z. The Java name keeps its get prefix even though
				// the result is boolean.
				const string __id = "getBackgroundMode.()Z";
				try {
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundMode' and count(parameter) = 1 and parameter[1][@type='boolean']]"
			[Register ("setBackgroundMode", "(Z)V", "GetSetBackgroundMode_ZHandler")]
			set {
				// Writes through Java setBackgroundMode. SetBackgroundModeInternal further down
				// targets a different Java method, setBackgroundModeInternal, with the same (Z)V
				// shape.
				const string __id = "setBackgroundMode.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getBackgroundScanPeriod.
		/// </summary>
		static Delegate cb_getBackgroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetBackgroundScanPeriodHandler ()
		{
			if (cb_getBackgroundScanPeriod == null)
				cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBackgroundScanPeriod);
			return cb_getBackgroundScanPeriod;
		}

		/// <summary>
		/// Forwards a Java-side call of getBackgroundScanPeriod to the managed property, which a
		/// subclass may override.
		/// </summary>
		static long n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache for setBackgroundScanPeriod (J)V.
		/// </summary>
		static Delegate cb_setBackgroundScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetBackgroundScanPeriod_JHandler ()
		{
			if (cb_setBackgroundScanPeriod_J == null)
				cb_setBackgroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBackgroundScanPeriod_J);
			return cb_setBackgroundScanPeriod_J;
		}

		/// <summary>
		/// Receives the jlong from Java and routes it through the virtual setter.
		/// </summary>
		static void n_SetBackgroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundScanPeriod = p;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='backgroundScanPeriod']"
		public virtual unsafe long BackgroundScanPeriod {
			[Register ("getBackgroundScanPeriod", "()J", "GetGetBackgroundScanPeriodHandler")]
			get {
				// The Default* constants at the top are const, so callers compile their literal
				// values in. Reading this property is how to get the value the Java object
				// currently holds.
				const string __id = "getBackgroundScanPeriod.()J";
				try {
					 // Int64 invocation matching the ()J descriptor. No arguments are passed.
					 long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			[Register ("setBackgroundScanPeriod", "(J)V", "GetSetBackgroundScanPeriod_JHandler")]
			set {
				// Key for setBackgroundScanPeriod. The single long goes into one argument slot.
				const string __id = "setBackgroundScanPeriod.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getBeaconParsers. No setter is bound, so this is the only handler for
		/// the property.
		/// </summary>
		static Delegate cb_getBeaconParsers;
#pragma warning disable 0169
		static Delegate GetGetBeaconParsersHandler ()
		{
			if (cb_getBeaconParsers == null)
				cb_getBeaconParsers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBeaconParsers);
			return cb_getBeaconParsers;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides BeaconParsers.
		/// </summary>
		static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list returned by the override into a local java.util.List
			// reference for Java to receive as the return value.
			return global::Android.Runtime.JavaList<global::Org.Altbeacon.Beacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='beaconParsers']"
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Altbeacon.Beacon.BeaconParser> BeaconParsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconParsers' and count(parameter) = 0]"
			[Register ("getBeaconParsers", "()Ljava/util/List;", "GetGetBeaconParsersHandler")]
			get {
				// Key for getBeaconParsers, which returns java.util.List.
				const string __id = "getBeaconParsers.()Ljava/util/List;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The List reference is wrapped as IList<BeaconParser>, and the wrapper takes
					// ownership of the local reference. With no setter bound, the list cannot be
					// replaced through this property.
					return global::Android.Runtime.JavaList<global::Org.Altbeacon.Beacon.BeaconParser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='beaconSimulator']"
		public static unsafe global::Org.Altbeacon.Beacon.Simulator.IBeaconSimulator BeaconSimulator {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconSimulator' and count(parameter) = 0]"
			[Register ("getBeaconSimulator", "()Lorg/altbeacon/beacon/simulator/BeaconSimulator;", "")]
			get {
				// Static getter for the Java BeaconSimulator interface. There is no connector
				// because static members are not overridable.
				const string __id = "getBeaconSimulator.()Lorg/altbeacon/beacon/simulator/BeaconSimulator;";
				try {
					 var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject with an interface type yields a managed IBeaconSimulator over the
					// Java object and takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Simulator.IBeaconSimulator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBeaconSimulator' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.simulator.BeaconSimulator']]"
			[Register ("setBeaconSimulator", "(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V", "")]
			set {
				// Setter key. The parameter type is the Java interface
				// org.altbeacon.beacon.simulator.BeaconSimulator.
				const string __id = "setBeaconSimulator.(Lorg/altbeacon/beacon/simulator/BeaconSimulator;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null value must derive from Java.Lang.Object, because its handle is
					// reached through a cast. Any other IBeaconSimulator implementation throws
					// InvalidCastException here. Null is sent as a null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the value reachable until the static call returns, since only its raw
					// handle was placed in the slot.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback cache for the protected DataRequestNotifier property.
		/// </summary>
		static Delegate cb_getDataRequestNotifier;
#pragma warning disable 0169
		static Delegate GetGetDataRequestNotifierHandler ()
		{
			if (cb_getDataRequestNotifier == null)
				cb_getDataRequestNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataRequestNotifier);
			return cb_getDataRequestNotifier;
		}

		/// <summary>
		/// A Java-side call of getDataRequestNotifier lands here when a subclass overrides the
		/// property.
		/// </summary>
		static IntPtr n_GetDataRequestNotifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a local reference from the override's IRangeNotifier for Java to receive as
			// the result.
			return JNIEnv.ToLocalJniHandle (__this.DataRequestNotifier);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache. Its long name encodes the parameter type
		/// org.altbeacon.beacon.RangeNotifier.
		/// </summary>
		static Delegate cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_setDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		/// <summary>
		/// Wraps the incoming notifier without ownership, because native_notifier belongs to the
		/// calling frame. It is then assigned through the virtual setter.
		/// </summary>
		static void n_SetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IRangeNotifier value = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.DataRequestNotifier = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='dataRequestNotifier']"
		protected virtual unsafe global::Org.Altbeacon.Beacon.IRangeNotifier DataRequestNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getDataRequestNotifier' and count(parameter) = 0]"
			[Register ("getDataRequestNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;", "GetGetDataRequestNotifierHandler")]
			get {
				// Key names RangeNotifier as the return type. The property is protected on the
				// managed side, but the Java call is an ordinary virtual call.
				const string __id = "getDataRequestNotifier.()Lorg/altbeacon/beacon/RangeNotifier;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Result is wrapped as IRangeNotifier, and the wrapper takes ownership of the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDataRequestNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
			[Register ("setDataRequestNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetSetDataRequestNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
			set {
				const string __id = "setDataRequestNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed as a null reference. A non-null value needs a
					// Java.Lang.Object base for the cast to succeed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the notifier wrapper alive across the JNI call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='distanceModelUpdateUrl']"
		public static unsafe string DistanceModelUpdateUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getDistanceModelUpdateUrl' and count(parameter) = 0]"
			[Register ("getDistanceModelUpdateUrl", "()Ljava/lang/String;", "")]
			get {
				// Static string property backed by Java getDistanceModelUpdateUrl and
				// setDistanceModelUpdateUrl.
				const string __id = "getDistanceModelUpdateUrl.()Ljava/lang/String;";
				try {
					 var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetString builds a .NET string from the java.lang.String and, through
					// TransferLocalRef, takes over the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDistanceModelUpdateUrl' and count(parameter) = 1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDistanceModelUpdateUrl", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDistanceModelUpdateUrl.(Ljava/lang/String;)V";
				// The Java string is created before the try block, so if NewString itself throws
				// there is nothing to delete yet.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Deletes the Java string's local reference after the call, including when the
					// call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getForegroundBetweenScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundBetweenScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundBetweenScanPeriodHandler ()
		{
			if (cb_getForegroundBetweenScanPeriod == null)
				cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundBetweenScanPeriod);
			return cb_getForegroundBetweenScanPeriod;
		}

		/// <summary>
		/// Entry from Java for a managed override of ForegroundBetweenScanPeriod.
		/// </summary>
		static long n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundBetweenScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache for setForegroundBetweenScanPeriod (J)V.
		/// </summary>
		static Delegate cb_setForegroundBetweenScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetForegroundBetweenScanPeriod_JHandler ()
		{
			if (cb_setForegroundBetweenScanPeriod_J == null)
				cb_setForegroundBetweenScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundBetweenScanPeriod_J);
			return cb_setForegroundBetweenScanPeriod_J;
		}

		/// <summary>
		/// Assigns the jlong from Java through the virtual setter, so an override sees every write
		/// coming from Java.
		/// </summary>
		static void n_SetForegroundBetweenScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundBetweenScanPeriod = p;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='foregroundBetweenScanPeriod']"
		public virtual unsafe long ForegroundBetweenScanPeriod {
			[Register ("getForegroundBetweenScanPeriod", "()J", "GetGetForegroundBetweenScanPeriodHandler")]
			get {
				// DefaultForegroundBetweenScanPeriod is 0 and DefaultForegroundScanPeriod is 1100.
				// As consts, those numbers are fixed in compiled callers, while this getter reads
				// the live Java value.
				const string __id = "getForegroundBetweenScanPeriod.()J";
				try {
					 long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			[Register ("setForegroundBetweenScanPeriod", "(J)V", "GetSetForegroundBetweenScanPeriod_JHandler")]
			set {
				// This wrapper sends any long unchecked, negative values included. Any validation
				// is up to the Java method.
				const string __id = "setForegroundBetweenScanPeriod.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getForegroundScanPeriod.
		/// </summary>
		static Delegate cb_getForegroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundScanPeriodHandler ()
		{
			if (cb_getForegroundScanPeriod == null)
				cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetForegroundScanPeriod);
			return cb_getForegroundScanPeriod;
		}

		/// <summary>
		/// Relays a Java-side getForegroundScanPeriod call to a managed override.
		/// </summary>
		static long n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundScanPeriod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache for setForegroundScanPeriod.
		/// </summary>
		static Delegate cb_setForegroundScanPeriod_J;
#pragma warning disable 0169
		static Delegate GetSetForegroundScanPeriod_JHandler ()
		{
			if (cb_setForegroundScanPeriod_J == null)
				cb_setForegroundScanPeriod_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetForegroundScanPeriod_J);
			return cb_setForegroundScanPeriod_J;
		}

		/// <summary>
		/// Assigns p through the overridable property.
		/// </summary>
		static void n_SetForegroundScanPeriod_J (IntPtr jnienv, IntPtr native__this, long p)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundScanPeriod = p;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='foregroundScanPeriod']"
		public virtual unsafe long ForegroundScanPeriod {
			[Register ("getForegroundScanPeriod", "()J", "GetGetForegroundScanPeriodHandler")]
			get {
				// Reads the foreground scan period through a ()J call with no arguments.
				const string __id = "getForegroundScanPeriod.()J";
				try {
					 long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			[Register ("setForegroundScanPeriod", "(J)V", "GetSetForegroundScanPeriod_JHandler")]
			set {
				// Writes the foreground scan period. For example, 1100 goes across as the same
				// jlong.
				const string __id = "setForegroundScanPeriod.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache. This property has no setter binding.
		/// </summary>
		static Delegate cb_getForegroundServiceNotification;
#pragma warning disable 0169
		static Delegate GetGetForegroundServiceNotificationHandler ()
		{
			if (cb_getForegroundServiceNotification == null)
				cb_getForegroundServiceNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForegroundServiceNotification);
			return cb_getForegroundServiceNotification;
		}

		/// <summary>
		/// Returns the override's Notification to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetForegroundServiceNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ForegroundServiceNotification);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='foregroundServiceNotification']"
		public virtual unsafe global::Android.App.Notification ForegroundServiceNotification {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundServiceNotification' and count(parameter) = 0]"
			[Register ("getForegroundServiceNotification", "()Landroid/app/Notification;", "GetGetForegroundServiceNotificationHandler")]
			get {
				// Key names android.app.Notification as the return type.
				const string __id = "getForegroundServiceNotification.()Landroid/app/Notification;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java object as Android.App.Notification, and the wrapper takes
					// over the local reference.
					return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getForegroundServiceNotificationId ()I.
		/// </summary>
		static Delegate cb_getForegroundServiceNotificationId;
#pragma warning disable 0169
		static Delegate GetGetForegroundServiceNotificationIdHandler ()
		{
			if (cb_getForegroundServiceNotificationId == null)
				cb_getForegroundServiceNotificationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetForegroundServiceNotificationId);
			return cb_getForegroundServiceNotificationId;
		}

		/// <summary>
		/// The int result of a managed override goes back to Java as a jint.
		/// </summary>
		static int n_GetForegroundServiceNotificationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ForegroundServiceNotificationId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='foregroundServiceNotificationId']"
		public virtual unsafe int ForegroundServiceNotificationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getForegroundServiceNotificationId' and count(parameter) = 0]"
			[Register ("getForegroundServiceNotificationId", "()I", "GetGetForegroundServiceNotificationIdHandler")]
			get {
				const string __id = "getForegroundServiceNotificationId.()I";
				try {
					 int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache. The property is read-only in this binding.
		/// </summary>
		static Delegate cb_getIntentScanStrategyCoordinator;
#pragma warning disable 0169
		static Delegate GetGetIntentScanStrategyCoordinatorHandler ()
		{
			if (cb_getIntentScanStrategyCoordinator == null)
				cb_getIntentScanStrategyCoordinator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntentScanStrategyCoordinator);
			return cb_getIntentScanStrategyCoordinator;
		}

		static IntPtr n_GetIntentScanStrategyCoordinator (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a local reference to the override's coordinator object as Java's return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.IntentScanStrategyCoordinator);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='intentScanStrategyCoordinator']"
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.IntentScanStrategyCoordinator IntentScanStrategyCoordinator {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getIntentScanStrategyCoordinator' and count(parameter) = 0]"
			[Register ("getIntentScanStrategyCoordinator", "()Lorg/altbeacon/beacon/service/IntentScanStrategyCoordinator;", "GetGetIntentScanStrategyCoordinatorHandler")]
			get {
				const string __id = "getIntentScanStrategyCoordinator.()Lorg/altbeacon/beacon/service/IntentScanStrategyCoordinator;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as the bound IntentScanStrategyCoordinator class from the
					// Service namespace, taking the local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.IntentScanStrategyCoordinator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isAnyConsumerBound ()Z.
		/// </summary>
		static Delegate cb_isAnyConsumerBound;
#pragma warning disable 0169
		static Delegate GetIsAnyConsumerBoundHandler ()
		{
			if (cb_isAnyConsumerBound == null)
				cb_isAnyConsumerBound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnyConsumerBound);
			return cb_isAnyConsumerBound;
		}

		/// <summary>
		/// Java-to-managed relay for isAnyConsumerBound. The answer comes from the managed
		/// override.
		/// </summary>
		static bool n_IsAnyConsumerBound (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnyConsumerBound;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAnyConsumerBound' and count(parameter) = 0]"
		public virtual unsafe bool IsAnyConsumerBound {
			[Register ("isAnyConsumerBound", "()Z", "GetIsAnyConsumerBoundHandler")]
			get {
				const string __id = "isAnyConsumerBound.()Z";
				try {
					 // Boolean call with no arguments. The result reflects the Java object at the
					 // moment of the call and is not cached here.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isAutoBindActive.
		/// </summary>
		static Delegate cb_isAutoBindActive;
#pragma warning disable 0169
		static Delegate GetIsAutoBindActiveHandler ()
		{
			if (cb_isAutoBindActive == null)
				cb_isAutoBindActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoBindActive);
			return cb_isAutoBindActive;
		}

		/// <summary>
		/// Relays Java's isAutoBindActive to the managed property.
		/// </summary>
		static bool n_IsAutoBindActive (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoBindActive;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAutoBindActive' and count(parameter) = 0]"
		public virtual unsafe bool IsAutoBindActive {
			[Register ("isAutoBindActive", "()Z", "GetIsAutoBindActiveHandler")]
			get {
				const string __id = "isAutoBindActive.()Z";
				try {
					 // Every read makes a fresh virtual Java call. Nothing is stored on the
					 // managed side.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isBackgroundModeUninitialized.
		/// </summary>
		static Delegate cb_isBackgroundModeUninitialized;
#pragma warning disable 0169
		static Delegate GetIsBackgroundModeUninitializedHandler ()
		{
			if (cb_isBackgroundModeUninitialized == null)
				cb_isBackgroundModeUninitialized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundModeUninitialized);
			return cb_isBackgroundModeUninitialized;
		}

		/// <summary>
		/// Relays the Java call to a managed override of IsBackgroundModeUninitialized.
		/// </summary>
		static bool n_IsBackgroundModeUninitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBackgroundModeUninitialized;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isBackgroundModeUninitialized' and count(parameter) = 0]"
		public virtual unsafe bool IsBackgroundModeUninitialized {
			[Register ("isBackgroundModeUninitialized", "()Z", "GetIsBackgroundModeUninitializedHandler")]
			get {
				const string __id = "isBackgroundModeUninitialized.()Z";
				try {
					 // Read-only boolean query. There is no matching setter in this binding.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isMainProcess.
		/// </summary>
		static Delegate cb_isMainProcess;
#pragma warning disable 0169
		static Delegate GetIsMainProcessHandler ()
		{
			if (cb_isMainProcess == null)
				cb_isMainProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMainProcess);
			return cb_isMainProcess;
		}

		/// <summary>
		/// Relays Java's isMainProcess to the managed property.
		/// </summary>
		static bool n_IsMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMainProcess;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isMainProcess' and count(parameter) = 0]"
		public virtual unsafe bool IsMainProcess {
			[Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
			get {
				const string __id = "isMainProcess.()Z";
				try {
					 // Boolean result of Java isMainProcess. CheckIfMainProcess further down is a
					 // separate void Java method.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isScannerInDifferentProcess.
		/// </summary>
		static Delegate cb_isScannerInDifferentProcess;
#pragma warning disable 0169
		static Delegate GetIsScannerInDifferentProcessHandler ()
		{
			if (cb_isScannerInDifferentProcess == null)
				cb_isScannerInDifferentProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScannerInDifferentProcess);
			return cb_isScannerInDifferentProcess;
		}

		/// <summary>
		/// Relays the Java call to the managed property for an overriding subclass.
		/// </summary>
		static bool n_IsScannerInDifferentProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsScannerInDifferentProcess;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isScannerInDifferentProcess' and count(parameter) = 0]"
		public virtual unsafe bool IsScannerInDifferentProcess {
			[Register ("isScannerInDifferentProcess", "()Z", "GetIsScannerInDifferentProcessHandler")]
			get {
				const string __id = "isScannerInDifferentProcess.()Z";
				try {
					 // Read-only query. SetScannerInSameProcess further down calls a separately
					 // named Java setter.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='manifestCheckingDisabled']"
		public static unsafe bool ManifestCheckingDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getManifestCheckingDisabled' and count(parameter) = 0]"
			[Register ("getManifestCheckingDisabled", "()Z", "")]
			get {
				// Static getter for getManifestCheckingDisabled. No instance or connector is
				// involved.
				const string __id = "getManifestCheckingDisabled.()Z";
				try {
					 bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					 return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setManifestCheckingDisabled' and count(parameter) = 1 and parameter[1][@type='boolean']]"
			[Register ("setManifestCheckingDisabled", "(Z)V", "")]
			set {
				// Static setter key. SetsManifestCheckingDisabled near the end calls a different
				// Java method, setsManifestCheckingDisabled, which also takes one boolean.
				const string __id = "setManifestCheckingDisabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag travels by value in a jboolean slot.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getMonitoredRegions.
		/// </summary>
		static Delegate cb_getMonitoredRegions;
#pragma warning disable 0169
		static Delegate GetGetMonitoredRegionsHandler ()
		{
			if (cb_getMonitoredRegions == null)
				cb_getMonitoredRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoredRegions);
			return cb_getMonitoredRegions;
		}

		/// <summary>
		/// JavaCollection&lt;Region&gt;.ToLocalJniHandle turns the override's managed collection
		/// into a local java.util.Collection reference.
		/// </summary>
		static IntPtr n_GetMonitoredRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Region>.ToLocalJniHandle (__this.MonitoredRegions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='monitoredRegions']"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.Region> MonitoredRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoredRegions' and count(parameter) = 0]"
			[Register ("getMonitoredRegions", "()Ljava/util/Collection;", "GetGetMonitoredRegionsHandler")]
			get {
				// Key declares java.util.Collection, not Set or List, as the return type.
				const string __id = "getMonitoredRegions.()Ljava/util/Collection;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wrapped as a generic collection of Region, with the wrapper owning the local
					// reference. No setter is bound.
					return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Obsolete getter callback cache. There is no property setter; SetMonitorNotifier below is
		/// a separate method.
		/// </summary>
		static Delegate cb_getMonitoringNotifier;
#pragma warning disable 0169
		[global::System.Obsolete()]
		static Delegate GetGetMonitoringNotifierHandler ()
		{
			if (cb_getMonitoringNotifier == null)
				cb_getMonitoringNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringNotifier);
			return cb_getMonitoringNotifier;
		}

		[global::System.Obsolete()]
		static IntPtr n_GetMonitoringNotifier (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the override's single IMonitorNotifier to Java as a local reference.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MonitoringNotifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='monitoringNotifier']"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::Org.Altbeacon.Beacon.IMonitorNotifier MonitoringNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoringNotifier' and count(parameter) = 0]"
			[Register ("getMonitoringNotifier", "()Lorg/altbeacon/beacon/MonitorNotifier;", "GetGetMonitoringNotifierHandler")]
			get {
				// Key for getMonitoringNotifier returning one MonitorNotifier, as opposed to the
				// set returned by getMonitoringNotifiers.
				const string __id = "getMonitoringNotifier.()Lorg/altbeacon/beacon/MonitorNotifier;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as IMonitorNotifier, taking the local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IMonitorNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getMonitoringNotifiers.
		/// </summary>
		static Delegate cb_getMonitoringNotifiers;
#pragma warning disable 0169
		static Delegate GetGetMonitoringNotifiersHandler ()
		{
			if (cb_getMonitoringNotifiers == null)
				cb_getMonitoringNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMonitoringNotifiers);
			return cb_getMonitoringNotifiers;
		}

		/// <summary>
		/// JavaSet&lt;IMonitorNotifier&gt;.ToLocalJniHandle turns the managed set from an override
		/// into a local java.util.Set reference.
		/// </summary>
		static IntPtr n_GetMonitoringNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.IMonitorNotifier>.ToLocalJniHandle (__this.MonitoringNotifiers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='monitoringNotifiers']"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.IMonitorNotifier> MonitoringNotifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getMonitoringNotifiers' and count(parameter) = 0]"
			[Register ("getMonitoringNotifiers", "()Ljava/util/Set;", "GetGetMonitoringNotifiersHandler")]
			get {
				// Calls the Java getter rather than reading the field, unlike the protected
				// MonitorNotifiers property near the top of the class.
				const string __id = "getMonitoringNotifiers.()Ljava/util/Set;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Typed set view of IMonitorNotifier, owning the local reference from the
					// call.
					return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.IMonitorNotifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getNonBeaconLeScanCallback.
		/// </summary>
		static Delegate cb_getNonBeaconLeScanCallback;
#pragma warning disable 0169
		static Delegate GetGetNonBeaconLeScanCallbackHandler ()
		{
			if (cb_getNonBeaconLeScanCallback == null)
				cb_getNonBeaconLeScanCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNonBeaconLeScanCallback);
			return cb_getNonBeaconLeScanCallback;
		}

		/// <summary>
		/// Returns the override's callback object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetNonBeaconLeScanCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NonBeaconLeScanCallback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache. The long name encodes the parameter type from the service.scanner
		/// package.
		/// </summary>
		static Delegate cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
#pragma warning disable 0169
		static Delegate GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler ()
		{
			if (cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ == null)
				cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_);
			return cb_setNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_;
		}

		/// <summary>
		/// Wraps Java's callback argument without ownership and stores it through the virtual
		/// setter.
		/// </summary>
		static void n_SetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallback value = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.NonBeaconLeScanCallback = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='nonBeaconLeScanCallback']"
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallback NonBeaconLeScanCallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getNonBeaconLeScanCallback' and count(parameter) = 0]"
			[Register ("getNonBeaconLeScanCallback", "()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;", "GetGetNonBeaconLeScanCallbackHandler")]
			get {
				// Key names the Java interface NonBeaconLeScanCallback as the return type.
				const string __id = "getNonBeaconLeScanCallback.()Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wrapped as INonBeaconLeScanCallback, and the wrapper takes the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.INonBeaconLeScanCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setNonBeaconLeScanCallback' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback']]"
			[Register ("setNonBeaconLeScanCallback", "(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V", "GetSetNonBeaconLeScanCallback_Lorg_altbeacon_beacon_service_scanner_NonBeaconLeScanCallback_Handler")]
			set {
				// Setter key with a single NonBeaconLeScanCallback parameter.
				const string __id = "setNonBeaconLeScanCallback.(Lorg/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is accepted and sent as a null reference. Non-null values need a
					// Java.Lang.Object base for the cast.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the callback wrapper reachable until Java has received the handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getRangedRegions.
		/// </summary>
		static Delegate cb_getRangedRegions;
#pragma warning disable 0169
		static Delegate GetGetRangedRegionsHandler ()
		{
			if (cb_getRangedRegions == null)
				cb_getRangedRegions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangedRegions);
			return cb_getRangedRegions;
		}

		/// <summary>
		/// Converts the override's managed Region collection into a local java.util.Collection
		/// reference.
		/// </summary>
		static IntPtr n_GetRangedRegions (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Region>.ToLocalJniHandle (__this.RangedRegions);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rangedRegions']"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.Region> RangedRegions {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangedRegions' and count(parameter) = 0]"
			[Register ("getRangedRegions", "()Ljava/util/Collection;", "GetGetRangedRegionsHandler")]
			get {
				// Same Collection return descriptor as getMonitoredRegions.
				const string __id = "getRangedRegions.()Ljava/util/Collection;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Generic Region collection wrapper that owns the local reference. No setter
					// is bound.
					return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Region>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Obsolete getter callback cache for the single ranging notifier.
		/// </summary>
		static Delegate cb_getRangingNotifier;
#pragma warning disable 0169
		[global::System.Obsolete()]
		static Delegate GetGetRangingNotifierHandler ()
		{
			if (cb_getRangingNotifier == null)
				cb_getRangingNotifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangingNotifier);
			return cb_getRangingNotifier;
		}

		[global::System.Obsolete()]
		static IntPtr n_GetRangingNotifier (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the override's IRangeNotifier to Java as a local reference.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RangingNotifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rangingNotifier']"
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe global::Org.Altbeacon.Beacon.IRangeNotifier RangingNotifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangingNotifier' and count(parameter) = 0]"
			[Register ("getRangingNotifier", "()Lorg/altbeacon/beacon/RangeNotifier;", "GetGetRangingNotifierHandler")]
			get {
				// Key for getRangingNotifier, which returns one RangeNotifier.
				const string __id = "getRangingNotifier.()Lorg/altbeacon/beacon/RangeNotifier;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the result as IRangeNotifier, taking over the local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for getRangingNotifiers.
		/// </summary>
		static Delegate cb_getRangingNotifiers;
#pragma warning disable 0169
		static Delegate GetGetRangingNotifiersHandler ()
		{
			if (cb_getRangingNotifiers == null)
				cb_getRangingNotifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRangingNotifiers);
			return cb_getRangingNotifiers;
		}

		/// <summary>
		/// Turns the managed set from an override into a local java.util.Set reference.
		/// </summary>
		static IntPtr n_GetRangingNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.IRangeNotifier>.ToLocalJniHandle (__this.RangingNotifiers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rangingNotifiers']"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.IRangeNotifier> RangingNotifiers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRangingNotifiers' and count(parameter) = 0]"
			[Register ("getRangingNotifiers", "()Ljava/util/Set;", "GetGetRangingNotifiersHandler")]
			get {
				// Calls the Java getter, unlike the protected RangeNotifiers field property, which
				// reads the field directly.
				const string __id = "getRangingNotifiers.()Ljava/util/Set;";
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Typed set of IRangeNotifier owning the local reference.
					return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.IRangeNotifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='regionExitPeriod']"
		public static unsafe long RegionExitPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRegionExitPeriod' and count(parameter) = 0]"
			[Register ("getRegionExitPeriod", "()J", "")]
			get {
				// Static getter, so no manager instance is involved in reading the value.
				const string __id = "getRegionExitPeriod.()J";
				try {
					 // Static Int64 call matching ()J. For comparison, DefaultExitPeriod above is
					 // the const 10000.
					 long __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
					 return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionExitPeriod' and count(parameter) = 1 and parameter[1][@type='long']]"
			[Register ("setRegionExitPeriod", "(J)V", "")]
			set {
				// Static setter key taking one long.
				const string __id = "setRegionExitPeriod.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is passed by value. For example, 10000 arrives as 10000.
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter callback cache for isRegionStatePersistenceEnabled.
		/// </summary>
		static Delegate cb_isRegionStatePersistenceEnabled;
#pragma warning disable 0169
		static Delegate GetIsRegionStatePersistenceEnabledHandler ()
		{
			if (cb_isRegionStatePersistenceEnabled == null)
				cb_isRegionStatePersistenceEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRegionStatePersistenceEnabled);
			return cb_isRegionStatePersistenceEnabled;
		}

		/// <summary>
		/// Relays Java's isRegionStatePersistenceEnabled to the managed property.
		/// </summary>
		static bool n_IsRegionStatePersistenceEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RegionStatePersistenceEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache for setRegionStatePersistenceEnabled (Z)V.
		/// </summary>
		static Delegate cb_setRegionStatePersistenceEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetRegionStatePersistenceEnabled_ZHandler ()
		{
			if (cb_setRegionStatePersistenceEnabled_Z == null)
				cb_setRegionStatePersistenceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegionStatePersistenceEnabled_Z);
			return cb_setRegionStatePersistenceEnabled_Z;
		}

		/// <summary>
		/// Assigns the flag from Java through the virtual setter.
		/// </summary>
		static void n_SetRegionStatePersistenceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegionStatePersistenceEnabled = enabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='regionStatePersistenceEnabled']"
		public virtual unsafe bool RegionStatePersistenceEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isRegionStatePersistenceEnabled' and count(parameter) = 0]"
			[Register ("isRegionStatePersistenceEnabled", "()Z", "GetIsRegionStatePersistenceEnabledHandler")]
			get {
				// Key uses the is prefix of the Java getter, while the setter below uses set.
				const string __id = "isRegionStatePersistenceEnabled.()Z";
				try {
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionStatePersistenceEnabled' and count(parameter) = 1 and parameter[1][@type='boolean']]"
			[Register ("setRegionStatePersistenceEnabled", "(Z)V", "GetSetRegionStatePersistenceEnabled_ZHandler")]
			set {
				// Writes via setRegionStatePersistenceEnabled. The obsolete method
				// SetRegionStatePeristenceEnabled further down targets a differently named Java
				// method.
				const string __id = "setRegionStatePersistenceEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='rssiFilterImplClass']"
		public static unsafe global::Java.Lang.Class RssiFilterImplClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getRssiFilterImplClass' and count(parameter) = 0]"
			[Register ("getRssiFilterImplClass", "()Ljava/lang/Class;", "")]
			get {
				// Static getter returning a java.lang.Class object.
				const string __id = "getRssiFilterImplClass.()Ljava/lang/Class;";
				try {
					 var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Returned as a Java.Lang.Class wrapper, not a .NET Type, and it takes the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRssiFilterImplClass' and count(parameter) = 1 and parameter[1][@type='java.lang.Class']]"
			[Register ("setRssiFilterImplClass", "(Ljava/lang/Class;)V", "")]
			set {
				// Static setter key with one java.lang.Class parameter.
				const string __id = "setRssiFilterImplClass.(Ljava/lang/Class;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Java.Lang.Class already derives from Java.Lang.Object, so the cast succeeds
					// for any non-null value.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the Class wrapper alive until the static call returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter callback cache. The matching write goes through the SetEnableScheduledScanJobs
		/// method, not a property setter.
		/// </summary>
		static Delegate cb_getScheduledScanJobsEnabled;
#pragma warning disable 0169
		static Delegate GetGetScheduledScanJobsEnabledHandler ()
		{
			if (cb_getScheduledScanJobsEnabled == null)
				cb_getScheduledScanJobsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetScheduledScanJobsEnabled);
			return cb_getScheduledScanJobsEnabled;
		}

		/// <summary>
		/// Relays Java's getScheduledScanJobsEnabled to a managed override.
		/// </summary>
		static bool n_GetScheduledScanJobsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScheduledScanJobsEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/field[@name='scheduledScanJobsEnabled']"
		public virtual unsafe bool ScheduledScanJobsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getScheduledScanJobsEnabled' and count(parameter) = 0]"
			[Register ("getScheduledScanJobsEnabled", "()Z", "GetGetScheduledScanJobsEnabledHandler")]
			get {
				// The Java getter uses the get prefix even though it returns boolean.
				const string __id = "getScheduledScanJobsEnabled.()Z";
				try {
					 // Reads the flag with a virtual boolean call and no arguments.
					 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					 return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for addMonitorNotifier.
		/// </summary>
		static Delegate cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		/// <summary>
		/// Connector referenced by AddMonitorNotifier's Register attribute.
		/// </summary>
		static Delegate GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		/// <summary>
		/// Java calls this when addMonitorNotifier is invoked on an object whose managed type
		/// overrides AddMonitorNotifier.
		/// </summary>
		static void n_AddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The notifier argument is borrowed from the JNI frame, hence DoNotTransfer.
			global::Org.Altbeacon.Beacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.AddMonitorNotifier (notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addMonitorNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "GetAddMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe void AddMonitorNotifier (global::Org.Altbeacon.Beacon.IMonitorNotifier notifier)
		{
			// Key for addMonitorNotifier: one MonitorNotifier in, void out.
			const string __id = "addMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null notifier must derive from Java.Lang.Object to reach its handle. Null
				// is forwarded as a null reference.
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				// Virtual call, so a Java subclass's addMonitorNotifier runs when the object is
				// one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the notifier wrapper alive until the call completes.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for addRangeNotifier.
		/// </summary>
		static Delegate cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		/// <summary>
		/// Relays Java's addRangeNotifier to a managed override, wrapping the notifier without
		/// ownership.
		/// </summary>
		static void n_AddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.AddRangeNotifier (notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addRangeNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetAddRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe void AddRangeNotifier (global::Org.Altbeacon.Beacon.IRangeNotifier notifier)
		{
			// Key for addRangeNotifier with one RangeNotifier parameter.
			const string __id = "addRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null and cast rule as AddMonitorNotifier: null goes as a null reference,
				// and other values need a Java.Lang.Object base.
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the notifier reachable across the JNI call.
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for applySettings.
		/// </summary>
		static Delegate cb_applySettings;
#pragma warning disable 0169
		static Delegate GetApplySettingsHandler ()
		{
			if (cb_applySettings == null)
				cb_applySettings = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ApplySettings);
			return cb_applySettings;
		}

		/// <summary>
		/// Relays a Java-side applySettings call to a managed override.
		/// </summary>
		static void n_ApplySettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplySettings ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='applySettings' and count(parameter) = 0]"
		[Register ("applySettings", "()V", "GetApplySettingsHandler")]
		public virtual unsafe void ApplySettings ()
		{
			// Key for applySettings ()V.
			const string __id = "applySettings.()V";
			try {
				// No arguments and no result. Any effect happens on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for the obsolete bind method.
		/// </summary>
		static Delegate cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		/// <summary>
		/// The connector and callback are marked Obsolete like the public Bind method below.
		/// </summary>
		[global::System.Obsolete ()]
		static Delegate GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete ()]
		static void n_Bind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			// Wraps the consumer without ownership and calls the virtual Bind.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Bind (consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bind' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetBind_Lorg_altbeacon_beacon_BeaconConsumer_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void Bind (global::Org.Altbeacon.Beacon.IBeaconConsumer consumer)
		{
			// Key for bind with one BeaconConsumer parameter.
			const string __id = "bind.(Lorg/altbeacon/beacon/BeaconConsumer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The consumer must be a Java.Lang.Object-derived implementation of
				// IBeaconConsumer, or the cast throws.
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the consumer alive through the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback cache for bindInternal, which takes an InternalBeaconConsumer rather than a
		/// BeaconConsumer.
		/// </summary>
		static Delegate cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
#pragma warning disable 0169
		static Delegate GetBindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler ()
		{
			if (cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ == null)
				cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_);
			return cb_bindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
		}

		/// <summary>
		/// Relays Java's bindInternal to a managed override.
		/// </summary>
		static void n_BindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IInternalBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IInternalBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.BindInternal (consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bindInternal' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.InternalBeaconConsumer']]"
		[Register ("bindInternal", "(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V", "GetBindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler")]
		public virtual unsafe void BindInternal (global::Org.Altbeacon.Beacon.IInternalBeaconConsumer consumer)
		{
			// Key for bindInternal with one InternalBeaconConsumer parameter.
			const string __id = "bindInternal.(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a null reference. Other values reach their handle through the
				// Java.Lang.Object cast.
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the consumer wrapper alive through the call.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback cache for checkAvailability ()Z.
		/// </summary>
		static Delegate cb_checkAvailability;
#pragma warning disable 0169
		static Delegate GetCheckAvailabilityHandler ()
		{
			if (cb_checkAvailability == null)
				cb_checkAvailability = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CheckAvailability);
			return cb_checkAvailability;
		}

		/// <summary>
		/// Returns the override's bool to Java as a jboolean.
		/// </summary>
		static bool n_CheckAvailability (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckAvailability ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkAvailability' and count(parameter) = 0]"
		[Register ("checkAvailability", "()Z", "GetCheckAvailabilityHandler")]
		public virtual unsafe bool CheckAvailability ()
		{
			// Key for checkAvailability, which takes no arguments.
			const string __id = "checkAvailability.()Z";
			try {
				 // Returns Java's boolean result unchanged.
				 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				 return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for checkIfMainProcess.
		/// </summary>
		static Delegate cb_checkIfMainProcess;
#pragma warning disable 0169
		static Delegate GetCheckIfMainProcessHandler ()
		{
			if (cb_checkIfMainProcess == null)
				cb_checkIfMainProcess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckIfMainProcess);
			return cb_checkIfMainProcess;
		}

		/// <summary>
		/// Protected on the managed side, yet still reachable from Java through this callback when
		/// a subclass overrides it.
		/// </summary>
		static void n_CheckIfMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckIfMainProcess ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkIfMainProcess' and count(parameter) = 0]"
		[Register ("checkIfMainProcess", "()V", "GetCheckIfMainProcessHandler")]
		protected virtual unsafe void CheckIfMainProcess ()
		{
			// Key for checkIfMainProcess ()V.
			const string __id = "checkIfMainProcess.()V";
			try {
				// Void call. Compare IsMainProcess, which returns a boolean from a different Java
				// method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for disableForegroundServiceScanning.
		/// </summary>
		static Delegate cb_disableForegroundServiceScanning;
#pragma warning disable 0169
		static Delegate GetDisableForegroundServiceScanningHandler ()
		{
			if (cb_disableForegroundServiceScanning == null)
				cb_disableForegroundServiceScanning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableForegroundServiceScanning);
			return cb_disableForegroundServiceScanning;
		}

		/// <summary>
		/// Relays the Java call to a managed override.
		/// </summary>
		static void n_DisableForegroundServiceScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableForegroundServiceScanning ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='disableForegroundServiceScanning' and count(parameter) = 0]"
		[Register ("disableForegroundServiceScanning", "()V", "GetDisableForegroundServiceScanningHandler")]
		public virtual unsafe void DisableForegroundServiceScanning ()
		{
			// Key for disableForegroundServiceScanning ()V, which takes no arguments.
			const string __id = "disableForegroundServiceScanning.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for enableForegroundServiceScanning. The name encodes its Notification
		/// and int parameters.
		/// </summary>
		static Delegate cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
#pragma warning disable 0169
		static Delegate GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler ()
		{
			if (cb_enableForegroundServiceScanning_Landroid_app_Notification_I == null)
				cb_enableForegroundServiceScanning_Landroid_app_Notification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_EnableForegroundServiceScanning_Landroid_app_Notification_I);
			return cb_enableForegroundServiceScanning_Landroid_app_Notification_I;
		}

		/// <summary>
		/// Java passes a Notification reference and a plain int. Only the reference needs wrapping.
		/// </summary>
		static void n_EnableForegroundServiceScanning_Landroid_app_Notification_I (IntPtr jnienv, IntPtr native__this, IntPtr native_notification, int notificationId)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed reference from the JNI frame, hence DoNotTransfer.
			global::Android.App.Notification notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer);
			__this.EnableForegroundServiceScanning (notification, notificationId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='enableForegroundServiceScanning' and count(parameter) = 2 and parameter[1][@type='android.app.Notification'] and parameter[2][@type='int']]"
		[Register ("enableForegroundServiceScanning", "(Landroid/app/Notification;I)V", "GetEnableForegroundServiceScanning_Landroid_app_Notification_IHandler")]
		public virtual unsafe void EnableForegroundServiceScanning (global::Android.App.Notification notification, int notificationId)
		{
			// Key matches (Landroid/app/Notification;I)V: a Notification, then an int, with no
			// result.
			const string __id = "enableForegroundServiceScanning.(Landroid/app/Notification;I)V";
			try {
				// Two slots, in the same order as the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null is sent as a null reference. Non-null is the Notification's handle.
				__args [0] = new JniArgumentValue (notification == null ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				// The int id travels by value.
				__args [1] = new JniArgumentValue (notificationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the notification needs KeepAlive, because the int id is not a reference.
				global::System.GC.KeepAlive (notification);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.BeaconManager GetInstanceForApplication (global::Android.Content.Context context)
		{
			// Static factory key: takes a Context and returns a BeaconManager.
			const string __id = "getInstanceForApplication.(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null reference. Non-null contexts must derive from
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call, so no existing manager is needed to obtain one.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java object as BeaconManager, taking over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive until the static call returns.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Callback cache for handleStategyFailover. The name is kept exactly as the Java method
		/// spells it.
		/// </summary>
		static Delegate cb_handleStategyFailover;
#pragma warning disable 0169
		static Delegate GetHandleStategyFailoverHandler ()
		{
			if (cb_handleStategyFailover == null)
				cb_handleStategyFailover = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleStategyFailover);
			return cb_handleStategyFailover;
		}

		/// <summary>
		/// Relays the Java call to a managed override.
		/// </summary>
		static void n_HandleStategyFailover (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandleStategyFailover ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='handleStategyFailover' and count(parameter) = 0]"
		[Register ("handleStategyFailover", "()V", "GetHandleStategyFailoverHandler")]
		public virtual unsafe void HandleStategyFailover ()
		{
			// Key must spell the Java method name exactly as declared, handleStategyFailover, or
			// the lookup fails.
			const string __id = "handleStategyFailover.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for the obsolete isBound method.
		/// </summary>
		static Delegate cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_isBound_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete ()]
		static bool n_IsBound_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			// Wraps this and the consumer argument without ownership before calling the override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			// The override's answer is returned to Java as a jboolean.
			bool __ret = __this.IsBound (consumer);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isBound' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("isBound", "(Lorg/altbeacon/beacon/BeaconConsumer;)Z", "GetIsBound_Lorg_altbeacon_beacon_BeaconConsumer_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe bool IsBound (global::Org.Altbeacon.Beacon.IBeaconConsumer consumer)
		{
			// Key for isBound: one BeaconConsumer in, boolean out.
			const string __id = "isBound.(Lorg/altbeacon/beacon/BeaconConsumer;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				// Boolean virtual call carrying the consumer handle in its single slot.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the consumer alive until the result is back.
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback cache for isRegionViewModelInitialized.
		/// </summary>
		static Delegate cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetIsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ == null)
				cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_);
			return cb_isRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Wraps the region argument without ownership and asks the managed override.
		/// </summary>
		static bool n_IsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsRegionViewModelInitialized (region);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isRegionViewModelInitialized' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("isRegionViewModelInitialized", "(Lorg/altbeacon/beacon/Region;)Z", "GetIsRegionViewModelInitialized_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe bool IsRegionViewModelInitialized (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for isRegionViewModelInitialized with one Region parameter and a boolean result.
			const string __id = "isRegionViewModelInitialized.(Lorg/altbeacon/beacon/Region;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				// Returns Java's answer for the given region. A null region is passed as a null
				// reference.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Region wrapper reachable through the call.
				global::System.GC.KeepAlive (region);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='logDebug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("logDebug", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe void LogDebug (string tag, string message)
		{
			// Static and obsolete. Key for the two-string overload of logDebug.
			const string __id = "logDebug.(Ljava/lang/String;Ljava/lang/String;)V";
			// Java strings are created before the try block. If the first NewString throws,
			// nothing exists yet to delete.
			IntPtr native_tag = JNIEnv.NewString (tag);
			// If this second NewString throws, the first local reference is not released, because
			// the try block has not yet been entered.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				// Two slots: the tag, then the message.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both strings are deleted in finally, after the call or when it throws.
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='logDebug' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logDebug", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		[global::System.Obsolete ("deprecated")]
		public static unsafe void LogDebug (string tag, string message, global::Java.Lang.Throwable t)
		{
			// Three-argument overload that adds a java.lang.Throwable.
			const string __id = "logDebug.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				// The Throwable is already a Java.Lang.Object, so its handle is used without a
				// cast. Null becomes a null reference.
				__args [2] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string references are created here and so must be deleted here. The
				// Throwable's handle is borrowed and needs only KeepAlive.
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the Throwable wrapper alive until the call returns.
				global::System.GC.KeepAlive (t);
			}
		}

		/// <summary>
		/// Callback cache for removeAllMonitorNotifiers.
		/// </summary>
		static Delegate cb_removeAllMonitorNotifiers;
#pragma warning disable 0169
		static Delegate GetRemoveAllMonitorNotifiersHandler ()
		{
			if (cb_removeAllMonitorNotifiers == null)
				cb_removeAllMonitorNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllMonitorNotifiers);
			return cb_removeAllMonitorNotifiers;
		}

		/// <summary>
		/// Relays the Java call to a managed override.
		/// </summary>
		static void n_RemoveAllMonitorNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllMonitorNotifiers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllMonitorNotifiers' and count(parameter) = 0]"
		[Register ("removeAllMonitorNotifiers", "()V", "GetRemoveAllMonitorNotifiersHandler")]
		public virtual unsafe void RemoveAllMonitorNotifiers ()
		{
			// No-argument void call on the Java object.
			const string __id = "removeAllMonitorNotifiers.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for removeAllRangeNotifiers.
		/// </summary>
		static Delegate cb_removeAllRangeNotifiers;
#pragma warning disable 0169
		static Delegate GetRemoveAllRangeNotifiersHandler ()
		{
			if (cb_removeAllRangeNotifiers == null)
				cb_removeAllRangeNotifiers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllRangeNotifiers);
			return cb_removeAllRangeNotifiers;
		}

		/// <summary>
		/// Relays Java's removeAllRangeNotifiers to a managed override.
		/// </summary>
		static void n_RemoveAllRangeNotifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveAllRangeNotifiers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeAllRangeNotifiers' and count(parameter) = 0]"
		[Register ("removeAllRangeNotifiers", "()V", "GetRemoveAllRangeNotifiersHandler")]
		public virtual unsafe void RemoveAllRangeNotifiers ()
		{
			// No-argument void call. It mirrors RemoveAllMonitorNotifiers for range notifiers.
			const string __id = "removeAllRangeNotifiers.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for removeMonitorNotifier, whose Func delegate type reflects its boolean
		/// result.
		/// </summary>
		static Delegate cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		static Delegate GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_removeMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		/// <summary>
		/// Wraps the notifier argument without ownership, calls the override and relays its bool.
		/// </summary>
		static bool n_RemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a jboolean.
			bool __ret = __this.RemoveMonitorNotifier (notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeMonitorNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("removeMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z", "GetRemoveMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler")]
		public virtual unsafe bool RemoveMonitorNotifier (global::Org.Altbeacon.Beacon.IMonitorNotifier notifier)
		{
			// Key for removeMonitorNotifier: one MonitorNotifier in, boolean out.
			const string __id = "removeMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				// Returns Java's boolean result unchanged.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete removeMonitoreNotifier, a separate Java method from
		/// removeMonitorNotifier.
		/// </summary>
		static Delegate cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetRemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_removeMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		/// <summary>
		/// Relays Java's removeMonitoreNotifier to a managed override of RemoveMonitoreNotifier.
		/// </summary>
		[global::System.Obsolete ()]
		static bool n_RemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveMonitoreNotifier (notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeMonitoreNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("removeMonitoreNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)Z", "GetRemoveMonitoreNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe bool RemoveMonitoreNotifier (global::Org.Altbeacon.Beacon.IMonitorNotifier notifier)
		{
			// Key must keep the Java spelling removeMonitoreNotifier, or the lookup fails.
			const string __id = "removeMonitoreNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for removeRangeNotifier.
		/// </summary>
		static Delegate cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		static Delegate GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_removeRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		/// <summary>
		/// Wraps the notifier, calls the override and returns its bool to Java.
		/// </summary>
		static bool n_RemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RemoveRangeNotifier (notifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='removeRangeNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("removeRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)Z", "GetRemoveRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler")]
		public virtual unsafe bool RemoveRangeNotifier (global::Org.Altbeacon.Beacon.IRangeNotifier notifier)
		{
			// Key for removeRangeNotifier: one RangeNotifier in, boolean out.
			const string __id = "removeRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				// Returns Java's boolean result unchanged.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for requestStateForRegion.
		/// </summary>
		static Delegate cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_);
			return cb_requestStateForRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Wraps the region argument without ownership and forwards it to the override.
		/// </summary>
		static void n_RequestStateForRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.RequestStateForRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='requestStateForRegion' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("requestStateForRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRequestStateForRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RequestStateForRegion (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for requestStateForRegion with one Region parameter and a void result.
			const string __id = "requestStateForRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null regions are passed as null references. No check happens on the managed
				// side.
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for setBackgroundModeInternal.
		/// </summary>
		static Delegate cb_setBackgroundModeInternal_Z;
#pragma warning disable 0169
		static Delegate GetSetBackgroundModeInternal_ZHandler ()
		{
			if (cb_setBackgroundModeInternal_Z == null)
				cb_setBackgroundModeInternal_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetBackgroundModeInternal_Z);
			return cb_setBackgroundModeInternal_Z;
		}

		/// <summary>
		/// Relays the boolean from Java to a managed override.
		/// </summary>
		static void n_SetBackgroundModeInternal_Z (IntPtr jnienv, IntPtr native__this, bool backgroundMode)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBackgroundModeInternal (backgroundMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundModeInternal' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setBackgroundModeInternal", "(Z)V", "GetSetBackgroundModeInternal_ZHandler")]
		public virtual unsafe void SetBackgroundModeInternal (bool backgroundMode)
		{
			// Key for setBackgroundModeInternal (Z)V. This is a separate Java method from the one
			// behind the BackgroundMode setter.
			const string __id = "setBackgroundModeInternal.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (backgroundMode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setDebug' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "")]
		public static unsafe void SetDebug (bool debug)
		{
			// Static key for setDebug (Z)V. No instance or connector is involved.
			const string __id = "setDebug.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag travels by value in a jboolean slot.
				__args [0] = new JniArgumentValue (debug);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setEnableScheduledScanJobs.
		/// </summary>
		static Delegate cb_setEnableScheduledScanJobs_Z;
#pragma warning disable 0169
		static Delegate GetSetEnableScheduledScanJobs_ZHandler ()
		{
			if (cb_setEnableScheduledScanJobs_Z == null)
				cb_setEnableScheduledScanJobs_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnableScheduledScanJobs_Z);
			return cb_setEnableScheduledScanJobs_Z;
		}

		/// <summary>
		/// Relays the flag from Java to a managed override.
		/// </summary>
		static void n_SetEnableScheduledScanJobs_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnableScheduledScanJobs (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setEnableScheduledScanJobs' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setEnableScheduledScanJobs", "(Z)V", "GetSetEnableScheduledScanJobs_ZHandler")]
		public virtual unsafe void SetEnableScheduledScanJobs (bool enabled)
		{
			// Write half for the read-only ScheduledScanJobsEnabled property above, which reads
			// through getScheduledScanJobsEnabled.
			const string __id = "setEnableScheduledScanJobs.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setIntentScanningStrategyEnabled.
		/// </summary>
		static Delegate cb_setIntentScanningStrategyEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetIntentScanningStrategyEnabled_ZHandler ()
		{
			if (cb_setIntentScanningStrategyEnabled_Z == null)
				cb_setIntentScanningStrategyEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIntentScanningStrategyEnabled_Z);
			return cb_setIntentScanningStrategyEnabled_Z;
		}

		/// <summary>
		/// Relays the boolean to a managed override.
		/// </summary>
		static void n_SetIntentScanningStrategyEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIntentScanningStrategyEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setIntentScanningStrategyEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIntentScanningStrategyEnabled", "(Z)V", "GetSetIntentScanningStrategyEnabled_ZHandler")]
		public virtual unsafe void SetIntentScanningStrategyEnabled (bool enabled)
		{
			// Key for setIntentScanningStrategyEnabled (Z)V. The read side is not bound as a
			// property here.
			const string __id = "setIntentScanningStrategyEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setMaxTrackingAge (I)V.
		/// </summary>
		static Delegate cb_setMaxTrackingAge_I;
#pragma warning disable 0169
		static Delegate GetSetMaxTrackingAge_IHandler ()
		{
			if (cb_setMaxTrackingAge_I == null)
				cb_setMaxTrackingAge_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxTrackingAge_I);
			return cb_setMaxTrackingAge_I;
		}

		/// <summary>
		/// The int from Java is forwarded to the managed override unchanged.
		/// </summary>
		static void n_SetMaxTrackingAge_I (IntPtr jnienv, IntPtr native__this, int maxTrackingAge)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTrackingAge (maxTrackingAge);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setMaxTrackingAge' and count(parameter) = 1 and parameter[1][@type='int']]"
		[Register ("setMaxTrackingAge", "(I)V", "GetSetMaxTrackingAge_IHandler")]
		public virtual unsafe void SetMaxTrackingAge (int maxTrackingAge)
		{
			// Key with one int parameter.
			const string __id = "setMaxTrackingAge.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A 32-bit value in one slot, so any int, including negatives, reaches Java
				// unchecked by this wrapper.
				__args [0] = new JniArgumentValue (maxTrackingAge);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for the obsolete setMonitorNotifier.
		/// </summary>
		static Delegate cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetSetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler ()
		{
			if (cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == null)
				cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_);
			return cb_setMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		}

		[global::System.Obsolete ()]
		static void n_SetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			// Wraps the notifier argument without ownership and calls the virtual
			// SetMonitorNotifier.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IMonitorNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IMonitorNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.SetMonitorNotifier (notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setMonitorNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("setMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "GetSetMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetMonitorNotifier (global::Org.Altbeacon.Beacon.IMonitorNotifier notifier)
		{
			// Key for setMonitorNotifier. It is bound as a method because the MonitoringNotifier
			// property has no setter.
			const string __id = "setMonitorNotifier.(Lorg/altbeacon/beacon/MonitorNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete setRangeNotifier.
		/// </summary>
		static Delegate cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetSetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler ()
		{
			if (cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == null)
				cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_);
			return cb_setRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		}

		[global::System.Obsolete ()]
		static void n_SetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			// Relays Java's setRangeNotifier to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IRangeNotifier notifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IRangeNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.SetRangeNotifier (notifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRangeNotifier' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("setRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "GetSetRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetRangeNotifier (global::Org.Altbeacon.Beacon.IRangeNotifier notifier)
		{
			// Key for setRangeNotifier with one RangeNotifier parameter.
			const string __id = "setRangeNotifier.(Lorg/altbeacon/beacon/RangeNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (notifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (notifier);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete setRegionStatePeristenceEnabled.
		/// </summary>
		static Delegate cb_setRegionStatePeristenceEnabled_Z;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetSetRegionStatePeristenceEnabled_ZHandler ()
		{
			if (cb_setRegionStatePeristenceEnabled_Z == null)
				cb_setRegionStatePeristenceEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRegionStatePeristenceEnabled_Z);
			return cb_setRegionStatePeristenceEnabled_Z;
		}

		[global::System.Obsolete ()]
		static void n_SetRegionStatePeristenceEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			// Relays the flag to a managed override of SetRegionStatePeristenceEnabled.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRegionStatePeristenceEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setRegionStatePeristenceEnabled' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setRegionStatePeristenceEnabled", "(Z)V", "GetSetRegionStatePeristenceEnabled_ZHandler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetRegionStatePeristenceEnabled (bool enabled)
		{
			// Key keeps the Java spelling setRegionStatePeristenceEnabled, a different method from
			// the RegionStatePersistenceEnabled property setter.
			const string __id = "setRegionStatePeristenceEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setScannerInSameProcess.
		/// </summary>
		static Delegate cb_setScannerInSameProcess_Z;
#pragma warning disable 0169
		static Delegate GetSetScannerInSameProcess_ZHandler ()
		{
			if (cb_setScannerInSameProcess_Z == null)
				cb_setScannerInSameProcess_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScannerInSameProcess_Z);
			return cb_setScannerInSameProcess_Z;
		}

		/// <summary>
		/// Forwards isScanner from Java to the managed override.
		/// </summary>
		static void n_SetScannerInSameProcess_Z (IntPtr jnienv, IntPtr native__this, bool isScanner)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScannerInSameProcess (isScanner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setScannerInSameProcess' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setScannerInSameProcess", "(Z)V", "GetSetScannerInSameProcess_ZHandler")]
		public virtual unsafe void SetScannerInSameProcess (bool isScanner)
		{
			// Key for setScannerInSameProcess (Z)V.
			const string __id = "setScannerInSameProcess.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isScanner);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setUseTrackingCache' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[Register ("setUseTrackingCache", "(Z)V", "")]
		public static unsafe void SetUseTrackingCache (bool useTrackingCache)
		{
			// Static key for setUseTrackingCache (Z)V.
			const string __id = "setUseTrackingCache.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag travels by value, so nothing needs releasing.
				__args [0] = new JniArgumentValue (useTrackingCache);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setsManifestCheckingDisabled' and count(parameter) = 1 and parameter[1][@type='boolean']]"
		[global::System.Obsolete ("deprecated")]
		[Register ("setsManifestCheckingDisabled", "(Z)V", "")]
		public static unsafe void SetsManifestCheckingDisabled (bool disabled)
		{
			// Static key for the obsolete setsManifestCheckingDisabled, distinct from the
			// ManifestCheckingDisabled property's setManifestCheckingDisabled.
			const string __id = "setsManifestCheckingDisabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (disabled);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for shutdownIfIdle ()Z.
		/// </summary>
		static Delegate cb_shutdownIfIdle;
#pragma warning disable 0169
		static Delegate GetShutdownIfIdleHandler ()
		{
			if (cb_shutdownIfIdle == null)
				cb_shutdownIfIdle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShutdownIfIdle);
			return cb_shutdownIfIdle;
		}

		/// <summary>
		/// Returns the override's bool to Java as a jboolean.
		/// </summary>
		static bool n_ShutdownIfIdle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShutdownIfIdle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='shutdownIfIdle' and count(parameter) = 0]"
		[Register ("shutdownIfIdle", "()Z", "GetShutdownIfIdleHandler")]
		public virtual unsafe bool ShutdownIfIdle ()
		{
			// Key for shutdownIfIdle, which takes no arguments and returns boolean.
			const string __id = "shutdownIfIdle.()Z";
			try {
				 // Returns Java's boolean result unchanged.
				 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				 return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for startMonitoring.
		/// </summary>
		static Delegate cb_startMonitoring_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStartMonitoring_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startMonitoring_Lorg_altbeacon_beacon_Region_ == null)
				cb_startMonitoring_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitoring_Lorg_altbeacon_beacon_Region_);
			return cb_startMonitoring_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Wraps the region argument without ownership and forwards it to the override.
		/// </summary>
		static void n_StartMonitoring_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoring (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoring' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoring", "(Lorg/altbeacon/beacon/Region;)V", "GetStartMonitoring_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartMonitoring (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for startMonitoring with one Region parameter.
			const string __id = "startMonitoring.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a null reference. Region derives from Java.Lang.Object, so the
				// cast holds for non-null values.
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete startMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete ()]
		static void n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Relays the Java call and its region to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoringBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoringBeaconsInRegion' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void StartMonitoringBeaconsInRegion (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for startMonitoringBeaconsInRegion. It has the same Region-to-void shape as
			// startMonitoring but is a separate Java method.
			const string __id = "startMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for startRangingBeacons.
		/// </summary>
		static Delegate cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStartRangingBeacons_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_ == null)
				cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRangingBeacons_Lorg_altbeacon_beacon_Region_);
			return cb_startRangingBeacons_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Wraps the region and forwards it to a managed override.
		/// </summary>
		static void n_StartRangingBeacons_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeacons (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeacons' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeacons", "(Lorg/altbeacon/beacon/Region;)V", "GetStartRangingBeacons_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StartRangingBeacons (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for startRangingBeacons with one Region parameter.
			const string __id = "startRangingBeacons.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete startRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete ()]
		static void n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Relays the Java call to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeaconsInRegion' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void StartRangingBeaconsInRegion (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for startRangingBeaconsInRegion, a separate Java method from
			// startRangingBeacons.
			const string __id = "startRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for stopMonitoring.
		/// </summary>
		static Delegate cb_stopMonitoring_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopMonitoring_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoring_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoring_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoring_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoring_Lorg_altbeacon_beacon_Region_;
		}

		static void n_StopMonitoring_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Wraps the region without ownership and forwards it to the override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoring (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoring' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoring", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoring_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopMonitoring (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for stopMonitoring with one Region parameter.
			const string __id = "stopMonitoring.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete stopMonitoringBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete ()]
		static void n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Relays Java's stopMonitoringBeaconsInRegion to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoringBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void StopMonitoringBeaconsInRegion (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for stopMonitoringBeaconsInRegion. Each start and stop pair in this class maps
			// to its own Java method.
			const string __id = "stopMonitoringBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for stopRangingBeacons.
		/// </summary>
		static Delegate cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopRangingBeacons_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeacons_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeacons_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Wraps the region and forwards it to the override.
		/// </summary>
		static void n_StopRangingBeacons_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeacons (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeacons' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeacons", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeacons_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopRangingBeacons (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for stopRangingBeacons with one Region parameter.
			const string __id = "stopRangingBeacons.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for the obsolete stopRangingBeaconsInRegion.
		/// </summary>
		static Delegate cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		[global::System.Obsolete ()]
		static void n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			// Relays the Java call and its region to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.Region region = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeaconsInRegion (region);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeaconsInRegion' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void StopRangingBeaconsInRegion (global::Org.Altbeacon.Beacon.Region region)
		{
			// Key for stopRangingBeaconsInRegion, a separate Java method from stopRangingBeacons.
			const string __id = "stopRangingBeaconsInRegion.(Lorg/altbeacon/beacon/Region;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Callback cache for syncSettingsToService.
		/// </summary>
		static Delegate cb_syncSettingsToService;
#pragma warning disable 0169
		static Delegate GetSyncSettingsToServiceHandler ()
		{
			if (cb_syncSettingsToService == null)
				cb_syncSettingsToService = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SyncSettingsToService);
			return cb_syncSettingsToService;
		}

		/// <summary>
		/// Protected member that Java can still reach through this callback when a subclass
		/// overrides it.
		/// </summary>
		static void n_SyncSettingsToService (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SyncSettingsToService ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='syncSettingsToService' and count(parameter) = 0]"
		[Register ("syncSettingsToService", "()V", "GetSyncSettingsToServiceHandler")]
		protected virtual unsafe void SyncSettingsToService ()
		{
			// Key for syncSettingsToService ()V.
			const string __id = "syncSettingsToService.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for the obsolete unbind.
		/// </summary>
		static Delegate cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
#pragma warning disable 0169
		[global::System.Obsolete ()]
		static Delegate GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler ()
		{
			if (cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ == null)
				cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_);
			return cb_unbind_Lorg_altbeacon_beacon_BeaconConsumer_;
		}

		[global::System.Obsolete ()]
		static void n_Unbind_Lorg_altbeacon_beacon_BeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			// Wraps the consumer without ownership and calls the virtual Unbind.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.Unbind (consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='unbind' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("unbind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "GetUnbind_Lorg_altbeacon_beacon_BeaconConsumer_Handler"), global::System.Obsolete ("deprecated")]
		public virtual unsafe void Unbind (global::Org.Altbeacon.Beacon.IBeaconConsumer consumer)
		{
			// Key for unbind with one BeaconConsumer parameter. It pairs with Bind above.
			const string __id = "unbind.(Lorg/altbeacon/beacon/BeaconConsumer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback cache for unbindInternal.
		/// </summary>
		static Delegate cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
#pragma warning disable 0169
		static Delegate GetUnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler ()
		{
			if (cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ == null)
				cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_);
			return cb_unbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_;
		}

		static void n_UnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_consumer)
		{
			// Relays Java's unbindInternal to a managed override.
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Altbeacon.Beacon.IInternalBeaconConsumer consumer = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.IInternalBeaconConsumer> (native_consumer, JniHandleOwnership.DoNotTransfer);
			__this.UnbindInternal (consumer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='unbindInternal' and count(parameter) = 1 and parameter[1][@type='org.altbeacon.beacon.InternalBeaconConsumer']]"
		[Register ("unbindInternal", "(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V", "GetUnbindInternal_Lorg_altbeacon_beacon_InternalBeaconConsumer_Handler")]
		public virtual unsafe void UnbindInternal (global::Org.Altbeacon.Beacon.IInternalBeaconConsumer consumer)
		{
			// Key for unbindInternal with one InternalBeaconConsumer parameter. It pairs with
			// BindInternal.
			const string __id = "unbindInternal.(Lorg/altbeacon/beacon/InternalBeaconConsumer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (consumer == null ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (consumer);
			}
		}

		/// <summary>
		/// Callback cache for updateScanPeriods.
		/// </summary>
		static Delegate cb_updateScanPeriods;
#pragma warning disable 0169
		static Delegate GetUpdateScanPeriodsHandler ()
		{
			if (cb_updateScanPeriods == null)
				cb_updateScanPeriods = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateScanPeriods);
			return cb_updateScanPeriods;
		}

		/// <summary>
		/// Relays the Java call to a managed override.
		/// </summary>
		static void n_UpdateScanPeriods (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.BeaconManager __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateScanPeriods ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='updateScanPeriods' and count(parameter) = 0]"
		[Register ("updateScanPeriods", "()V", "GetUpdateScanPeriodsHandler")]
		public virtual unsafe void UpdateScanPeriods ()
		{
			// Key for updateScanPeriods ()V, which takes no arguments.
			const string __id = "updateScanPeriods.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared member table for every lookup above: each "name.signature" key is resolved
		/// against the JNI class org/altbeacon/beacon/BeaconManager. The managed type passed here
		/// is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconManager", typeof (global::Org.Altbeacon.Beacon.BeaconManager));

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager.ServiceNotDeclaredException']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", DoNotGenerateAcw=true)]
		public class ServiceNotDeclaredException : global::Java.Lang.RuntimeException {
			/// <summary>
			/// The nested exception's own class handle for
			/// org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException, from its separate
			/// _members table.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Like the outer class, points the runtime at this type's member table, not
			/// BeaconManager's.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Threshold class for the nested type. Calls from a managed subclass resolve
				// against this JNI class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports the exception's managed type as the binding boundary.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrapping constructor used when a Java instance of this exception reaches managed
			/// code.
			/// </summary>
			protected ServiceNotDeclaredException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager.ServiceNotDeclaredException']/constructor[@name='BeaconManager.ServiceNotDeclaredException' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
			[Register (".ctor", "(Lorg/altbeacon/beacon/BeaconManager;)V", "")]
			public unsafe ServiceNotDeclaredException (global::Org.Altbeacon.Beacon.BeaconManager __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A Java inner class constructor takes the enclosing BeaconManager as its first
				// parameter, as this signature shows.
				const string __id = "(Lorg/altbeacon/beacon/BeaconManager;)V";

				// If a handle already exists, the Java object is already there and must not be
				// created again.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The enclosing manager's handle is used directly, since BeaconManager is
					// already a Java.Lang.Object. A null manager becomes a null reference.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// The runtime type is passed so a managed subclass of the exception maps to
					// its own Java class. This call and FinishCreateInstance must stay paired in
					// this order.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// Attaches the new reference before construction finishes, so the finishing
					// step can address this object.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the enclosing manager's wrapper alive until construction completes.
					global::System.GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Member table for the nested exception, keyed by its $-qualified JNI class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconManager$ServiceNotDeclaredException", typeof (global::Org.Altbeacon.Beacon.BeaconManager.ServiceNotDeclaredException));
		}
	}
}
