/*
 * Lets managed code drive any Java object implementing org.altbeacon.beacon.BeaconConsumer, and
 * lets Java reach a managed implementation of it. Each member has two halves. One is a managed
 * method that looks up its Java method ID on first use, caches it per instance and calls it
 * through JNI. The other is a static n_ callback, created once by its Get…Handler, that Java
 * invokes to reach the managed peer. The constructor validates the object and pins its runtime
 * class, and Dispose releases that class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.BeaconConsumer when no managed
	/// class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconConsumer", DoNotGenerateAcw=true)]
	internal partial class IBeaconConsumerInvoker : global::Java.Lang.Object, IBeaconConsumer {
		/// <summary>
		/// Keyed by the interface's JNI name, so java_class_ref is the interface class, not the
		/// object's runtime class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconConsumer", typeof (IBeaconConsumerInvoker));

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
			// Returns the runtime class captured in the constructor, the same class every method
			// ID here is looked up on.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IBeaconConsumer? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBeaconConsumer> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores the handle; an object that does not implement
		/// the interface raises InvalidCastException naming its Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.BeaconConsumer'.");
			return handle;
		}

		/// <summary>
		/// class_ref is a global reference owned by this wrapper; it is freed once and then zeroed,
		/// so a repeated Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconConsumerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local and would lapse after the current
			// JNI frame, so a global copy is kept and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getApplicationContext;
#pragma warning disable 0169
		static Delegate GetGetApplicationContextHandler ()
		{
			if (cb_getApplicationContext == null)
				cb_getApplicationContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationContext);
			return cb_getApplicationContext;
		}

		/// <summary>
		/// Called by Java; the context goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetApplicationContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconConsumer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ApplicationContext);
		}
#pragma warning restore 0169

		IntPtr id_getApplicationContext;
		public unsafe global::Android.Content.Context? ApplicationContext {
			get {
				// The ID is resolved only on the first read and reused after.
				if (id_getApplicationContext == IntPtr.Zero)
					id_getApplicationContext = JNIEnv.GetMethodID (class_ref, "getApplicationContext", "()Landroid/content/Context;");
				// TransferLocalRef lets GetObject take over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getApplicationContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each callback delegate is static, so it is built once and shared by all invokers.
		/// </summary>
		static Delegate? cb_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I;
#pragma warning disable 0169
		static Delegate GetBindService_Landroid_content_Intent_Landroid_content_ServiceConnection_IHandler ()
		{
			if (cb_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I == null)
				cb_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_Z) n_BindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I);
			return cb_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I;
		}

		/// <summary>
		/// Java passes the int flag and receives the managed bool directly; only the two object
		/// arguments need wrapping, and their references stay owned by Java.
		/// </summary>
		static bool n_BindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconConsumer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Content.IServiceConnection> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.BindService (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, since IDs belong to the class in class_ref, which can differ between
		/// wrapped objects.
		/// </summary>
		IntPtr id_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I;
		public unsafe bool BindService (global::Android.Content.Intent? p0, global::Android.Content.IServiceConnection? p1, int p2)
		{
			if (id_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I == IntPtr.Zero)
				id_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I = JNIEnv.GetMethodID (class_ref, "bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z");
			// Three slots in JNI order: intent, connection, then the int flag passed by value.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			// The result is whatever the Java bindService returns; no checking is done here.
			return JNIEnv.CallBooleanMethod (Handle, id_bindService_Landroid_content_Intent_Landroid_content_ServiceConnection_I, __args);
		}

		static Delegate? cb_onBeaconServiceConnect;
#pragma warning disable 0169
		static Delegate GetOnBeaconServiceConnectHandler ()
		{
			if (cb_onBeaconServiceConnect == null)
				cb_onBeaconServiceConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBeaconServiceConnect);
			return cb_onBeaconServiceConnect;
		}

		/// <summary>
		/// Forwards the Java connect callback to the managed implementation with no arguments.
		/// </summary>
		static void n_OnBeaconServiceConnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconConsumer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBeaconServiceConnect ();
		}
#pragma warning restore 0169

		IntPtr id_onBeaconServiceConnect;
		/// <summary>
		/// Calls the Java onBeaconServiceConnect on the wrapped object; it neither takes nor
		/// returns data.
		/// </summary>
		public unsafe void OnBeaconServiceConnect ()
		{
			if (id_onBeaconServiceConnect == IntPtr.Zero)
				id_onBeaconServiceConnect = JNIEnv.GetMethodID (class_ref, "onBeaconServiceConnect", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onBeaconServiceConnect);
		}

		static Delegate? cb_unbindService_Landroid_content_ServiceConnection_;
#pragma warning disable 0169
		static Delegate GetUnbindService_Landroid_content_ServiceConnection_Handler ()
		{
			if (cb_unbindService_Landroid_content_ServiceConnection_ == null)
				cb_unbindService_Landroid_content_ServiceConnection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnbindService_Landroid_content_ServiceConnection_);
			return cb_unbindService_Landroid_content_ServiceConnection_;
		}

		/// <summary>
		/// The connection is wrapped without taking Java's reference before the managed
		/// UnbindService runs.
		/// </summary>
		static void n_UnbindService_Landroid_content_ServiceConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconConsumer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IServiceConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnbindService (p0);
		}
#pragma warning restore 0169

		IntPtr id_unbindService_Landroid_content_ServiceConnection_;
		public unsafe void UnbindService (global::Android.Content.IServiceConnection? p0)
		{
			if (id_unbindService_Landroid_content_ServiceConnection_ == IntPtr.Zero)
				id_unbindService_Landroid_content_ServiceConnection_ = JNIEnv.GetMethodID (class_ref, "unbindService", "(Landroid/content/ServiceConnection;)V");
			JValue* __args = stackalloc JValue [1];
			// A null connection is sent to Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_unbindService_Landroid_content_ServiceConnection_, __args);
		}
	}
}
