/*
 * Lets managed code read the generateAdapter element of a Java com.squareup.moshi.JsonClass
 * annotation instance through IJsonClass, and lets Java call a managed IJsonClass. It uses the
 * same scheme as ICallbackInvoker. The constructor validates the instance and holds a global
 * reference to its concrete class until Dispose. GenerateAdapter calls the Java method through a
 * method ID cached on that class, and n_GenerateAdapter serves calls coming from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Squareup.Moshi {
	/// <summary>
	/// Wraps a Java object that implements the com.squareup.moshi.JsonClass annotation when no
	/// managed class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/squareup/moshi/JsonClass", DoNotGenerateAcw=true)]
	internal partial class IJsonClassInvoker : global::Java.Lang.Object, IJsonClass {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonClass", typeof (IJsonClassInvoker));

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

		IntPtr class_ref;

		/// <summary>
		/// Goes through the runtime's peer lookup, which can return an existing managed peer for
		/// the handle instead of a new invoker; the result may be null.
		/// </summary>
		public static IJsonClass? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJsonClass> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.squareup.moshi.JsonClass'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJsonClassInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference is made global so that later method-ID lookups can use it
			// outside this call, and the temporary local reference is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_generateAdapter;
#pragma warning disable 0169
		static Delegate GetGenerateAdapterHandler ()
		{
			if (cb_generateAdapter == null)
				cb_generateAdapter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GenerateAdapter);
			return cb_generateAdapter;
		}

		/// <summary>
		/// The managed bool result is returned to Java as it is, which matches the ()Z signature
		/// through the _JniMarshal_PP_Z delegate.
		/// </summary>
		static bool n_GenerateAdapter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IJsonClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GenerateAdapter ();
		}
#pragma warning restore 0169

		IntPtr id_generateAdapter;
		public unsafe bool GenerateAdapter ()
		{
			// Looked up by name and signature on the first call, then cached. CallBooleanMethod
			// returns the Java boolean directly, with no reference to free.
			if (id_generateAdapter == IntPtr.Zero)
				id_generateAdapter = JNIEnv.GetMethodID (class_ref, "generateAdapter", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_generateAdapter);
		}
	}
}
