/*
 * Lets managed code read the name element of a Java com.squareup.moshi.Json annotation instance
 * through IJson, and lets Java call a managed IJson. The constructor validates the instance
 * against the Json type and keeps a global reference to the concrete class, which Dispose
 * releases. Name calls Java through a method ID cached on that class, and n_Name serves calls
 * coming from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Squareup.Moshi {
	/// <summary>
	/// Wraps a Java object that implements the com.squareup.moshi.Json annotation when no managed
	/// class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/squareup/moshi/Json", DoNotGenerateAcw=true)]
	internal partial class IJsonInvoker : global::Java.Lang.Object, IJson {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/Json", typeof (IJsonInvoker));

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

		public static IJson? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJson> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check runs before the base constructor stores the handle, so a non-Json object
			// fails with an InvalidCastException that names its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.squareup.moshi.Json'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJsonInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_name;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name == null)
				cb_name = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
			return cb_name;
		}

		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IJson> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new Java string from the managed result and returns its local reference to
			// the Java caller, which owns it from then on.
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		IntPtr id_name;
		public unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			// CallObjectMethod returns a local reference, and TransferLocalRef lets GetString free
			// it after copying the text. The null-forgiving operator only silences nullability, so
			// a Java null still comes back as null.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
