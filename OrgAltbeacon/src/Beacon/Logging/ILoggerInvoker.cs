/*
 * Lets managed code call any Java object that implements org.altbeacon.beacon.logging.Logger, and
 * lets Java call managed ILogger implementations. Construction checks the handle against the
 * interface class, then holds the object's concrete runtime class as a global reference. Every
 * outgoing call uses that class reference to look up its method ID once and cache it per instance.
 * Each of the families D, E, I, V and W has two overloads: one takes two strings and an object
 * array, the other adds a leading Throwable. Outgoing calls convert arguments to JNI references,
 * invoke the method, copy the array back and free the temporaries, while the static n_ callbacks
 * run the reverse path for calls arriving from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Logging {
	/// <summary>
	/// Wraps a Java object that implements org.altbeacon.beacon.logging.Logger when no managed
	/// class binds its concrete class, and forwards each call to it.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/logging/Logger", DoNotGenerateAcw=true)]
	internal partial class ILoggerInvoker : global::Java.Lang.Object, ILogger {
		/// <summary>
		/// This table is bound to the interface name, not to any implementing class. It supplies
		/// java_class_ref and the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/logging/Logger", typeof (ILoggerInvoker));

		/// <summary>
		/// Handle of the interface class itself. Only Validate reads it, to test whether an
		/// incoming object implements the interface.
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
			// Unlike the class handle from _members, this is the instance's concrete Java class,
			// because the invoker stands in for whatever class the Java object really has.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor creates it, this
		/// instance owns it until Dispose frees it, and it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed ILogger peer for a raw handle. The transfer argument decides whether
		/// the returned wrapper takes over that reference.
		/// </summary>
		public static ILogger? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILogger> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle that does not implement the
		/// interface throws InvalidCastException before any wrapper owns it. For example, a handle
		/// to a java.lang.String yields a message naming java.lang.String.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'org.altbeacon.beacon.logging.Logger'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the reset to zero make a second Dispose a no-op, instead of deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference for the instance's lifetime, and the
			// local copy is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of the two-string d overload. It is static, so one
		/// delegate serves all instances, and it stays null until the handler is first requested.
		/// </summary>
		static Delegate? cb_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one afterward. The cast fixes a
		/// delegate type whose parameter list matches the callback's five IntPtr parameters.
		/// </summary>
		static Delegate GetD_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_D_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Entry point for a call arriving from Java: jnienv and native__this come first, then one
		/// reference per Java parameter.
		/// </summary>
		static void n_D_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Every conversion in this callback uses DoNotTransfer, because the references belong
			// to the JNI caller and are released by it, not by these temporary wrappers.
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A null Java array yields null here, which is why the copy-back below is guarded.
			var p2 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.D (p0!, p1!, p2!);
			// Copies the managed array's elements back into the Java array, so the Java caller
			// sees any changes the managed implementation made.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache, zero until the first call. It is kept per instance because it is looked
		/// up against this instance's class_ref.
		/// </summary>
		IntPtr id_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void D (string p0, string p1, params Java.Lang.Object[] p2)
		{
			// Lazy lookup: the first call pays for GetMethodID and later calls reuse the ID. The
			// descriptor must match the Java method d exactly or the lookup fails.
			if (id_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "d", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			// Each NewString and NewArray creates a local reference that this method owns and
			// deletes after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// Three slots, in the order of the Java signature: string, string, object array.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The call goes to the wrapped object's handle, so dispatch reaches its concrete
			// class's implementation of d.
			JNIEnv.CallVoidMethod (Handle, id_d_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			// Because of params, calling D("tag", "msg") passes an empty array, not null, so this
			// branch runs: the Java array's contents are copied back into p2 and its reference is
			// released. Only an explicit null skips the branch.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to the d overload that starts with a Throwable. It uses
		/// the same lazy, shared scheme as the two-string overload.
		/// </summary>
		static Delegate? cb_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Its delegate type takes six IntPtr parameters, one more than the two-string handler, to
		/// carry the leading Throwable.
		/// </summary>
		static Delegate GetD_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_D_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_D_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Throwable arrives as an object reference and is wrapped as a peer. The strings,
			// by contrast, are converted into managed strings.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			// The null-forgiving operators only silence nullability warnings. A null Java argument
			// still reaches the managed implementation as null.
			__this.D (p0!, p1!, p2!, p3!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void D (Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3)
		{
			// This overload needs its own ID field, because its descriptor, with Throwable first,
			// resolves to a different method ID.
			if (id_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "d", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			// The Throwable is passed as its existing handle, so no local reference is created for
			// it and none is deleted afterward. A null p0 becomes IntPtr.Zero, which Java receives
			// as null.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_d_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				// Copy-back works as in the two-string overload: the Java array's elements
				// overwrite p3, then its local reference is freed.
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// From here on, the E, I, V and W families follow the D pattern, differing only in the
		/// Java method name and the managed method called.
		/// </summary>
		static Delegate? cb_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetE_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_E_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Java calls this with its own local references. The managed E receives converted strings
		/// and a wrapped array.
		/// </summary>
		static void n_E_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.E (p0!, p1!, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void E (string p0, string p1, params Java.Lang.Object[] p2)
		{
			// Descriptor for e with two strings and an Object array. The ID found on class_ref is
			// valid for calls on Handle, because Handle is an instance of that class.
			if (id_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "e", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_e_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			// The strings' local references are freed right after the call, because JNI local
			// references otherwise live until the native frame returns and their table has a
			// limited size.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to the e overload with a leading Throwable.
		/// </summary>
		static Delegate? cb_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetE_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_E_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_E_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java reference with the caller, and a null handle gives a
			// null Throwable.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.E (p0!, p1!, p2!, p3!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void E (Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3)
		{
			// The descriptor puts Throwable before the two strings and the Object array.
			if (id_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "e", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			// As in the d overload, the caller's Throwable handle is borrowed, not copied into a
			// new reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_e_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the two-string i overload, built on first request.
		/// </summary>
		static Delegate? cb_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetI_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_I_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_I_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Resolves native__this to its managed ILogger, so the call lands on the managed
			// implementation.
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.I (p0!, p1!, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void I (string p0, string p1, params Java.Lang.Object[] p2)
		{
			// The descriptor is (String, String, Object[]) returning void, the same shape used for
			// d, e, v and w.
			if (id_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "i", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// Java finishes with the arguments before this synchronous call returns, so the local
			// references can be freed right after.
			JNIEnv.CallVoidMethod (Handle, id_i_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the Throwable-first i overload.
		/// </summary>
		static Delegate? cb_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetI_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_I_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_I_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only p0 is wrapped as a peer: p1 and p2 become managed strings, and p3 becomes a
			// managed array of peers.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.I (p0!, p1!, p2!, p3!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void I (Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3)
		{
			// A separate cache field is needed because GetMethodID returns a distinct ID for each
			// overload.
			if (id_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "i", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// Four slots: Throwable, two strings, object array.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_i_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				// The copy-back happens after the call, so changes Java made to the array during i
				// show up in p3.
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the two-string v overload.
		/// </summary>
		static Delegate? cb_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetV_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_V_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_V_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			// The managed V runs on the JNI caller's thread. Once it returns, the array is written
			// back to Java.
			__this.V (p0!, p1!, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void V (string p0, string p1, params Java.Lang.Object[] p2)
		{
			// Lazy per-instance lookup of v with the two-string descriptor.
			if (id_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "v", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_v_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			// Example: V("a", "b", x) with a one-element x builds a one-element Java array. After
			// the call, x[0] holds whatever that Java array's first element then is.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the Throwable-first v overload.
		/// </summary>
		static Delegate? cb_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetV_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_V_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_V_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in the other Throwable callbacks, the exception object is wrapped without taking
			// over its reference.
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.V (p0!, p1!, p2!, p3!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void V (Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3)
		{
			// Lookup of v with the Throwable-first descriptor, cached after the first call.
			if (id_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "v", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			// A null p0 is sent to Java as null instead of failing here.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_v_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the two-string w overload.
		/// </summary>
		static Delegate? cb_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetW_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_W_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_W_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			// If the managed W throws, control leaves before the copy-back, so the Java array is
			// left as it was.
			__this.W (p0!, p1!, p2!);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void W (string p0, string p1, params Java.Lang.Object[] p2)
		{
			// Lookup of w with the two-string descriptor, cached after the first call.
			if (id_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "w", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// If the Java w throws, the runtime reports it as a managed exception at this call,
			// and the deletes and copy-back below do not run.
			JNIEnv.CallVoidMethod (Handle, id_w_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the Throwable-first w overload, the last of the ten callback pairs.
		/// </summary>
		static Delegate? cb_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetW_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_W_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		static void n_W_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = (Java.Lang.Object[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Object));
			__this.W (p0!, p1!, p2!, p3!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		IntPtr id_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		public unsafe void W (Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3)
		{
			// Lookup of w with the Throwable-first descriptor, cached in its own field.
			if (id_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "w", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_w_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				// The array reference is freed last, after the copy-back, because CopyArray still
				// reads the Java array through it.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
	}
}
