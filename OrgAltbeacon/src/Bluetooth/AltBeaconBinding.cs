/*
 * Exposes three Java classes from the org.altbeacon.bluetooth package to C# through JNI:
 * BluetoothMedic, reached through its static Instance getter; BluetoothTestJob, a JobService
 * subclass; and Pdu, which the static Parse builds from a byte array. Each class keeps one static
 * JniPeerMembers table for its Java type. Its members put their arguments into a stack array of
 * JniArgumentValue, invoke the Java method by a "name.signature" key, and wrap any returned
 * reference in a managed object. Virtual members also name a connector in their Register
 * attribute, which hands the runtime a cached delegate to a static n_ callback; that callback lets
 * a Java call reach a C# override. Wrapper and array arguments are held with GC.KeepAlive, and the
 * string and array references made for a call are deleted, only after the Java call has returned.
 */
#pragma warning disable 1591

namespace Org.Altbeacon.Bluetooth {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothMedic", DoNotGenerateAcw=true)]
	public class BluetoothMedic : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java BluetoothMedic class, found by its JNI name. Every Invoke call
		/// in this class looks up its Java method here by the "name.signature" key, so that key has
		/// to match the Java declaration exactly. A mismatch only shows up when that member is
		/// called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/altbeacon/bluetooth/BluetoothMedic", typeof (global::Org.Altbeacon.Bluetooth.BluetoothMedic));

