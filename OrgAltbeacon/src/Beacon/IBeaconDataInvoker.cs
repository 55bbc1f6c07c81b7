/*
 * Lets managed code work with any Java object implementing org.altbeacon.beacon.BeaconData: a
 * dirty flag, latitude and longitude held as boxed Java doubles, string get and set, and a sync
 * call that takes a notifier. Outgoing calls resolve each Java method ID on first use against the
 * object's runtime class and cache it per instance. Incoming Java calls arrive through static n_
 * callbacks whose delegates are built once. The constructor validates the object and pins its
 * runtime class, and Dispose releases that class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.BeaconData when no managed class
	/// binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconData", DoNotGenerateAcw=true)]
	internal partial class IBeaconDataInvoker : global::Java.Lang.Object, IBeaconData {
		/// <summary>
		/// Keyed by the interface name; java_class_ref therefore refers to the BeaconData
		/// interface, used only for the type check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconData", typeof (IBeaconDataInvoker));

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
			// ThresholdClass reports the runtime class rather than the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IBeaconData? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBeaconData> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor keeps the handle, so a non-BeaconData object raises
		/// InvalidCastException naming its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.BeaconData'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lapses with the JNI frame; a global copy
			// is kept and the local one is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isDirty;
#pragma warning disable 0169
		/// <summary>
		/// Built on the first request and cached in the static field for all invokers.
		/// </summary>
		static Delegate GetIsDirtyHandler ()
		{
			if (cb_isDirty == null)
				cb_isDirty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDirty);
			return cb_isDirty;
		}

		/// <summary>
		/// Java reads the managed flag through this; a bool needs no reference handling.
		/// </summary>
		static bool n_IsDirty (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDirty;
		}
#pragma warning restore 0169

		IntPtr id_isDirty;
		public unsafe bool IsDirty {
			get {
				if (id_isDirty == IntPtr.Zero)
					id_isDirty = JNIEnv.GetMethodID (class_ref, "isDirty", "()Z");
				// The ID is looked up on the first read only; every read then goes to Java, so the
				// value is never cached here.
				return JNIEnv.CallBooleanMethod (Handle, id_isDirty);
			}
		}

		static Delegate? cb_getLatitude;
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatitude);
			return cb_getLatitude;
		}

		static IntPtr n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The boxed double goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Latitude);
		}
#pragma warning restore 0169

		static Delegate? cb_setLatitude_Ljava_lang_Double_;
#pragma warning disable 0169
		/// <summary>
		/// Latitude has separate callback delegates for get and set, matching the two Java methods.
		/// </summary>
		static Delegate GetSetLatitude_Ljava_lang_Double_Handler ()
		{
			if (cb_setLatitude_Ljava_lang_Double_ == null)
				cb_setLatitude_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLatitude_Ljava_lang_Double_);
			return cb_setLatitude_Ljava_lang_Double_;
		}

		/// <summary>
		/// Wraps the incoming Double without taking Java's reference, then assigns it through the
		/// managed setter.
		/// </summary>
		static void n_SetLatitude_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<Java.Lang.Double> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Latitude = value!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter each keep their own ID, resolved the first time that side is used.
		/// </summary>
		IntPtr id_getLatitude;
		IntPtr id_setLatitude_Ljava_lang_Double_;
		public unsafe Java.Lang.Double Latitude {
			get {
				if (id_getLatitude == IntPtr.Zero)
					id_getLatitude = JNIEnv.GetMethodID (class_ref, "getLatitude", "()Ljava/lang/Double;");
				// GetObject takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (JNIEnv.CallObjectMethod (Handle, id_getLatitude), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setLatitude_Ljava_lang_Double_ == IntPtr.Zero)
					id_setLatitude_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setLatitude", "(Ljava/lang/Double;)V");
				JValue* __args = stackalloc JValue [1];
				// A null value is passed to Java as a null Double reference.
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setLatitude_Ljava_lang_Double_, __args);
			}
		}

		static Delegate? cb_getLongitude;
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLongitude);
			return cb_getLongitude;
		}

		static IntPtr n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Longitude);
		}
#pragma warning restore 0169

		static Delegate? cb_setLongitude_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetLongitude_Ljava_lang_Double_Handler ()
		{
			if (cb_setLongitude_Ljava_lang_Double_ == null)
				cb_setLongitude_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLongitude_Ljava_lang_Double_);
			return cb_setLongitude_Ljava_lang_Double_;
		}

		/// <summary>
		/// Mirror of the latitude callback: the value is wrapped without ownership and handed to
		/// the managed Longitude setter.
		/// </summary>
		static void n_SetLongitude_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<Java.Lang.Double> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Longitude = value!;
		}
#pragma warning restore 0169

		IntPtr id_getLongitude;
		IntPtr id_setLongitude_Ljava_lang_Double_;
		/// <summary>
		/// Same pattern as Latitude, with its own pair of cached IDs for getLongitude and
		/// setLongitude.
		/// </summary>
		public unsafe Java.Lang.Double Longitude {
			get {
				if (id_getLongitude == IntPtr.Zero)
					id_getLongitude = JNIEnv.GetMethodID (class_ref, "getLongitude", "()Ljava/lang/Double;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (JNIEnv.CallObjectMethod (Handle, id_getLongitude), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setLongitude_Ljava_lang_Double_ == IntPtr.Zero)
					id_setLongitude_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setLongitude", "(Ljava/lang/Double;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setLongitude_Ljava_lang_Double_, __args);
			}
		}

		/// <summary>
		/// Callback for the Java get method; like the others, its delegate is created once.
		/// </summary>
		static Delegate? cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes a key string; it is copied into a managed string, and the managed result is
		/// returned as a fresh Java string reference.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Get (p0!));
		}
#pragma warning restore 0169

		IntPtr id_get_Ljava_lang_String_;
		/// <summary>
		/// For example, Get("name") makes a Java copy of "name", calls get on the wrapped object,
		/// turns the Java reply into a managed string, then frees the copy.
		/// </summary>
		public unsafe string Get (string p0)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key is copied into a Java string that this method owns and must free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// GetString releases the result's local reference, while the key's copy is released on
			// the next line, after the call.
			var __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate? cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are read without taking their references before the managed Set runs.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0!, p1!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on the first Set, then reused for every call on this wrapper.
		/// </summary>
		IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void Set (string p0, string p1)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each argument gets its own Java string copy, freed after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_;
#pragma warning disable 0169
		static Delegate GetSync_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler ()
		{
			if (cb_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_ == null)
				cb_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Sync_Lorg_altbeacon_beacon_BeaconDataNotifier_);
			return cb_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		}

		/// <summary>
		/// The notifier is wrapped without taking Java's reference before the managed Sync runs.
		/// </summary>
		static void n_Sync_Lorg_altbeacon_beacon_BeaconDataNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<IBeaconDataNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Sync (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance like every other ID, since it depends on the class in class_ref.
		/// </summary>
		IntPtr id_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		public unsafe void Sync (IBeaconDataNotifier p0)
		{
			if (id_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_ == IntPtr.Zero)
				id_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNIEnv.GetMethodID (class_ref, "sync", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			// A null notifier is sent to Java as a null reference; the call returns nothing.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_sync_Lorg_altbeacon_beacon_BeaconDataNotifier_, __args);
		}
	}
}
