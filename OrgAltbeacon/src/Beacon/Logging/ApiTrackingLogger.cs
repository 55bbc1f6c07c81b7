/*
 * Wraps a Java object of class org/altbeacon/beacon/logging/ApiTrackingLogger so managed code can
 * drive it through JNI. Each method turns its managed arguments into JNI references and packs them
 * into a stack-allocated argument array in the order the Java signature lists them. It then
 * invokes the Java method found through the shared _members table by name and signature, and
 * releases the references it created. The level methods D, E, I, V and W each come in two forms,
 * with and without a leading Throwable. GetApiCalls and ClearApiCalls take no arguments and only
 * read from or call into the Java side. Every call passes this as the target, so the wrapper needs
 * a Java handle, from either constructor, before any method is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Logging {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/logging/ApiTrackingLogger", DoNotGenerateAcw=true)]
	public sealed class ApiTrackingLogger : global::Java.Lang.Object, global::Org.Altbeacon.Beacon.Logging.ILogger {
		/// <summary>
		/// Shared by all instances: it resolves the Java class and caches method IDs, keyed by the
		/// JNI class name and by strings of the form name.signature, so repeated calls reuse IDs
		/// already looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/logging/ApiTrackingLogger", typeof (ApiTrackingLogger));

		/// <summary>
		/// Raw JNI class handle taken from the shared member table, for internal code that needs
		/// the Java class itself rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base, so the base class resolves
		/// members against this Java class and not a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type tell the base class which Java class and managed type this
		/// binding stands for; both come from the same _members entry, so they always agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether the wrapper takes
		/// ownership of that reference or leaves it with the caller.
		/// </summary>
		internal ApiTrackingLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/constructor[@name='ApiTrackingLogger' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ApiTrackingLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// peer was attached during base construction, and creating a second Java object would
			// replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the no-argument constructor signature "()V", using
				// the runtime type of this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the returned local reference as its own handle before the
				// Java constructor runs, so the Java object and this wrapper are linked from the
				// start.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object now attached to this wrapper; without
				// this step the Java object would stay allocated but unconstructed.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='clearApiCalls' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearApiCalls", "()V", "")]
		public unsafe void ClearApiCalls ()
		{
			try {
				// Nonvirtual call: it runs this class's own clearApiCalls directly, with a null
				// argument pointer because the signature takes no parameters.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("clearApiCalls.()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void D (string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Each string becomes a Java local reference that must be freed in the finally block,
			// whether or not the call throws.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			// Builds a Java Object[] from args; the elements are handed over by their existing
			// Java handles.
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				// Three slots filled in signature order: tag, message, args. JNI does no type
				// check here, so a wrong order would pass values into the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				// Dispatches through the method found under the key "name.signature"; this key
				// must match the Register attribute exactly, or the lookup fails at call time.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("d.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					// Copies the Java array's elements back into args so the caller sees any
					// element the Java side replaced, then frees the array's local reference. Both
					// steps run only when args is non-null.
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// Freeing local references here keeps the JNI local reference table from filling
				// up when logging runs in a loop on a thread that does not return to Java between
				// calls.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				// Only raw handles went to Java, so args is kept reachable until the call has
				// finished; otherwise the collector could reclaim the managed peers mid-call.
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='d' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("d", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void D (global::Java.Lang.Throwable? t, string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null Throwable is passed as a zero handle, which Java receives as null.
				// Otherwise the Throwable's own handle is used as is, so no new reference is made
				// and none needs deleting.
				__args [0] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				// Same key rule as the three-argument form; the leading Ljava/lang/Throwable; in
				// the signature is what tells the two overloads apart.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("d.(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				// The Throwable is kept alive for the same reason as args: Java holds only its raw
				// handle during the call.
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void E (string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Same conversion as the three-argument D overload; only the Java method name, e,
			// differs, so a change to one form should be applied to all five level methods.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				// The key e.(…)V must match this method's Register attribute.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("e.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='e' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("e", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void E (global::Java.Lang.Throwable? t, string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Throwable form of E; it follows the same steps and cleanup order as the
			// four-argument D overload.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null t becomes a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("e.(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='formatString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("formatString", "(Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/String;", "")]
		unsafe string FormatString (string? message, params global::Java.Lang.Object?[]? args)
		{
			// Unlike the logging methods, this method has no tag: only the message and args are
			// converted and passed.
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				// Two slots, ordered message then args to match the signature
				// (Ljava/lang/String;[Ljava/lang/Object;).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_args);
				// Nonvirtual object call: it returns a local reference to the Java String that
				// this class's formatString produced.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("formatString.(Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/String;", this, __args);
				// Converts the Java string to a managed string and, through TransferLocalRef,
				// frees the returned local reference. The ! only silences the nullable warning and
				// adds no runtime check.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs after the return value has been computed, so the copy back into args and
				// the reference cleanup still happen on the success path.
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (args);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='getApiCalls' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getApiCalls", "()[Ljava/lang/String;", "")]
		public unsafe string[]? GetApiCalls ()
		{
			try {
				// Calls this class's getApiCalls directly and gets a local reference to a Java
				// String[].
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getApiCalls.()[Ljava/lang/String;", this, null);
				// Converts the Java String[] element by element into a managed string[] and frees
				// the local reference. The result is typed as nullable.
				return (string[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("i", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void I (string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Info-level form of the three-argument logger call; its argument packing and cleanup
			// match D exactly.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				// Key i.(…)V must match the Register attribute above this method.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("i.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='i' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("i", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void I (global::Java.Lang.Throwable? t, string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Throwable form of I, with the same cleanup order: copy args back, delete the array,
			// tag and message references, then keep t and args alive.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null t is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("i.(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("v", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void V (string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Three-argument form of V, with the same steps as D; only the method name in the key
			// differs.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				// Key v.(…)V must match the Register attribute.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("v.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='v' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("v", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void V (global::Java.Lang.Throwable? t, string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Throwable form of V; the handle of t is borrowed and is not deleted afterwards.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null t becomes a zero handle.
				__args [0] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("v.(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void W (string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Three-argument form of W, with the same steps as D; only the method name in the key
			// differs.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_args);
				// Key w.(…)V must match the Register attribute.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("w.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				global::System.GC.KeepAlive (args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/class[@name='ApiTrackingLogger']/method[@name='w' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object... ']]"
		[global::Android.Runtime.Register ("w", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe void W (global::Java.Lang.Throwable? t, string? tag, string? message, params global::Java.Lang.Object?[]? args)
		{
			// Throwable form of W; its cleanup matches the other four-argument level methods.
			IntPtr native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			IntPtr native_args = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Object> (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null t is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
				__args [1] = new JniArgumentValue (native_tag);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("w.(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				if (args != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				// Keeps t reachable until the Java call that holds its raw handle has returned.
				global::System.GC.KeepAlive (t);
				global::System.GC.KeepAlive (args);
			}
		}

	}
}