		/// <summary>
		/// The `new` hides the base class_ref so that code in this namespace gets the JNI class
		/// handle of BluetoothMedic itself rather than that of Java.Lang.Object.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the runtime use this class's table, not the base table, for members invoked on
		/// this instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime compare an instance against this exact
		/// wrapper type, so it can tell the wrapper apart from a managed subclass of it.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// says whether the wrapper takes over the JNI reference and frees it later, or only
		/// borrows it.
		/// </summary>
		protected BluetoothMedic (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/field[@name='NO_TEST']"
		[global::Android.Runtime.Register ("NO_TEST")]
		public const int NoTest = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/field[@name='SCAN_TEST']"
		[global::Android.Runtime.Register ("SCAN_TEST")]
		public const int ScanTest = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/field[@name='TRANSMIT_TEST']"
		[global::Android.Runtime.Register ("TRANSMIT_TEST")]
		public const int TransmitTest = (int) 2;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::Org.Altbeacon.Bluetooth.BluetoothMedic Instance {
			// The connector string is empty, so the runtime registers no callback for this static
			// getter and Java calls to getInstance never enter managed code.
			[global::Android.Runtime.Register ("getInstance", "()Lorg/altbeacon/bluetooth/BluetoothMedic;", "")]
			get {
				try {
					// Static call with a null argument pointer, because the Java getInstance takes
					// no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lorg/altbeacon/bluetooth/BluetoothMedic;", null);
					// TransferLocalRef makes the wrapper own the local reference that the call
					// returned, so that reference is released instead of piling up. GetObject may
					// hand back a managed peer already registered for the same Java object rather
					// than a new one.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='enablePeriodicTests' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("enablePeriodicTests", "(Landroid/content/Context;I)V", "GetEnablePeriodicTests_Landroid_content_Context_IHandler")]
		public virtual unsafe void EnablePeriodicTests (global::Android.Content.Context? context, int testType)
		{
			// One slot per Java parameter, in the order of the JNI signature (Context, then int).
			// The memory lives on this method's stack and is only read during the synchronous call
			// below.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// A null context is sent as a zero handle, which Java receives as null. The cast to
			// Java.Lang.Object is what exposes the JNI Handle of the Context wrapper.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (testType);
			try {
				// A virtual call on the Java object. If a managed subclass overrides
				// EnablePeriodicTests, Java can come back into that override through
				// n_EnablePeriodicTests_Landroid_content_Context_I.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enablePeriodicTests.(Landroid/content/Context;I)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until Java returns. Without this, the GC
				// could collect the wrapper in the middle of the call, and the handle Java is
				// using could be released.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Holds the callback delegate after its first creation, so the connector returns the same
		/// instance on every later request.
		/// </summary>
		static global::System.Delegate? cb_enablePeriodicTests_Landroid_content_Context_I;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute of EnablePeriodicTests. The runtime calls
		/// it when it binds native methods for a Java subclass, to get the delegate Java will
		/// invoke.
		/// </summary>
		static global::System.Delegate GetEnablePeriodicTests_Landroid_content_Context_IHandler ()
		{
			// The delegate is created lazily, on the first request.
			// JNINativeWrapper.CreateDelegate wraps the static callback so that it can be handed
			// to JNI.
			if (cb_enablePeriodicTests_Landroid_content_Context_I is null)
				cb_enablePeriodicTests_Landroid_content_Context_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_EnablePeriodicTests_Landroid_content_Context_I);
			return cb_enablePeriodicTests_Landroid_content_Context_I;
		}

		/// <summary>
		/// Entered from Java. jnienv and native__this are the JNI environment and the receiving
		/// Java object; the remaining parameters follow the Java signature (Context, int).
		/// </summary>
		static void n_EnablePeriodicTests_Landroid_content_Context_I (nint jnienv, nint native__this, nint native_context, int testType)
		{
			// DoNotTransfer means the wrapper only borrows the receiver reference, because the
			// calling Java frame owns it. The ! asserts that a receiver is present, since a Java
			// instance call always has one.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The context is borrowed in the same way; it is null here if Java passed null.
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual member, so a managed override runs in place of the Java
			// implementation.
			__this.EnablePeriodicTests (context, testType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='enablePowerCycleOnFailures' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("enablePowerCycleOnFailures", "(Landroid/content/Context;)V", "GetEnablePowerCycleOnFailures_Landroid_content_Context_Handler")]
		public virtual unsafe void EnablePowerCycleOnFailures (global::Android.Content.Context? context)
		{
			// Single slot for the one Context parameter of enablePowerCycleOnFailures.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Same null-to-zero-handle rule as in EnablePeriodicTests.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Virtual void call keyed by the signature (Landroid/content/Context;)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enablePowerCycleOnFailures.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Holds the context wrapper until the call has returned, for the same reason as in
				// EnablePeriodicTests.
				global::System.GC.KeepAlive (context);
			}
		}

		static global::System.Delegate? cb_enablePowerCycleOnFailures_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for EnablePowerCycleOnFailures; it builds the delegate once and returns the
		/// cached one after that.
		/// </summary>
		static global::System.Delegate GetEnablePowerCycleOnFailures_Landroid_content_Context_Handler ()
		{
			if (cb_enablePowerCycleOnFailures_Landroid_content_Context_ is null)
				cb_enablePowerCycleOnFailures_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_EnablePowerCycleOnFailures_Landroid_content_Context_);
			return cb_enablePowerCycleOnFailures_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry point for overrides of EnablePowerCycleOnFailures; it borrows both references
		/// and forwards the call to the virtual C# method.
		/// </summary>
		static void n_EnablePowerCycleOnFailures_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.EnablePowerCycleOnFailures (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='processMedicAction' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("processMedicAction", "(Ljava/lang/String;I)V", "GetProcessMedicAction_Ljava_lang_String_IHandler")]
		public virtual unsafe void ProcessMedicAction (string action, int errorCode)
		{
			// Creates a Java string local reference from the managed string. It is not wrapped in
			// any object, so it has to be deleted by hand in the finally block.
			nint native_action = global::Android.Runtime.JNIEnv.NewString (action);
			// Two slots: the Java string reference first, then the int error code.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_action);
			__args [1] = new global::Java.Interop.JniArgumentValue (errorCode);
			try {
				// Virtual void call with the signature (Ljava/lang/String;I)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processMedicAction.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the string reference whether the Java call returned or threw. Without
				// this, repeated calls from one native frame would pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_action);
			}
		}

		/// <summary>
		/// Cached delegate for the ProcessMedicAction callback.
		/// </summary>
		static global::System.Delegate? cb_processMedicAction_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ProcessMedicAction; it builds the delegate on first use.
		/// </summary>
		static global::System.Delegate GetProcessMedicAction_Ljava_lang_String_IHandler ()
		{
			if (cb_processMedicAction_Ljava_lang_String_I is null)
				cb_processMedicAction_Ljava_lang_String_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ProcessMedicAction_Ljava_lang_String_I);
			return cb_processMedicAction_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java entry point for overrides of ProcessMedicAction.
		/// </summary>
		static void n_ProcessMedicAction_Ljava_lang_String_I (nint jnienv, nint native__this, nint native_action, int errorCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of the Java
			// reference, which stays with the caller.
			var action = global::Android.Runtime.JNIEnv.GetString (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Runs the C# override, with Java's error code passed through unchanged.
			__this.ProcessMedicAction (action, errorCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='runScanTest' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("runScanTest", "(Landroid/content/Context;)Z", "GetRunScanTest_Landroid_content_Context_Handler")]
		public virtual unsafe bool RunScanTest (global::Android.Content.Context? context)
		{
			// Single slot for the Context parameter of runScanTest.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context is sent as a zero handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// The Java boolean comes back as a C# bool and is returned as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("runScanTest.(Landroid/content/Context;)Z", this, __args);
				return __rm;
			} finally {
				// Holds the context until the Java call has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		static global::System.Delegate? cb_runScanTest_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RunScanTest; its delegate returns a bool, matching the Z in the JNI
		/// signature.
		/// </summary>
		static global::System.Delegate GetRunScanTest_Landroid_content_Context_Handler ()
		{
			if (cb_runScanTest_Landroid_content_Context_ is null)
				cb_runScanTest_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RunScanTest_Landroid_content_Context_);
			return cb_runScanTest_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry point for overrides of RunScanTest; the returned bool goes back to the Java
		/// caller.
		/// </summary>
		static bool n_RunScanTest_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var __ret = __this.RunScanTest (context);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='runTransmitterTest' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("runTransmitterTest", "(Landroid/content/Context;)Z", "GetRunTransmitterTest_Landroid_content_Context_Handler")]
		public virtual unsafe bool RunTransmitterTest (global::Android.Content.Context? context)
		{
			// Single slot for the Context parameter of runTransmitterTest.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Boolean virtual call with the signature (Landroid/content/Context;)Z.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("runTransmitterTest.(Landroid/content/Context;)Z", this, __args);
				return __rm;
			} finally {
				// Holds the context until the Java call has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		static global::System.Delegate? cb_runTransmitterTest_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RunTransmitterTest; the delegate is cached after the first request.
		/// </summary>
		static global::System.Delegate GetRunTransmitterTest_Landroid_content_Context_Handler ()
		{
			if (cb_runTransmitterTest_Landroid_content_Context_ is null)
				cb_runTransmitterTest_Landroid_content_Context_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RunTransmitterTest_Landroid_content_Context_);
			return cb_runTransmitterTest_Landroid_content_Context_;
		}

		/// <summary>
		/// Java entry point for overrides of RunTransmitterTest; it rebuilds the receiver and the
		/// context from borrowed handles.
		/// </summary>
		static bool n_RunTransmitterTest_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var __ret = __this.RunTransmitterTest (context);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothMedic']/method[@name='setNotificationsEnabled' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setNotificationsEnabled", "(ZI)V", "GetSetNotificationsEnabled_ZIHandler")]
		public virtual unsafe void SetNotificationsEnabled (bool enabled, int icon)
		{
			// Two slots, for the boolean and the int. Both are primitives, so no wrapper needs to
			// be kept alive after the call.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (enabled);
			__args [1] = new global::Java.Interop.JniArgumentValue (icon);
			try {
				// Virtual void call with the signature (ZI)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNotificationsEnabled.(ZI)V", this, __args);
			} finally {
			}
		}

		static global::System.Delegate? cb_setNotificationsEnabled_ZI;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetNotificationsEnabled; it builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetNotificationsEnabled_ZIHandler ()
		{
			if (cb_setNotificationsEnabled_ZI is null)
				cb_setNotificationsEnabled_ZI = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_SetNotificationsEnabled_ZI);
			return cb_setNotificationsEnabled_ZI;
		}

		/// <summary>
		/// Java entry point for overrides of SetNotificationsEnabled. The primitives arrive already
		/// converted, so only the receiver has to be looked up.
		/// </summary>
		static void n_SetNotificationsEnabled_ZI (nint jnienv, nint native__this, bool enabled, int icon)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothMedic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetNotificationsEnabled (enabled, icon);
		}
#pragma warning restore 0169
	}
}


namespace Org.Altbeacon.Bluetooth {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothTestJob", DoNotGenerateAcw=true)]
	public class BluetoothTestJob : global::Android.App.Job.JobService {
		/// <summary>
		/// Member table for the Java BluetoothTestJob class, which is also used by the static
		/// GetJobId and SetOverrideJobId.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/altbeacon/bluetooth/BluetoothTestJob", typeof (global::Org.Altbeacon.Bluetooth.BluetoothTestJob));

		/// <summary>
		/// Hides the class_ref of JobService so that this type's own JNI class handle is returned.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes member lookups for this instance to the BluetoothTestJob table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell this exact wrapper type apart from a managed subclass.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a BluetoothTestJob that Java has already created, using the ownership rule given
		/// by transfer.
		/// </summary>
		protected BluetoothTestJob (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']/constructor[@name='BluetoothTestJob' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BluetoothTestJob () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, for example
			// when the runtime builds the managed peer of an object Java created. Returning early
			// avoids making a second Java object.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Passing GetType() makes the Java object match the actual managed type. A C#
				// subclass therefore gets its own Java peer, and its overrides can be reached from
				// Java.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds this wrapper to the new Java object and takes over the local reference
				// returned by the start step.
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Construction is split into a start step and a finish step so that the managed
				// peer is bound by SetHandle before the Java no-argument constructor can call back
				// into it.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']/method[@name='getJobId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getJobId", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetJobId (global::Android.Content.Context? context)
		{
			// Single slot for the Context argument of the static getJobId.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Static call returning a Java int. The empty connector means Java calls to
				// getJobId never reach managed code.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getJobId.(Landroid/content/Context;)I", __args);
				return __rm;
			} finally {
				// Holds the context until the static call has returned.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']/method[@name='onStartJob' and count(parameter)=1 and parameter[1][@type='android.app.job.JobParameters']]"
		[global::Android.Runtime.Register ("onStartJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStartJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStartJob (global::Android.App.Job.JobParameters? @params)
		{
			// Single slot for the JobParameters argument; a null value is sent as a zero handle.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((@params == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			try {
				// Calls the Java onStartJob of this object and returns its boolean as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStartJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				// Holds the JobParameters wrapper until Java returns.
				global::System.GC.KeepAlive (@params);
			}
		}

		static global::System.Delegate? cb_onStartJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnStartJob, which lets a managed subclass override the job start.
		/// </summary>
		static global::System.Delegate GetOnStartJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStartJob_Landroid_app_job_JobParameters_ is null)
				cb_onStartJob_Landroid_app_job_JobParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnStartJob_Landroid_app_job_JobParameters_);
			return cb_onStartJob_Landroid_app_job_JobParameters_;
		}

		/// <summary>
		/// Java entry point for OnStartJob overrides. The parameters are borrowed, and the bool
		/// result goes back to the Java caller.
		/// </summary>
		static bool n_OnStartJob_Landroid_app_job_JobParameters_ (nint jnienv, nint native__this, nint native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothTestJob> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var params_ = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native__params, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var __ret = __this.OnStartJob (params_);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']/method[@name='onStopJob' and count(parameter)=1 and parameter[1][@type='android.app.job.JobParameters']]"
		[global::Android.Runtime.Register ("onStopJob", "(Landroid/app/job/JobParameters;)Z", "GetOnStopJob_Landroid_app_job_JobParameters_Handler")]
		public override unsafe bool OnStopJob (global::Android.App.Job.JobParameters? @params)
		{
			// Single slot for the JobParameters argument of onStopJob.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((@params == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
			try {
				// Calls the Java onStopJob and returns its boolean as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onStopJob.(Landroid/app/job/JobParameters;)Z", this, __args);
				return __rm;
			} finally {
				// Holds the JobParameters wrapper until the call has returned.
				global::System.GC.KeepAlive (@params);
			}
		}

		static global::System.Delegate? cb_onStopJob_Landroid_app_job_JobParameters_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnStopJob; its delegate is cached after the first call.
		/// </summary>
		static global::System.Delegate GetOnStopJob_Landroid_app_job_JobParameters_Handler ()
		{
			if (cb_onStopJob_Landroid_app_job_JobParameters_ is null)
				cb_onStopJob_Landroid_app_job_JobParameters_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnStopJob_Landroid_app_job_JobParameters_);
			return cb_onStopJob_Landroid_app_job_JobParameters_;
		}

		/// <summary>
		/// Java entry point for OnStopJob overrides; params_ is null if Java passed null.
		/// </summary>
		static bool n_OnStopJob_Landroid_app_job_JobParameters_ (nint jnienv, nint native__this, nint native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothTestJob> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var params_ = global::Java.Lang.Object.GetObject<global::Android.App.Job.JobParameters> (native__params, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var __ret = __this.OnStopJob (params_);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothTestJob']/method[@name='setOverrideJobId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setOverrideJobId", "(I)V", "")]
		public static unsafe void SetOverrideJobId (int id)
		{
			// The id is passed as a Java int. No KeepAlive is needed because no object handle is
			// involved.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (id);
			try {
				// Static void call with the signature (I)V.
				_members.StaticMethods.InvokeVoidMethod ("setOverrideJobId.(I)V", __args);
			} finally {
			}
		}
	}
}


namespace Org.Altbeacon.Bluetooth {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/Pdu", DoNotGenerateAcw=true)]
	public class Pdu : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java Pdu class, shared by the constructor, the getters and Parse.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/altbeacon/bluetooth/Pdu", typeof (global::Org.Altbeacon.Bluetooth.Pdu));

		/// <summary>
		/// Hides the base class_ref so that the Pdu JNI class handle is returned.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes member lookups for this instance to the Pdu table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell this exact wrapper type apart from a managed subclass.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Pdu reference that Java already holds, such as the result of Parse.
		/// </summary>
		protected Pdu (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/constructor[@name='Pdu' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Pdu () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this instance, so
			// construction stops here.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Starts a Java Pdu of the runtime type, so a C# subclass gets a matching Java
				// peer.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the wrapper to the new Java object and takes over its local reference.
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor once the managed peer is registered.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/field[@name='GATT_SERVICE_UUID_128_BIT_PDU_TYPE']"
		[global::Android.Runtime.Register ("GATT_SERVICE_UUID_128_BIT_PDU_TYPE")]
		public const sbyte GattServiceUuid128BitPduType = 33;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/field[@name='GATT_SERVICE_UUID_PDU_TYPE']"
		[global::Android.Runtime.Register ("GATT_SERVICE_UUID_PDU_TYPE")]
		public const sbyte GattServiceUuidPduType = 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/field[@name='MANUFACTURER_DATA_PDU_TYPE']"
		[global::Android.Runtime.Register ("MANUFACTURER_DATA_PDU_TYPE")]
		public const sbyte ManufacturerDataPduType = -1;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getActualLength' and count(parameter)=0]"
		public virtual unsafe int ActualLength {
			// Getter that reads getActualLength from Java on each access; nothing is cached on the
			// managed side.
			[global::Android.Runtime.Register ("getActualLength", "()I", "GetGetActualLengthHandler")]
			get {
				try {
					// Int virtual call with no arguments, so the argument pointer is null.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getActualLength.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getActualLength;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the ActualLength getter, so that a managed override can answer Java calls
		/// to getActualLength.
		/// </summary>
		static global::System.Delegate GetGetActualLengthHandler ()
		{
			if (cb_getActualLength is null)
				cb_getActualLength = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetActualLength);
			return cb_getActualLength;
		}

		/// <summary>
		/// Java entry point that reads the virtual property and returns it to the Java caller.
		/// </summary>
		static int n_GetActualLength (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ActualLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getDeclaredLength' and count(parameter)=0]"
		public virtual unsafe int DeclaredLength {
			// Getter that reads getDeclaredLength from Java on each access.
			[global::Android.Runtime.Register ("getDeclaredLength", "()I", "GetGetDeclaredLengthHandler")]
			get {
				try {
					// Int virtual call with no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDeclaredLength.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getDeclaredLength;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the DeclaredLength getter; it builds its delegate once.
		/// </summary>
		static global::System.Delegate GetGetDeclaredLengthHandler ()
		{
			if (cb_getDeclaredLength is null)
				cb_getDeclaredLength = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeclaredLength);
			return cb_getDeclaredLength;
		}

		/// <summary>
		/// Java entry point that returns the value of the managed DeclaredLength property.
		/// </summary>
		static int n_GetDeclaredLength (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.DeclaredLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getEndIndex' and count(parameter)=0]"
		public virtual unsafe int EndIndex {
			// Getter that reads getEndIndex from Java on each access.
			[global::Android.Runtime.Register ("getEndIndex", "()I", "GetGetEndIndexHandler")]
			get {
				try {
					// Int virtual call with the signature ()I.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getEndIndex.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getEndIndex;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the EndIndex getter.
		/// </summary>
		static global::System.Delegate GetGetEndIndexHandler ()
		{
			if (cb_getEndIndex is null)
				cb_getEndIndex = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEndIndex);
			return cb_getEndIndex;
		}

		/// <summary>
		/// Java entry point for EndIndex overrides.
		/// </summary>
		static int n_GetEndIndex (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.EndIndex;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getStartIndex' and count(parameter)=0]"
		public virtual unsafe int StartIndex {
			// Getter that reads getStartIndex from Java on each access.
			[global::Android.Runtime.Register ("getStartIndex", "()I", "GetGetStartIndexHandler")]
			get {
				try {
					// Int virtual call with no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getStartIndex.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getStartIndex;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the StartIndex getter.
		/// </summary>
		static global::System.Delegate GetGetStartIndexHandler ()
		{
			if (cb_getStartIndex is null)
				cb_getStartIndex = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartIndex);
			return cb_getStartIndex;
		}

		/// <summary>
		/// Java entry point for StartIndex overrides.
		/// </summary>
		static int n_GetStartIndex (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.StartIndex;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe sbyte Type {
			// A Java byte is signed, so this getter returns sbyte, with a range of -128 to 127,
			// rather than byte.
			[global::Android.Runtime.Register ("getType", "()B", "GetGetTypeHandler")]
			get {
				try {
					// Reads the Java byte through the SByte call that matches the B in the
					// signature ()B.
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod ("getType.()B", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the Type getter; its delegate returns an sbyte.
		/// </summary>
		static global::System.Delegate GetGetTypeHandler ()
		{
			if (cb_getType is null)
				cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Java entry point that returns the managed Type value as a Java byte.
		/// </summary>
		static sbyte n_GetType (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;", "")]
		public static unsafe global::Org.Altbeacon.Bluetooth.Pdu Parse (byte[] bytes, int startIndex)
		{
			// Copies the managed bytes into a new Java byte array, held as a local reference that
			// the finally block frees.
			nint native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Slot 0 holds the array reference and slot 1 holds the start offset, in the order of
			// ([BI).
			__args [0] = new global::Java.Interop.JniArgumentValue (native_bytes);
			__args [1] = new global::Java.Interop.JniArgumentValue (startIndex);
			try {
				// Static call that returns a Java Pdu reference, or null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parse.([BI)Lorg/altbeacon/bluetooth/Pdu;", __args);
				// Takes over the returned local reference; a null result becomes a null managed
				// Pdu.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.Pdu> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the delete are skipped when the caller passed a null array.
				if (bytes != null) {
					// Copies the Java array back into bytes, so any write the Java parse makes
					// shows up to the caller; if Java changed element 0, bytes[0] now holds the
					// new value.
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					// Frees the temporary Java array once its contents have been copied back.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the managed array reachable until the copy-back above is finished.
				global::System.GC.KeepAlive (bytes);
			}
		}
	}
}
#pragma warning restore 1591
