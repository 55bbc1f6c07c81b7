/*
 * Lets .NET code create, read, change, save and restore a Java scan state object whose data stays
 * on the Java side. Each property accessor and method looks up its Java counterpart in the shared
 * static _members table by name and JNI signature, turns arguments into JNI values, invokes it,
 * and wraps any returned reference as a managed peer. For each overridable member, a lazily cached
 * delegate and a static n_ callback let Java reach a managed subclass override, first resolving
 * the Java this reference to its managed peer. No scan data is held in managed fields, so every
 * read and write crosses into Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Org.Altbeacon.Beacon.Service {
	/// <java-name>
	/// org/altbeacon/beacon/service/ScanState
	/// </java-name>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/ScanState", DoNotGenerateAcw=true)]
	public class ScanState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Raw JNI handle of the Java class, read from _members on each access; it is the same
		/// value ThresholdClass returns, and being internal it is usable by other code in this
		/// assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the one static member table, so the base class resolves method and field lookups
		/// against the Java ScanState class; the attributes only hide the property from debuggers
		/// and editors.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Type.GetType()")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2070:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support Type.GetType()")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and which managed type
		/// this wrapper is tied to, so it can tell a plain ScanState apart from an instance of a
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when a Java reference already exists, for example when Restore returns a Java
		/// object that has no managed peer yet; transfer says whether the new peer takes over and
		/// later releases that reference or leaves it with the caller.
		/// </summary>
		protected ScanState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its constructor that takes a Context; the base call
		/// with a zero handle and DoNotTransfer leaves the peer unbound until the steps below
		/// attach one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ScanState (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means a Java object was already attached during base
			// construction, as when Java itself created the instance; creating another would
			// replace it, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, valid only inside this call, which is why the
				// constructor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() instead of typeof(ScanState) makes a managed subclass get an
				// instance of its own Java peer class, so its overrides are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Binds the peer before the Java constructor runs, so callbacks made during
				// construction already find this managed object; TransferLocalRef lets the peer
				// take over the returned local reference and release it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and argument on the object
				// allocated above.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context reachable until the JNI call has finished, so its Java
				// reference cannot be released while the raw handle in the argument slot is still
				// in use.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the getter callback, static and shared by every instance; null until
		/// the runtime first asks for it.
		/// </summary>
		static Delegate? cb_getBackgroundBetweenScanPeriod;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the getter's Register attribute; the runtime calls it when
		/// registering native methods for a managed subclass that overrides
		/// BackgroundBetweenScanPeriod.
		/// </summary>
		static Delegate GetGetBackgroundBetweenScanPeriodHandler ()
		{
			// Created on the first request and kept, so every later request returns the same
			// delegate.
			if (cb_getBackgroundBetweenScanPeriod == null)
				cb_getBackgroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundBetweenScanPeriod);
			return cb_getBackgroundBetweenScanPeriod;
		}

		/// <summary>
		/// Java enters here when getBackgroundBetweenScanPeriod is called on an instance of a
		/// managed subclass. The Java this is looked up with DoNotTransfer because the caller owns
		/// that reference, the managed property is read, and the result goes back as a new local
		/// reference, or a zero handle when the value is null.
		/// </summary>
		static IntPtr n_GetBackgroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BackgroundBetweenScanPeriod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback, linked to
		/// n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_ through the handler name in the
		/// setter's Register attribute.
		/// </summary>
		static Delegate? cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ == null)
				cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_);
			return cb_setBackgroundBetweenScanPeriod_Ljava_lang_Long_;
		}

		/// <summary>
		/// Java-to-managed path of the setter: the incoming Long is wrapped without taking
		/// ownership, and the null-forgiving operator only silences the compiler, so a Java null
		/// reaches the managed setter as null.
		/// </summary>
		static void n_SetBackgroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundBetweenScanPeriod)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var backgroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_backgroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundBetweenScanPeriod = backgroundBetweenScanPeriod!;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boxed Java Long rather than a long, so null is a possible value in both directions.
		/// The getter calls the Java getter and wraps its result; the setter passes the wrapper's
		/// handle. A subclass override is what Java reaches through the n_ callbacks above.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? BackgroundBetweenScanPeriod {
			[global::Android.Runtime.Register ("getBackgroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundBetweenScanPeriodHandler")]
			get {
				const string __id = "getBackgroundBetweenScanPeriod.()Ljava/lang/Long;";
				try {
					// The Java getter takes no arguments, so the argument pointer is null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// releases it; a zero handle for a Java null yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBackgroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setBackgroundBetweenScanPeriod.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a zero handle, so Java receives null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the call returns, so its handle stays valid for
					// the whole JNI call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getBackgroundMode;
#pragma warning disable 0169
		static Delegate GetGetBackgroundModeHandler ()
		{
			if (cb_getBackgroundMode == null)
				cb_getBackgroundMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundMode);
			return cb_getBackgroundMode;
		}

		static IntPtr n_GetBackgroundMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same shape as the period getter callback: the managed Boolean goes back as a local
			// reference, zero when null.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundMode);
		}
#pragma warning restore 0169

		static Delegate? cb_setBackgroundMode_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetBackgroundMode_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setBackgroundMode_Ljava_lang_Boolean_ == null)
				cb_setBackgroundMode_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundMode_Ljava_lang_Boolean_);
			return cb_setBackgroundMode_Ljava_lang_Boolean_;
		}

		static void n_SetBackgroundMode_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundMode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var backgroundMode = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_backgroundMode, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundMode = backgroundMode!;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java Boolean object rather than a bool, so besides true and false it may be null; a
		/// Java null comes back as null and setting null sends Java null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean? BackgroundMode {
			[global::Android.Runtime.Register ("getBackgroundMode", "()Ljava/lang/Boolean;", "GetGetBackgroundModeHandler")]
			get {
				const string __id = "getBackgroundMode.()Ljava/lang/Boolean;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBackgroundMode", "(Ljava/lang/Boolean;)V", "GetSetBackgroundMode_Ljava_lang_Boolean_Handler")]
			set {
				const string __id = "setBackgroundMode.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getBackgroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetBackgroundScanPeriodHandler ()
		{
			if (cb_getBackgroundScanPeriod == null)
				cb_getBackgroundScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundScanPeriod);
			return cb_getBackgroundScanPeriod;
		}

		static IntPtr n_GetBackgroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BackgroundScanPeriod);
		}
#pragma warning restore 0169

		static Delegate? cb_setBackgroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setBackgroundScanPeriod_Ljava_lang_Long_ == null)
				cb_setBackgroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundScanPeriod_Ljava_lang_Long_);
			return cb_setBackgroundScanPeriod_Ljava_lang_Long_;
		}

		static void n_SetBackgroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundScanPeriod)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var backgroundScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_backgroundScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundScanPeriod = backgroundScanPeriod!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same nullable Long pattern as BackgroundBetweenScanPeriod, reading and
		/// writing the Java background scan period with one JNI call per access.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? BackgroundScanPeriod {
			[global::Android.Runtime.Register ("getBackgroundScanPeriod", "()Ljava/lang/Long;", "GetGetBackgroundScanPeriodHandler")]
			get {
				const string __id = "getBackgroundScanPeriod.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBackgroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetBackgroundScanPeriod_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setBackgroundScanPeriod.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getBeaconParsers;
#pragma warning disable 0169
		static Delegate GetGetBeaconParsersHandler ()
		{
			if (cb_getBeaconParsers == null)
				cb_getBeaconParsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeaconParsers);
			return cb_getBeaconParsers;
		}

		static IntPtr n_GetBeaconParsers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaSet.ToLocalJniHandle turns the ICollection returned by a managed override into a
			// local Java Set reference for the Java caller; a null collection gives a zero handle.
			return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.BeaconParser>.ToLocalJniHandle (__this.BeaconParsers);
		}
#pragma warning restore 0169

		static Delegate? cb_setBeaconParsers_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetSetBeaconParsers_Ljava_util_Set_Handler ()
		{
			if (cb_setBeaconParsers_Ljava_util_Set_ == null)
				cb_setBeaconParsers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBeaconParsers_Ljava_util_Set_);
			return cb_setBeaconParsers_Ljava_util_Set_;
		}

		static void n_SetBeaconParsers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java Set as a managed ICollection without taking the caller's
			// reference.
			var beaconParsers = global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer)!;
			__this.BeaconParsers = beaconParsers!;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java Set of BeaconParser objects seen as an ICollection: the getter wraps the Set that
		/// getBeaconParsers returns, and the setter converts a managed collection into a Java Set
		/// reference before the call.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.BeaconParser>? BeaconParsers {
			[global::Android.Runtime.Register ("getBeaconParsers", "()Ljava/util/Set;", "GetGetBeaconParsersHandler")]
			get {
				const string __id = "getBeaconParsers.()Ljava/util/Set;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef the JavaSet wrapper owns the returned reference; a
					// zero handle gives null.
					return global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.BeaconParser>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBeaconParsers", "(Ljava/util/Set;)V", "GetSetBeaconParsers_Ljava_util_Set_Handler")]
			set {
				const string __id = "setBeaconParsers.(Ljava/util/Set;)V";
				// Converted before the try so native_value already exists when the finally deletes
				// it; it is a local reference owned by this setter, zero for a null collection.
				var native_value = global::Android.Runtime.JavaSet<global::Org.Altbeacon.Beacon.BeaconParser>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference once Java has received the value; the JNI frame
					// holds only a limited number of local references, so a thread calling this
					// setter many times without returning to Java could run out of them.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed collection reachable until after the call and the cleanup
					// above.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getExtraBeaconDataTracker;
#pragma warning disable 0169
		static Delegate GetGetExtraBeaconDataTrackerHandler ()
		{
			if (cb_getExtraBeaconDataTracker == null)
				cb_getExtraBeaconDataTracker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtraBeaconDataTracker);
			return cb_getExtraBeaconDataTracker;
		}

		static IntPtr n_GetExtraBeaconDataTracker (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed override's tracker to Java as a new local reference, zero when
			// it is null.
			return JNIEnv.ToLocalJniHandle (__this.ExtraBeaconDataTracker);
		}
#pragma warning restore 0169

		static Delegate? cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
#pragma warning disable 0169
		static Delegate GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler ()
		{
			if (cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ == null)
				cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_);
			return cb_setExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_;
		}

		static void n_SetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataBeaconTracker)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var extraDataBeaconTracker = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ExtraDataBeaconTracker> (native_extraDataBeaconTracker, JniHandleOwnership.DoNotTransfer);
			__this.ExtraBeaconDataTracker = extraDataBeaconTracker!;
		}
#pragma warning restore 0169

		/// <summary>
		/// An object of the ExtraDataBeaconTracker class passed by handle; setting null sends Java
		/// null, and a Java null comes back as null.
		/// </summary>
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.ExtraDataBeaconTracker? ExtraBeaconDataTracker {
			[global::Android.Runtime.Register ("getExtraBeaconDataTracker", "()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;", "GetGetExtraBeaconDataTrackerHandler")]
			get {
				const string __id = "getExtraBeaconDataTracker.()Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ExtraDataBeaconTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setExtraBeaconDataTracker", "(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V", "GetSetExtraBeaconDataTracker_Lorg_altbeacon_beacon_service_ExtraDataBeaconTracker_Handler")]
			set {
				const string __id = "setExtraBeaconDataTracker.(Lorg/altbeacon/beacon/service/ExtraDataBeaconTracker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getForegroundBetweenScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundBetweenScanPeriodHandler ()
		{
			if (cb_getForegroundBetweenScanPeriod == null)
				cb_getForegroundBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetForegroundBetweenScanPeriod);
			return cb_getForegroundBetweenScanPeriod;
		}

		static IntPtr n_GetForegroundBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ForegroundBetweenScanPeriod);
		}
#pragma warning restore 0169

		static Delegate? cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ == null)
				cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_);
			return cb_setForegroundBetweenScanPeriod_Ljava_lang_Long_;
		}

		static void n_SetForegroundBetweenScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundBetweenScanPeriod)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var foregroundBetweenScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_foregroundBetweenScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundBetweenScanPeriod = foregroundBetweenScanPeriod!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable Long like the background counterparts, read and written only through the Java
		/// getter and setter for the foreground between-scan period.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? ForegroundBetweenScanPeriod {
			[global::Android.Runtime.Register ("getForegroundBetweenScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundBetweenScanPeriodHandler")]
			get {
				const string __id = "getForegroundBetweenScanPeriod.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setForegroundBetweenScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundBetweenScanPeriod_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setForegroundBetweenScanPeriod.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getForegroundScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetForegroundScanPeriodHandler ()
		{
			if (cb_getForegroundScanPeriod == null)
				cb_getForegroundScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetForegroundScanPeriod);
			return cb_getForegroundScanPeriod;
		}

		static IntPtr n_GetForegroundScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ForegroundScanPeriod);
		}
#pragma warning restore 0169

		static Delegate? cb_setForegroundScanPeriod_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetForegroundScanPeriod_Ljava_lang_Long_Handler ()
		{
			if (cb_setForegroundScanPeriod_Ljava_lang_Long_ == null)
				cb_setForegroundScanPeriod_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetForegroundScanPeriod_Ljava_lang_Long_);
			return cb_setForegroundScanPeriod_Ljava_lang_Long_;
		}

		static void n_SetForegroundScanPeriod_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foregroundScanPeriod)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var foregroundScanPeriod = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_foregroundScanPeriod, JniHandleOwnership.DoNotTransfer);
			__this.ForegroundScanPeriod = foregroundScanPeriod!;
		}
#pragma warning restore 0169

		/// <summary>
		/// The foreground scan period, again a nullable Long with one JNI call per get or set and
		/// no managed copy.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? ForegroundScanPeriod {
			[global::Android.Runtime.Register ("getForegroundScanPeriod", "()Ljava/lang/Long;", "GetGetForegroundScanPeriodHandler")]
			get {
				const string __id = "getForegroundScanPeriod.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setForegroundScanPeriod", "(Ljava/lang/Long;)V", "GetSetForegroundScanPeriod_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setForegroundScanPeriod.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getLastScanStartTimeMillis;
#pragma warning disable 0169
		static Delegate GetGetLastScanStartTimeMillisHandler ()
		{
			if (cb_getLastScanStartTimeMillis == null)
				cb_getLastScanStartTimeMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastScanStartTimeMillis);
			return cb_getLastScanStartTimeMillis;
		}

		/// <summary>
		/// Primitive return: the managed long goes straight back to Java, with no handle to create
		/// or release.
		/// </summary>
		static long n_GetLastScanStartTimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastScanStartTimeMillis;
		}
#pragma warning restore 0169

		static Delegate? cb_setLastScanStartTimeMillis_J;
#pragma warning disable 0169
		static Delegate GetSetLastScanStartTimeMillis_JHandler ()
		{
			if (cb_setLastScanStartTimeMillis_J == null)
				cb_setLastScanStartTimeMillis_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLastScanStartTimeMillis_J);
			return cb_setLastScanStartTimeMillis_J;
		}

		/// <summary>
		/// time arrives as a plain JNI long, so only the this reference needs a peer lookup.
		/// </summary>
		static void n_SetLastScanStartTimeMillis_J (IntPtr jnienv, IntPtr native__this, long time)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastScanStartTimeMillis = time;
		}
#pragma warning restore 0169

		/// <summary>
		/// A primitive Java long, so unlike the period properties it can never be null; the getter
		/// reads it with InvokeVirtualInt64Method and the setter passes the number itself.
		/// </summary>
		public virtual unsafe long LastScanStartTimeMillis {
			[global::Android.Runtime.Register ("getLastScanStartTimeMillis", "()J", "GetGetLastScanStartTimeMillisHandler")]
			get {
				const string __id = "getLastScanStartTimeMillis.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLastScanStartTimeMillis", "(J)V", "GetSetLastScanStartTimeMillis_JHandler")]
			set {
				const string __id = "setLastScanStartTimeMillis.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The slot holds the number, not a handle, so there is no object to keep alive
					// during the call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getMonitoringStatus;
#pragma warning disable 0169
		static Delegate GetGetMonitoringStatusHandler ()
		{
			if (cb_getMonitoringStatus == null)
				cb_getMonitoringStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMonitoringStatus);
			return cb_getMonitoringStatus;
		}

		static IntPtr n_GetMonitoringStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MonitoringStatus);
		}
#pragma warning restore 0169

		static Delegate? cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
#pragma warning disable 0169
		static Delegate GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler ()
		{
			if (cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ == null)
				cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_);
			return cb_setMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_;
		}

		static void n_SetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_monitoringStatus)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var monitoringStatus = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus> (native_monitoringStatus, JniHandleOwnership.DoNotTransfer);
			__this.MonitoringStatus = monitoringStatus!;
		}
#pragma warning restore 0169

		/// <summary>
		/// An object of the MonitoringStatus class passed by handle, with null mapping to Java null
		/// in both directions.
		/// </summary>
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.MonitoringStatus? MonitoringStatus {
			[global::Android.Runtime.Register ("getMonitoringStatus", "()Lorg/altbeacon/beacon/service/MonitoringStatus;", "GetGetMonitoringStatusHandler")]
			get {
				const string __id = "getMonitoringStatus.()Lorg/altbeacon/beacon/service/MonitoringStatus;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.MonitoringStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMonitoringStatus", "(Lorg/altbeacon/beacon/service/MonitoringStatus;)V", "GetSetMonitoringStatus_Lorg_altbeacon_beacon_service_MonitoringStatus_Handler")]
			set {
				const string __id = "setMonitoringStatus.(Lorg/altbeacon/beacon/service/MonitoringStatus;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getRangedRegionState;
#pragma warning disable 0169
		static Delegate GetGetRangedRegionStateHandler ()
		{
			if (cb_getRangedRegionState == null)
				cb_getRangedRegionState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRangedRegionState);
			return cb_getRangedRegionState;
		}

		static IntPtr n_GetRangedRegionState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the dictionary returned by a managed override into a local Java Map
			// reference for the Java caller.
			return global::Android.Runtime.JavaDictionary<global::Org.Altbeacon.Beacon.Region, global::Org.Altbeacon.Beacon.Service.RangeState>.ToLocalJniHandle (__this.RangedRegionState);
		}
#pragma warning restore 0169

		static Delegate? cb_setRangedRegionState_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetRangedRegionState_Ljava_util_Map_Handler ()
		{
			if (cb_setRangedRegionState_Ljava_util_Map_ == null)
				cb_setRangedRegionState_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRangedRegionState_Ljava_util_Map_);
			return cb_setRangedRegionState_Ljava_util_Map_;
		}

		static void n_SetRangedRegionState_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rangedRegionState)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java Map as a JavaDictionary without taking the caller's
			// reference.
			var rangedRegionState = global::Android.Runtime.JavaDictionary<global::Org.Altbeacon.Beacon.Region, global::Org.Altbeacon.Beacon.Service.RangeState>.FromJniHandle (native_rangedRegionState, JniHandleOwnership.DoNotTransfer)!;
			__this.RangedRegionState = rangedRegionState!;
		}
#pragma warning restore 0169

		/// <summary>
		/// A Java Map from Region to RangeState exposed as an IDictionary: the getter wraps the Map
		/// that getRangedRegionState returns, and the setter converts a managed dictionary to a
		/// Java Map reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Org.Altbeacon.Beacon.Region, global::Org.Altbeacon.Beacon.Service.RangeState>? RangedRegionState {
			[global::Android.Runtime.Register ("getRangedRegionState", "()Ljava/util/Map;", "GetGetRangedRegionStateHandler")]
			get {
				const string __id = "getRangedRegionState.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<global::Org.Altbeacon.Beacon.Region, global::Org.Altbeacon.Beacon.Service.RangeState>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setRangedRegionState", "(Ljava/util/Map;)V", "GetSetRangedRegionState_Ljava_util_Map_Handler")]
			set {
				const string __id = "setRangedRegionState.(Ljava/util/Map;)V";
				// Same ownership rule as the BeaconParsers setter: this local reference is created
				// here and deleted in the finally once the call is done.
				var native_value = global::Android.Runtime.JavaDictionary<global::Org.Altbeacon.Beacon.Region, global::Org.Altbeacon.Beacon.Service.RangeState>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local Map reference now that Java holds the value.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getScanJobIntervalMillis;
#pragma warning disable 0169
		static Delegate GetGetScanJobIntervalMillisHandler ()
		{
			if (cb_getScanJobIntervalMillis == null)
				cb_getScanJobIntervalMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScanJobIntervalMillis);
			return cb_getScanJobIntervalMillis;
		}

		static int n_GetScanJobIntervalMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int goes back to Java as is, with no handle involved.
			return __this.ScanJobIntervalMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only getScanJobIntervalMillis is registered, so there is no setter and no
		/// setter callback; the getter is virtual, so a subclass can supply its own value to Java
		/// through the handler above.
		/// </summary>
		public virtual unsafe int ScanJobIntervalMillis {
			[global::Android.Runtime.Register ("getScanJobIntervalMillis", "()I", "GetGetScanJobIntervalMillisHandler")]
			get {
				const string __id = "getScanJobIntervalMillis.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getScanJobRuntimeMillis;
#pragma warning disable 0169
		static Delegate GetGetScanJobRuntimeMillisHandler ()
		{
			if (cb_getScanJobRuntimeMillis == null)
				cb_getScanJobRuntimeMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScanJobRuntimeMillis);
			return cb_getScanJobRuntimeMillis;
		}

		static int n_GetScanJobRuntimeMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanJobRuntimeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same read-only int shape as ScanJobIntervalMillis, reading the Java job runtime value
		/// with InvokeVirtualInt32Method.
		/// </summary>
		public virtual unsafe int ScanJobRuntimeMillis {
			[global::Android.Runtime.Register ("getScanJobRuntimeMillis", "()I", "GetGetScanJobRuntimeMillisHandler")]
			get {
				const string __id = "getScanJobRuntimeMillis.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
#pragma warning disable 0169
		static Delegate GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler ()
		{
			if (cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ == null)
				cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_);
			return cb_applyChanges_Lorg_altbeacon_beacon_BeaconManager_;
		}

		/// <summary>
		/// Java calls this when applyChanges runs on a managed subclass instance; the BeaconManager
		/// is wrapped without taking ownership and handed to the managed method, which may be an
		/// override.
		/// </summary>
		static void n_ApplyChanges_Lorg_altbeacon_beacon_BeaconManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconManager)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var beaconManager = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconManager> (native_beaconManager, JniHandleOwnership.DoNotTransfer);
			__this.ApplyChanges (beaconManager!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='applyChanges' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconManager']]"
		[global::Android.Runtime.Register ("applyChanges", "(Lorg/altbeacon/beacon/BeaconManager;)V", "GetApplyChanges_Lorg_altbeacon_beacon_BeaconManager_Handler")]
		public virtual unsafe void ApplyChanges (global::Org.Altbeacon.Beacon.BeaconManager? beaconManager)
		{
			// Sends the BeaconManager to the Java applyChanges method; nothing is returned to
			// managed code.
			const string __id = "applyChanges.(Lorg/altbeacon/beacon/BeaconManager;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// beaconManager is already a Java object wrapper, so its Handle is used directly;
				// null becomes Java null.
				__args [0] = new JniArgumentValue ((beaconManager == null) ? IntPtr.Zero : beaconManager.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps beaconManager reachable until the JNI call returns so its handle stays
				// valid.
				global::System.GC.KeepAlive (beaconManager);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='restore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("restore", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Service.ScanState? Restore (global::Android.Content.Context context)
		{
			// Static, so it goes through StaticMethods and has no n_ callback; the empty handler
			// name in Register means a subclass cannot override it. context is declared
			// non-nullable but still checked, and null is sent as Java null.
			const string __id = "restore.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/ScanState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls the Java static restore method with the context and receives a local
				// reference to a ScanState.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject reuses an existing managed peer for the returned Java object when one
				// exists and otherwise wraps it through the protected constructor; a zero handle
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate? cb_save;
#pragma warning disable 0169
		static Delegate GetSaveHandler ()
		{
			if (cb_save == null)
				cb_save = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Save);
			return cb_save;
		}

		/// <summary>
		/// Java calls this for save on a managed subclass instance; it forwards to the managed
		/// Save, which may be overridden.
		/// </summary>
		static void n_Save (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.ScanState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Save ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/method[@name='save' and count(parameter)=0]"
		[global::Android.Runtime.Register ("save", "()V", "GetSaveHandler")]
		public virtual unsafe void Save ()
		{
			// The Java save takes no arguments, so null is passed for the argument pointer.
			const string __id = "save.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared member table for the Java class; every lookup keyed by strings such as "save.()V"
		/// or "MIN_SCAN_JOB_INTERVAL_MILLIS.I" goes through it. As a static readonly initializer it
		/// is set when the type initializes, before any member above can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/ScanState", typeof (global::Org.Altbeacon.Beacon.Service.ScanState));

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ScanState']/field[@name='MIN_SCAN_JOB_INTERVAL_MILLIS']"
		[global::Android.Runtime.Register ("MIN_SCAN_JOB_INTERVAL_MILLIS")]
		public static int MinScanJobIntervalMillis {
			get {
				// Reads the Java static int on every access; no copy is kept here, so a change
				// made on the Java side shows up on the next read.
				var __v = _members.StaticFields.GetInt32Value ("MIN_SCAN_JOB_INTERVAL_MILLIS.I");
				return __v;
			}
			set {
				try {
					// Writes the Java static field itself, so the new value applies to every Java
					// user of the class in the process, not just this wrapper.
					_members.StaticFields.SetValue ("MIN_SCAN_JOB_INTERVAL_MILLIS.I", value);
				} finally {
				}
			}
		}

	}
}
