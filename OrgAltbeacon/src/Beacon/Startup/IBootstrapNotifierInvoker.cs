/*
 * Connects a Java BootstrapNotifier with managed code for region monitoring events and for
 * supplying an application Context. Managed calls resolve each Java method ID lazily on the
 * wrapped object's own class, cache it per wrapper, marshal arguments into a stack-allocated
 * JValue array and invoke Java. Java calls enter through the static n_ methods, which look up the
 * managed peer for the Java this-handle with DoNotTransfer and forward the converted Region or
 * int. The class reference those lookups need is created in the constructor and released in
 * Dispose, so method calls are valid only between the two.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Startup {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.startup.BootstrapNotifier when no
	/// managed class binds its concrete class, and forwards each call to it.
	/// </summary>
	[Obsolete]
	[global::Android.Runtime.Register ("org/altbeacon/beacon/startup/BootstrapNotifier", DoNotGenerateAcw=true)]
	internal partial class IBootstrapNotifierInvoker : global::Java.Lang.Object, IBootstrapNotifier {
		/// <summary>
		/// JNI name of the interface itself; java_class_ref resolves it only for the type check in
		/// Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/startup/BootstrapNotifier", typeof (IBootstrapNotifierInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Owned global reference to the wrapped object's runtime class; ThresholdClass returns it
		/// and every GetMethodID call uses it.
		/// </summary>
		IntPtr class_ref;

		public static IBootstrapNotifier? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBootstrapNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any class implementing the interface, so an object of any such
			// concrete class passes; anything else throws InvalidCastException before the base
			// constructor runs.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.startup.BootstrapNotifier'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus zeroing makes repeated Dispose calls harmless: only the first deletes
			// the global reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBootstrapNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference from GetObjectClass is only valid during the current native call,
			// so it is copied to a global reference and the local one is freed immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for n_GetApplicationContext, created on first request and returned unchanged
		/// thereafter.
		/// </summary>
		static Delegate? cb_getApplicationContext;
#pragma warning disable 0169
		static Delegate GetGetApplicationContextHandler ()
		{
			if (cb_getApplicationContext == null)
				cb_getApplicationContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationContext);
			return cb_getApplicationContext;
		}

		static IntPtr n_GetApplicationContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBootstrapNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Context to a local JNI handle that the calling Java frame owns.
			return JNIEnv.ToLocalJniHandle (__this.ApplicationContext);
		}
#pragma warning restore 0169

		IntPtr id_getApplicationContext;
		public unsafe global::Android.Content.Context? ApplicationContext {
			get {
				if (id_getApplicationContext == IntPtr.Zero)
					id_getApplicationContext = JNIEnv.GetMethodID (class_ref, "getApplicationContext", "()Landroid/content/Context;");
				// TransferLocalRef lets the managed Context wrapper take over the local reference
				// returned by Java, so it is not released here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getApplicationContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == null)
				cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_);
			return cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		}

		static void n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// The peer is resolved with DoNotTransfer because the Java caller still owns
			// native__this.
			var __this = global::Java.Lang.Object.GetObject<IBootstrapNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Region> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The int state is passed through unchanged; only the Region needs conversion, and a
			// Java null still arrives as null despite the null-forgiving operator.
			__this.DidDetermineStateForRegion (p0, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance after the first lookup; signature
		/// "(ILorg/altbeacon/beacon/Region;)V" means an int and a Region in, void out.
		/// </summary>
		IntPtr id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		public unsafe void DidDetermineStateForRegion (int p0, Region p1)
		{
			if (id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didDetermineStateForRegion", "(ILorg/altbeacon/beacon/Region;)V");
			// Two JValue slots on the stack, in the same order as the Java parameters: the int
			// first, then the Region.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null Region becomes a Java null reference rather than a read of Handle on a null
			// object.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_, __args);
		}

		/// <summary>
		/// Created once on first request and reused, like the other callback delegates in this
		/// class.
		/// </summary>
		static Delegate? cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidEnterRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidEnterRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidEnterRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IBootstrapNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the Region reference stays owned by the Java caller while the managed
			// callback runs.
			var p0 = global::Java.Lang.Object.GetObject<Region> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidEnterRegion (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved against this wrapper's class_ref on the first DidEnterRegion call and reused
		/// after that.
		/// </summary>
		IntPtr id_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidEnterRegion (Region p0)
		{
			if (id_didEnterRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didEnterRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the Region's JNI handle, or a null reference when p0 is null.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_didEnterRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		static Delegate? cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidExitRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didExitRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidExitRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidExitRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the managed peer for the Java object; the null-forgiving operator assumes
			// Java always supplies a non-null this.
			var __this = global::Java.Lang.Object.GetObject<IBootstrapNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Region> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidExitRegion (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy lookup as the enter case, but for didExitRegion with the identical
		/// Region-to-void signature.
		/// </summary>
		IntPtr id_didExitRegion_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidExitRegion (Region p0)
		{
			if (id_didExitRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didExitRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Invokes the Java method virtually on the wrapped object, so its concrete class's
			// override of didExitRegion runs.
			JNIEnv.CallVoidMethod (Handle, id_didExitRegion_Lorg_altbeacon_beacon_Region_, __args);
		}
	}
}
