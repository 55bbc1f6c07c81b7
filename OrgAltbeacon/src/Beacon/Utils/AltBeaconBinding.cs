/*
 * Exposes the Java classes DozeDetector, EddystoneTelemetryAccessor, ProcessUtils and
 * UrlBeaconUrlCompressor from the org.altbeacon.beacon.utils package to C#. Each class holds one
 * static JniPeerMembers that locates its Java class. Every managed member fills a JNI argument
 * block, calls the Java method named by a name-and-signature string, then turns the returned
 * reference into a managed value. Overridable members also have a reverse path: Java reaches a
 * static n_ callback, supplied through a cached delegate, which finds the managed wrapper and
 * calls the virtual member so that a C# subclass override runs.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/DozeDetector", DoNotGenerateAcw=true)]
	public class DozeDetector : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to its Java class by JNI name. The constructor, every instance call
		/// and both Threshold properties resolve through this one shared object, so the name must
		/// match the Java class exactly or the first lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/DozeDetector", typeof (DozeDetector));

		/// <summary>
		/// Raw JNI handle of the Java class, for other code in this assembly that needs the class
		/// reference itself rather than a method call on it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base, so its generic machinery
		/// resolves methods against this class and not against a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type at which
		/// this binding sits; the runtime compares them with an instance's actual type to tell a
		/// plain wrapper from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer states whether
		/// the new wrapper takes over the JNI reference it is given or leaves it to the caller.
		/// </summary>
		protected DozeDetector (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/constructor[@name='DozeDetector' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DozeDetector () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor with no parameters; it must match the Java
			// declaration for the constructor lookup to succeed.
			const string __id = "()V";

			// A handle is already set when this wrapper is being built for a Java object that was
			// created first on the Java side, and a second Java object must not be made in that
			// case.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passes GetType() rather than this class, so a managed subclass is created
				// through its own Java class. SetHandle takes ownership of the returned local
				// reference, and FinishCreateInstance needs that bound handle, so the three steps
				// must stay in this order.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cached callback delegate for the Java-to-managed path of LightIdleModeChangeAction; it
		/// stays null until first requested and is then reused for every later request.
		/// </summary>
		static global::System.Delegate? cb_getLightIdleModeChangeAction;
		/// <summary>
		/// Named as the third argument of the getter's Register attribute, so the runtime asks this
		/// method for the entry point that Java uses to reach a managed override of the getter.
		/// </summary>
		static global::System.Delegate GetGetLightIdleModeChangeActionHandler ()
		{
			if (cb_getLightIdleModeChangeAction is null)
				cb_getLightIdleModeChangeAction = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLightIdleModeChangeAction);
			return cb_getLightIdleModeChangeAction;
		}

		/// <summary>
		/// Looks up the managed wrapper for the calling Java object without taking over its
		/// reference, reads the virtual property so an override's value is used, and returns it to
		/// Java as a new string reference.
		/// </summary>
		static IntPtr n_GetLightIdleModeChangeAction (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.DozeDetector> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.LightIdleModeChangeAction);
		}

		/// <summary>
		/// Reads the value from the Java getter. GetString converts the returned local reference to
		/// a managed string and, under TransferLocalRef, releases that reference, so the result
		/// holds no JNI reference.
		/// </summary>
		public virtual unsafe string? LightIdleModeChangeAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='getLightIdleModeChangeAction' and count(parameter)=0]"
			[Register ("getLightIdleModeChangeAction", "()Ljava/lang/String;", "GetGetLightIdleModeChangeActionHandler")]
			get {
				const string __id = "getLightIdleModeChangeAction.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for IsInDozeMode, following the same create-once pattern as the
		/// getter above.
		/// </summary>
		static global::System.Delegate? cb_isInDozeMode_Landroid_content_Context_;
		static global::System.Delegate GetIsInDozeMode_Landroid_content_Context_Handler ()
		{
			if (cb_isInDozeMode_Landroid_content_Context_ is null)
				cb_isInDozeMode_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInDozeMode_Landroid_content_Context_);
			return cb_isInDozeMode_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps both incoming JNI references without owning them, since they belong to the Java
		/// call frame, then calls the virtual IsInDozeMode so a managed override decides the
		/// boolean sent back to Java.
		/// </summary>
		static bool n_IsInDozeMode_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.DozeDetector> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInDozeMode (context);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isInDozeMode", "(Landroid/content/Context;)Z", "GetIsInDozeMode_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsInDozeMode (global::Android.Content.Context? context)
		{
			// The identifier combines the Java method name with its JNI signature: one Context
			// parameter and a boolean (Z) result. A mismatch is found only when the method is
			// first called.
			const string __id = "isInDozeMode.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null; otherwise
				// the wrapper's existing handle is passed with no copy of the object.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Context wrapper reachable until the Java call has returned, so the
				// garbage collector cannot finalize it and release the handle that Java is still
				// using.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for IsInFullDozeMode, created on first request exactly as for
		/// IsInDozeMode.
		/// </summary>
		static global::System.Delegate? cb_isInFullDozeMode_Landroid_content_Context_;
		static global::System.Delegate GetIsInFullDozeMode_Landroid_content_Context_Handler ()
		{
			if (cb_isInFullDozeMode_Landroid_content_Context_ is null)
				cb_isInFullDozeMode_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInFullDozeMode_Landroid_content_Context_);
			return cb_isInFullDozeMode_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry point for IsInFullDozeMode: it resolves the wrapper and the context without
		/// owning either reference and returns the managed result unchanged.
		/// </summary>
		static bool n_IsInFullDozeMode_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.DozeDetector> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInFullDozeMode (context);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInFullDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isInFullDozeMode", "(Landroid/content/Context;)Z", "GetIsInFullDozeMode_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsInFullDozeMode (global::Android.Content.Context? context)
		{
			// JNI identifier with the same shape as IsInDozeMode's; only the method name differs,
			// so the two are easy to mix up when edited.
			const string __id = "isInFullDozeMode.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for a null context; Java sees null and handles it as its own method
				// decides.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds the context alive across the Java call, for the same reason as in
				// IsInDozeMode.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for IsInLightDozeMode, the third of the three context-to-boolean checks
		/// in this class.
		/// </summary>
		static global::System.Delegate? cb_isInLightDozeMode_Landroid_content_Context_;
		static global::System.Delegate GetIsInLightDozeMode_Landroid_content_Context_Handler ()
		{
			if (cb_isInLightDozeMode_Landroid_content_Context_ is null)
				cb_isInLightDozeMode_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInLightDozeMode_Landroid_content_Context_);
			return cb_isInLightDozeMode_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves the wrapper and the context without ownership, then calls the virtual
		/// IsInLightDozeMode so a subclass override can answer for Java callers.
		/// </summary>
		static bool n_IsInLightDozeMode_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.DozeDetector> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsInLightDozeMode (context);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='isInLightDozeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isInLightDozeMode", "(Landroid/content/Context;)Z", "GetIsInLightDozeMode_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsInLightDozeMode (global::Android.Content.Context? context)
		{
			// Identifier for isInLightDozeMode; the parameter and result types match the two
			// checks above.
			const string __id = "isInLightDozeMode.(Landroid/content/Context;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// InvokeVirtualBooleanMethod looks up the method by __id on this object's Java
				// peer and returns the Java boolean as a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for RegisterDozeCallbacks, the only method in this class that returns
		/// nothing and takes two arguments.
		/// </summary>
		static global::System.Delegate? cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_;
		static global::System.Delegate GetRegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler ()
		{
			if (cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ is null)
				cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_);
			return cb_registerDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_;
		}

		/// <summary>
		/// Wraps the context and the receiver without owning their references, then calls the
		/// virtual RegisterDozeCallbacks; nothing is returned to Java because the method is void.
		/// </summary>
		static void n_RegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_receiver)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.DozeDetector> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var receiver = global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (native_receiver, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RegisterDozeCallbacks (context, receiver);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='DozeDetector']/method[@name='registerDozeCallbacks' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.BroadcastReceiver']]"
		[Register ("registerDozeCallbacks", "(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V", "GetRegisterDozeCallbacks_Landroid_content_Context_Landroid_content_BroadcastReceiver_Handler")]
		public virtual unsafe void RegisterDozeCallbacks (global::Android.Content.Context? context, global::Android.Content.BroadcastReceiver? receiver)
		{
			// Signature order is Context then BroadcastReceiver with a void (V) result; the
			// argument block below must follow that same order.
			const string __id = "registerDozeCallbacks.(Landroid/content/Context;Landroid/content/BroadcastReceiver;)V";
			try {
				// Two slots, one per Java parameter; slot 0 is the context and slot 1 the
				// receiver. Swapping them would pass each object in the other's position.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((receiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) receiver).Handle);
				// The void call has no result to convert, so the only cleanup left is in the
				// finally block.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns; if the Java side keeps the
				// receiver, keeping it alive after that is up to the caller.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (receiver);
			}
		}

	}
}
namespace Org.Altbeacon.Beacon.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/EddystoneTelemetryAccessor", DoNotGenerateAcw=true)]
	public class EddystoneTelemetryAccessor : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java EddystoneTelemetryAccessor class, shared by this class's
		/// constructor and its two beacon methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/EddystoneTelemetryAccessor", typeof (EddystoneTelemetryAccessor));

		/// <summary>
		/// Class handle for use elsewhere in this assembly, as in DozeDetector.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor that the runtime uses when a Java EddystoneTelemetryAccessor
		/// reaches managed code.
		/// </summary>
		protected EddystoneTelemetryAccessor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/constructor[@name='EddystoneTelemetryAccessor' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EddystoneTelemetryAccessor () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when the runtime has already bound a Java object to this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Same three-step creation as DozeDetector: create for the actual managed type,
				// take ownership of the local reference, then finish construction on the bound
				// peer.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for GetBase64EncodedTelemetry, built once and reused.
		/// </summary>
		static global::System.Delegate? cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_;
		static global::System.Delegate GetGetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ is null)
				cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_);
			return cb_getBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Resolves the wrapper and the Beacon argument without owning them, calls the virtual
		/// method, and wraps the managed string result in a new Java string reference.
		/// </summary>
		static IntPtr n_GetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.EddystoneTelemetryAccessor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var beacon = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Beacon> (native_beacon, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetBase64EncodedTelemetry (beacon));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/method[@name='getBase64EncodedTelemetry' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("getBase64EncodedTelemetry", "(Lorg/altbeacon/beacon/Beacon;)Ljava/lang/String;", "GetGetBase64EncodedTelemetry_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe string? GetBase64EncodedTelemetry (global::Org.Altbeacon.Beacon.Beacon? beacon)
		{
			// JNI identifier: one Beacon parameter and a Java String result.
			const string __id = "getBase64EncodedTelemetry.(Lorg/altbeacon/beacon/Beacon;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null beacon becomes a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((beacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string to managed and releases its local reference in
				// the same step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Beacon wrapper alive through the Java call.
				global::System.GC.KeepAlive (beacon);
			}
		}

		/// <summary>
		/// Cached delegate for GetTelemetryBytes, the byte-array counterpart of the method above.
		/// </summary>
		static global::System.Delegate? cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_;
		static global::System.Delegate GetGetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ is null)
				cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_);
			return cb_getTelemetryBytes_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Reverse path for GetTelemetryBytes; the managed array from the override is copied into a
		/// new Java byte array by NewArray before being returned.
		/// </summary>
		static IntPtr n_GetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.EddystoneTelemetryAccessor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var beacon = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Beacon> (native_beacon, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.GetTelemetryBytes (beacon));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='EddystoneTelemetryAccessor']/method[@name='getTelemetryBytes' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("getTelemetryBytes", "(Lorg/altbeacon/beacon/Beacon;)[B", "GetGetTelemetryBytes_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe byte[]? GetTelemetryBytes (global::Org.Altbeacon.Beacon.Beacon? beacon)
		{
			// The [B in the signature is the JNI form of a Java byte[], which is why the result is
			// read back as a byte array.
			const string __id = "getTelemetryBytes.(Lorg/altbeacon/beacon/Beacon;)[B";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((beacon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) beacon).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the Java array's elements into a new managed array of the given
				// element type and releases the local reference, so changes to the returned array
				// do not reach the Java copy.
				return (byte[]?)JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Beacon wrapper is kept alive until the Java method has returned.
				global::System.GC.KeepAlive (beacon);
			}
		}

	}
}
namespace Org.Altbeacon.Beacon.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/ProcessUtils", DoNotGenerateAcw=true)]
	public class ProcessUtils : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java ProcessUtils class; unlike the other classes in this file, its
		/// only public constructor takes an argument.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/ProcessUtils", typeof (ProcessUtils));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for a ProcessUtils object created on the Java side.
		/// </summary>
		protected ProcessUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/constructor[@name='ProcessUtils' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ProcessUtils (global::Android.Content.Context? context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Constructor signature with one Context parameter and a void result.
			const string __id = "(Landroid/content/Context;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The context goes into a one-slot argument block, with null sent as a zero
				// handle.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The same argument block is passed to both creation steps, since either may run
				// the Java constructor, which needs the context.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context alive until construction has finished on the Java side.
				global::System.GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Cached delegate for the IsMainProcess getter.
		/// </summary>
		static global::System.Delegate? cb_isMainProcess;
		static global::System.Delegate GetIsMainProcessHandler ()
		{
			if (cb_isMainProcess is null)
				cb_isMainProcess = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMainProcess);
			return cb_isMainProcess;
		}

		/// <summary>
		/// Returns the managed property's value to Java, so a subclass override of IsMainProcess is
		/// what Java callers see.
		/// </summary>
		static bool n_IsMainProcess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.ProcessUtils> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsMainProcess;
			return __ret;
		}

		/// <summary>
		/// Boolean getter over the Java isMainProcess method; it has no parameters, so null is
		/// passed in place of an argument block.
		/// </summary>
		public virtual unsafe bool IsMainProcess {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='isMainProcess' and count(parameter)=0]"
			[Register ("isMainProcess", "()Z", "GetIsMainProcessHandler")]
			get {
				const string __id = "isMainProcess.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the PackageName getter.
		/// </summary>
		static global::System.Delegate? cb_getPackageName;
		static global::System.Delegate GetGetPackageNameHandler ()
		{
			if (cb_getPackageName is null)
				cb_getPackageName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPackageName);
			return cb_getPackageName;
		}

		/// <summary>
		/// Reads the virtual PackageName and hands it to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetPackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.ProcessUtils> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.PackageName);
		}

		/// <summary>
		/// Converts the Java string result to managed and releases the local reference.
		/// </summary>
		public virtual unsafe string? PackageName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getPackageName' and count(parameter)=0]"
			[Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler")]
			get {
				const string __id = "getPackageName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Pid getter, the only int-returning member in this file.
		/// </summary>
		static global::System.Delegate? cb_getPid;
		static global::System.Delegate GetGetPidHandler ()
		{
			if (cb_getPid is null)
				cb_getPid = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPid);
			return cb_getPid;
		}

		/// <summary>
		/// Returns the managed Pid to Java as a plain int; no reference conversion is needed for a
		/// primitive.
		/// </summary>
		static int n_GetPid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.ProcessUtils> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Pid;
			return __ret;
		}

		public virtual unsafe int Pid {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getPid' and count(parameter)=0]"
			[Register ("getPid", "()I", "GetGetPidHandler")]
			get {
				const string __id = "getPid.()I";
				try {
					// InvokeVirtualInt32Method returns the Java int directly, so there is no
					// handle to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the ProcessName getter.
		/// </summary>
		static global::System.Delegate? cb_getProcessName;
		static global::System.Delegate GetGetProcessNameHandler ()
		{
			if (cb_getProcessName is null)
				cb_getProcessName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProcessName);
			return cb_getProcessName;
		}

		/// <summary>
		/// Reads the virtual ProcessName and returns it to Java as a new string reference.
		/// </summary>
		static IntPtr n_GetProcessName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Utils.ProcessUtils> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ProcessName);
		}

		/// <summary>
		/// Same string-reading pattern as PackageName, over the Java getProcessName method.
		/// </summary>
		public virtual unsafe string? ProcessName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='ProcessUtils']/method[@name='getProcessName' and count(parameter)=0]"
			[Register ("getProcessName", "()Ljava/lang/String;", "GetGetProcessNameHandler")]
			get {
				const string __id = "getProcessName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
namespace Org.Altbeacon.Beacon.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/utils/UrlBeaconUrlCompressor", DoNotGenerateAcw=true)]
	public class UrlBeaconUrlCompressor : global::Java.Lang.Object {
		/// <summary>
		/// Member table for UrlBeaconUrlCompressor; apart from the constructor, this class's
		/// members are static and use the table's StaticMethods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/utils/UrlBeaconUrlCompressor", typeof (UrlBeaconUrlCompressor));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Reflection.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for an existing Java UrlBeaconUrlCompressor.
		/// </summary>
		protected UrlBeaconUrlCompressor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/constructor[@name='UrlBeaconUrlCompressor' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UrlBeaconUrlCompressor () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when a Java peer is already bound.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Same create, bind and finish sequence as the other no-argument constructors in
				// this file.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/method[@name='compress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("compress", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[]? Compress (string urlString)
		{
			// Static call, so no callback handler is registered: a static Java method cannot be
			// overridden from C#.
			const string __id = "compress.(Ljava/lang/String;)[B";
			// NewString creates a Java string local reference that this method owns, which is why
			// the finally block deletes it whether the call succeeds or throws.
			IntPtr native_urlString = global::Android.Runtime.JNIEnv.NewString (urlString);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_urlString);
				// Invokes the static Java method on the class itself; no instance is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the returned Java byte array into a new managed array and releases the
				// local reference.
				return (byte[]?)global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_urlString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.utils']/class[@name='UrlBeaconUrlCompressor']/method[@name='uncompress' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("uncompress", "([B)Ljava/lang/String;", "")]
		public static unsafe string? Uncompress (byte[]? compressedURL)
		{
			// Static identifier: a Java byte[] parameter and a String result.
			const string __id = "uncompress.([B)Ljava/lang/String;";
			// NewArray copies the caller's bytes into a new Java array, so Java works on that copy
			// and not on the managed array.
			IntPtr native_compressedURL = global::Android.Runtime.JNIEnv.NewArray (compressedURL);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_compressedURL);
				// Invokes the static Java method with the copied array as its only argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the returned Java string to managed and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// For a non-null input, copies the Java array back into the caller's array, so any
				// change the Java method made to its argument shows up in compressedURL, and then
				// deletes the local reference.
				if (compressedURL != null) {
					JNIEnv.CopyArray (native_compressedURL, compressedURL);
					JNIEnv.DeleteLocalRef (native_compressedURL);
				}
				// Keeps the managed array reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (compressedURL);
			}
		}

	}
}
