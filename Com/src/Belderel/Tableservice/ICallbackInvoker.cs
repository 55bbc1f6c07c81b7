/*
 * Lets managed code use a Java Callback object through the ICallback interface, and lets Java call
 * a managed ICallback. Managed calls to OnSuccess or OnFailure look up the Java method ID once, on
 * the object's own class, and invoke it through JNI. Calls coming from Java enter the static n_
 * handlers, which find the managed ICallback for the Java this and call its method. The
 * constructor checks the instance type and keeps a global reference to its class until Dispose
 * releases it, and every method-ID lookup runs against that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice {
	/// <summary>
	/// Wraps a Java object that implements com.belderel.tableservice.Callback when no managed class
	/// binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/belderel/tableservice/Callback", DoNotGenerateAcw=true)]
	internal partial class ICallbackInvoker : global::Java.Lang.Object, ICallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Callback", typeof (ICallbackInvoker));

		/// <summary>
		/// Class reference of the Callback interface itself, used only to check instances in
		/// Validate. By contrast, class_ref holds the concrete class of the wrapped object, and
		/// ThresholdClass returns that.
		/// </summary>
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

		public static ICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle whose object is not a Callback throws
		/// InvalidCastException, naming its real Java class, before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.belderel.tableservice.Callback'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting it makes a second Dispose skip the delete, rather
			// than freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference kept for the invoker's lifetime, and the local
			// one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// DoNotTransfer is used because the JNI caller still owns these local references. The
			// null-forgiving operators only silence nullability, so a Java null response reaches
			// OnSuccess as null.
			var __this = global::Java.Lang.Object.GetObject<ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var response = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (response!);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Ljava_lang_Object_;
		public unsafe void OnSuccess (Java.Lang.Object response)
		{
			// The method ID is looked up on the first call and cached per instance. A null
			// response is sent as IntPtr.Zero, which Java sees as null; OnFailure follows the same
			// steps with its Throwable.
			if (id_onSuccess_Ljava_lang_Object_ == IntPtr.Zero)
				id_onSuccess_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onSuccess_Ljava_lang_Object_, __args);
		}

		static Delegate? cb_onFailure_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnFailure_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onFailure_Ljava_lang_Throwable_ == null)
				cb_onFailure_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailure_Ljava_lang_Throwable_);
			return cb_onFailure_Ljava_lang_Throwable_;
		}

		static void n_OnFailure_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_t)
		{
			var __this = global::Java.Lang.Object.GetObject<ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var t = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (t!);
		}
#pragma warning restore 0169

		IntPtr id_onFailure_Ljava_lang_Throwable_;
		public unsafe void OnFailure (Java.Lang.Throwable t)
		{
			if (id_onFailure_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_onFailure_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) t).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onFailure_Ljava_lang_Throwable_, __args);
		}
	}
}
