/*
 * Lets managed code call an RSSI filter object that lives in Java, and lets Java reach a managed
 * implementation of the same interface. Outgoing calls look up a method ID on the wrapped object's
 * own class, cache it in an instance field, and invoke it through JNI. Incoming calls arrive at
 * the static n_ methods, which find the managed peer for the Java this-handle and forward to it.
 * The constructor validates the handle and pins the class reference that every method-ID lookup
 * and Dispose depend on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.service.RssiFilter when no managed
	/// class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RssiFilter", DoNotGenerateAcw=true)]
	internal partial class IRssiFilterInvoker : global::Java.Lang.Object, IRssiFilter {
		/// <summary>
		/// JNI name of the interface, not of any concrete class; java_class_ref resolves it for the
		/// instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RssiFilter", typeof (IRssiFilterInvoker));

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
		/// Global reference to the wrapped object's concrete Java class, owned by this wrapper from
		/// construction until Dispose; every method ID is looked up on it.
		/// </summary>
		IntPtr class_ref;

		public static IRssiFilter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRssiFilter> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so an object that does not implement the interface is
		/// rejected with InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.service.RssiFilter'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a second Dispose skip DeleteGlobalRef instead of
			// freeing the same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRssiFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only during the current native call;
			// it is promoted to a global one that outlives the call, and the local copy is then
			// released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and reused afterwards, so later requests return the same delegate
		/// around n_AddMeasurement.
		/// </summary>
		static Delegate? cb_addMeasurement_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler ()
		{
			if (cb_addMeasurement_Ljava_lang_Integer_ == null)
				cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMeasurement_Ljava_lang_Integer_);
			return cb_addMeasurement_Ljava_lang_Integer_;
		}

		static void n_AddMeasurement_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves both incoming references owned by the Java caller; this method
			// only borrows them.
			var __this = global::Java.Lang.Object.GetObject<IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only silences the nullable warning; a Java null still
			// reaches the managed implementation as null.
			__this.AddMeasurement (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per wrapper rather than statically, because it is resolved against this
		/// instance's class_ref.
		/// </summary>
		IntPtr id_addMeasurement_Ljava_lang_Integer_;
		public unsafe void AddMeasurement (Java.Lang.Integer p0)
		{
			if (id_addMeasurement_Ljava_lang_Integer_ == IntPtr.Zero)
				id_addMeasurement_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "addMeasurement", "(Ljava/lang/Integer;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Integer is sent to Java as a null reference instead of reading Handle from a
			// null object.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addMeasurement_Ljava_lang_Integer_, __args);
		}

		static Delegate? cb_calculateRssi;
#pragma warning disable 0169
		static Delegate GetCalculateRssiHandler ()
		{
			if (cb_calculateRssi == null)
				cb_calculateRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_CalculateRssi);
			return cb_calculateRssi;
		}

		static double n_CalculateRssi (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CalculateRssi ();
		}
#pragma warning restore 0169

		IntPtr id_calculateRssi;
		public unsafe double CalculateRssi ()
		{
			if (id_calculateRssi == IntPtr.Zero)
				id_calculateRssi = JNIEnv.GetMethodID (class_ref, "calculateRssi", "()D");
			// Each call makes a fresh JNI call; the double result is not stored here.
			return JNIEnv.CallDoubleMethod (Handle, id_calculateRssi);
		}

		static Delegate? cb_noMeasurementsAvailable;
#pragma warning disable 0169
		static Delegate GetNoMeasurementsAvailableHandler ()
		{
			if (cb_noMeasurementsAvailable == null)
				cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NoMeasurementsAvailable);
			return cb_noMeasurementsAvailable;
		}

		static bool n_NoMeasurementsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NoMeasurementsAvailable ();
		}
#pragma warning restore 0169

		IntPtr id_noMeasurementsAvailable;
		public unsafe bool NoMeasurementsAvailable ()
		{
			if (id_noMeasurementsAvailable == IntPtr.Zero)
				id_noMeasurementsAvailable = JNIEnv.GetMethodID (class_ref, "noMeasurementsAvailable", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_noMeasurementsAvailable);
		}

		static Delegate? cb_getMeasurementCount;
#pragma warning disable 0169
		static Delegate GetGetMeasurementCountHandler ()
		{
			if (cb_getMeasurementCount == null)
				cb_getMeasurementCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMeasurementCount);
			return cb_getMeasurementCount;
		}

		static int n_GetMeasurementCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MeasurementCount;
		}
#pragma warning restore 0169

		IntPtr id_getMeasurementCount;
		public unsafe int MeasurementCount {
			get {
				if (id_getMeasurementCount == IntPtr.Zero)
					id_getMeasurementCount = JNIEnv.GetMethodID (class_ref, "getMeasurementCount", "()I");
				// Every read of MeasurementCount crosses into Java, so read it once when it is
				// needed repeatedly.
				return JNIEnv.CallIntMethod (Handle, id_getMeasurementCount);
			}
		}
	}
}
