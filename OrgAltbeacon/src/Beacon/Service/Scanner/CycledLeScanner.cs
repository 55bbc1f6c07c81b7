/*
 * Exposes a Java Bluetooth scan-cycling class to .NET code as an abstract managed class. Calls go
 * two ways. Managed to Java: each managed member builds a JNI argument array and calls the Java
 * method, or reads or writes the Java field, named by a "name.signature" id resolved through the
 * shared _members table. Java to managed: Register attributes name a static handler that builds a
 * delegate once; the delegate's n_ method finds the managed wrapper for the Java object and calls
 * the virtual or abstract member, so a managed subclass override runs when Java calls that method.
 * The one constant is 1800000 milliseconds, which is 30 minutes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service.Scanner
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	public abstract class CycledLeScanner : global::Java.Lang.Object {
		/// <summary>
		/// Per-type member table keyed on the Java class name; every method, constructor and field
		/// lookup below goes through it, using "name.signature" strings such as "start.()V", so a
		/// typo in one of those strings fails only when that member is first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/scanner/CycledLeScanner", typeof (CycledLeScanner));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same table; the new modifier hides the
		/// base class's member of the same name rather than overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's member table to the base Java.Lang.Object, so base-class calls
		/// resolve against this Java class instead of a more general one.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle reported to the base runtime, which uses it together with
		/// ThresholdType when dispatching calls on instances of this type or its subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref, read from the member table on every access.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type reported alongside ThresholdClass; it is the type registered with _members,
		/// not the runtime type of a subclass instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(CycledLeScanner) given to _members, so subclasses see
			// this base type here.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CycledLeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/constructor[@name='CycledLeScanner' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		protected unsafe CycledLeScanner (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java creates an instance of a managed subclass, the wrapper already has a
			// handle by the time this runs, so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The try only exists so the finally can keep the argument wrappers alive until every
			// JNI call has returned.
			try {
				// Six slots, filled in the exact order of the signature "(Context, long, long,
				// boolean, CycledLeScanCallback, BluetoothCrashResolver)"; a different order would
				// pass values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null context becomes IntPtr.Zero, which Java receives as null; what the Java
				// constructor does with null is decided on the Java side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The two periods are passed as Java longs unchanged; no range check is made here,
				// so zero or negative values reach Java as given.
				__args [1] = new JniArgumentValue (scanPeriod);
				__args [2] = new JniArgumentValue (betweenScanPeriod);
				__args [3] = new JniArgumentValue (backgroundFlag);
				// The callback interface is cast to Java.Lang.Object to reach its handle, so an
				// implementation must also derive from Java.Lang.Object or the cast throws.
				__args [4] = new JniArgumentValue ((cycledLeScanCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
				__args [5] = new JniArgumentValue ((crashResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
				// Passing GetType() instead of this base type lets a managed subclass get its own
				// Java peer class, so Java sees the subclass's overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", GetType (), __args);
				// The handle must be set before FinishCreateInstance so the wrapper is already
				// usable when the Java constructor runs and possibly calls back into managed
				// overrides; TransferLocalRef hands the local reference over to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object just allocated, using the same six
				// arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", this, __args);
			} finally {
				// Keeps the three wrappers reachable until after the JNI calls, so the garbage
				// collector cannot finalize them and release their handles while Java still reads
				// them.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (cycledLeScanCallback);
				global::System.GC.KeepAlive (crashResolver);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getBluetoothAdapter; null until the handler
		/// below first runs.
		/// </summary>
		static Delegate cb_getBluetoothAdapter;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the getter's Register attribute; the runtime calls it
		/// when binding the Java method, and it builds the delegate once and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetGetBluetoothAdapterHandler ()
		{
			if (cb_getBluetoothAdapter == null)
				cb_getBluetoothAdapter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBluetoothAdapter);
			return cb_getBluetoothAdapter;
		}

		/// <summary>
		/// Java entry point: finds the managed wrapper without taking ownership of the Java
		/// reference, reads the possibly overridden property, and returns a new local reference
		/// that Java then owns; a null adapter is returned as zero, which Java sees as null.
		/// </summary>
		static IntPtr n_GetBluetoothAdapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BluetoothAdapter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getBluetoothAdapter' and count(parameter)=0]"
		protected virtual unsafe global::Android.Bluetooth.BluetoothAdapter? BluetoothAdapter {
			// Binds this getter to the Java getBluetoothAdapter method, so a managed override of
			// the property answers calls made from Java.
			[Register ("getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;", "GetGetBluetoothAdapterHandler")]
			get {
				const string __id = "getBluetoothAdapter.()Landroid/bluetooth/BluetoothAdapter;";
				try {
					// Virtual call with no arguments, so a Java-side override in a subclass is the
					// one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the returned local reference; a null result gives a
					// null property value, hence the nullable type.
					return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed reads of the distinct-packets flag.
		/// </summary>
		static Delegate cb_getDistinctPacketsDetectedPerScan;
#pragma warning disable 0169
		static Delegate GetGetDistinctPacketsDetectedPerScanHandler ()
		{
			if (cb_getDistinctPacketsDetectedPerScan == null)
				cb_getDistinctPacketsDetectedPerScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDistinctPacketsDetectedPerScan);
			return cb_getDistinctPacketsDetectedPerScan;
		}

		/// <summary>
		/// Booleans cross JNI as plain values, so the flag is returned directly with no reference
		/// handling.
		/// </summary>
		static bool n_GetDistinctPacketsDetectedPerScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DistinctPacketsDetectedPerScan;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed writes of the same flag.
		/// </summary>
		static Delegate cb_setDistinctPacketsDetectedPerScan_Z;
#pragma warning disable 0169
		static Delegate GetSetDistinctPacketsDetectedPerScan_ZHandler ()
		{
			if (cb_setDistinctPacketsDetectedPerScan_Z == null)
				cb_setDistinctPacketsDetectedPerScan_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDistinctPacketsDetectedPerScan_Z);
			return cb_setDistinctPacketsDetectedPerScan_Z;
		}

		/// <summary>
		/// Routes a Java call of the setter to the managed property setter, so a subclass override
		/// of the setter sees writes made from Java too.
		/// </summary>
		static void n_SetDistinctPacketsDetectedPerScan_Z (IntPtr jnienv, IntPtr native__this, bool detected)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DistinctPacketsDetectedPerScan = detected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getDistinctPacketsDetectedPerScan' and count(parameter)=0]"
		public virtual unsafe bool DistinctPacketsDetectedPerScan {
			// Getter and setter each carry their own Register entry because Java has two separate
			// methods, each with its own handler.
			[Register ("getDistinctPacketsDetectedPerScan", "()Z", "GetGetDistinctPacketsDetectedPerScanHandler")]
			get {
				const string __id = "getDistinctPacketsDetectedPerScan.()Z";
				try {
					// Virtual Java call returning a boolean; a Java-side override of the getter
					// decides the value.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDistinctPacketsDetectedPerScan", "(Z)V", "GetSetDistinctPacketsDetectedPerScan_ZHandler")]
			set {
				const string __id = "setDistinctPacketsDetectedPerScan.(Z)V";
				try {
					// A one-slot array holds the single boolean the "(Z)V" signature expects.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBackgroundFlag']"
		[Register ("mBackgroundFlag")]
		protected bool MBackgroundFlag {
			// Reads the Java field mBackgroundFlag directly instead of calling a method; no
			// managed copy is kept, so each read sees the current Java value.
			get {
				// In field ids the part after the dot is the JNI type code; Z is boolean.
				const string __id = "mBackgroundFlag.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			// Writes straight into the Java field, so Java code reading mBackgroundFlag sees the
			// new value at once.
			set {
				const string __id = "mBackgroundFlag.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBetweenScanPeriod']"
		[Register ("mBetweenScanPeriod")]
		protected long MBetweenScanPeriod {
			// J in the id marks a Java long; the value comes back as a 64-bit integer with no
			// conversion.
			get {
				const string __id = "mBetweenScanPeriod.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			// Writes the long into the Java field with no range check; zero or negative values are
			// stored as given.
			set {
				const string __id = "mBetweenScanPeriod.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBluetoothCrashResolver']"
		[Register ("mBluetoothCrashResolver")]
		protected global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver MBluetoothCrashResolver {
			// Reads the object field as a local reference and wraps it; the wrapper takes over
			// that reference.
			get {
				const string __id = "mBluetoothCrashResolver.Lorg/altbeacon/bluetooth/BluetoothCrashResolver;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The trailing ! only silences the compiler's nullability warning and makes no
				// runtime check, so a null Java field still yields null here.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Stores a wrapper's Java object into the field; a null value becomes a zero handle
			// and sets the Java field to null.
			set {
				const string __id = "mBluetoothCrashResolver.Lorg/altbeacon/bluetooth/BluetoothCrashResolver;";
				// Makes a new local reference for the JNI call so the value's own handle is not
				// handed over.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the temporary local reference in finally frees it even if SetValue
					// throws; the Java field keeps its own reference to the object, so the object
					// is not released.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
			// Reads the stored Android Context from the Java field mContext and wraps it.
			get {
				const string __id = "mContext.Landroid/content/Context;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Replaces the Java field's Context; the temporary local reference is freed below
			// whether or not the write succeeds.
			set {
				const string __id = "mContext.Landroid/content/Context;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mCycledLeScanCallback']"
		[Register ("mCycledLeScanCallback")]
		protected global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback MCycledLeScanCallback {
			// Reads the callback field; the result is exposed through the ICycledLeScanCallback
			// interface rather than a concrete type.
			get {
				const string __id = "mCycledLeScanCallback.Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Writes the callback field using the same temporary-reference pattern as the other
			// object fields.
			set {
				const string __id = "mCycledLeScanCallback.Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mHandler']"
		[Register ("mHandler")]
		protected global::Android.OS.Handler MHandler {
			// Reads the Java field mHandler, which holds an Android Handler, and wraps it.
			get {
				const string __id = "mHandler.Landroid/os/Handler;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Replaces the Java handler field; the same local-reference cleanup applies as for the
			// other object fields.
			set {
				const string __id = "mHandler.Landroid/os/Handler;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mNextScanCycleStartTime']"
		[Register ("mNextScanCycleStartTime")]
		protected long MNextScanCycleStartTime {
			// Reads the Java long field mNextScanCycleStartTime; the unit and time base are
			// whatever the Java code stores there.
			get {
				const string __id = "mNextScanCycleStartTime.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			// Writes the start time straight into the Java field; nothing here adjusts or checks
			// it.
			set {
				const string __id = "mNextScanCycleStartTime.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mRestartNeeded']"
		[Register ("mRestartNeeded")]
		protected bool MRestartNeeded {
			// Reads the Java boolean field mRestartNeeded on each access.
			get {
				const string __id = "mRestartNeeded.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			// Sets the Java field mRestartNeeded; Java code reading it sees the change at once.
			set {
				const string __id = "mRestartNeeded.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanHandler']"
		[Register ("mScanHandler")]
		protected global::Android.OS.Handler MScanHandler {
			// Reads mScanHandler, a second Android Handler field kept separate from mHandler in
			// the Java object.
			get {
				const string __id = "mScanHandler.Landroid/os/Handler;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Replaces mScanHandler, creating and then freeing a temporary local reference for the
			// call.
			set {
				const string __id = "mScanHandler.Landroid/os/Handler;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanningPaused']"
		[Register ("mScanningPaused")]
		protected bool MScanningPaused {
			// Reads the Java boolean field mScanningPaused directly.
			get {
				const string __id = "mScanningPaused.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			// Writes mScanningPaused into the Java object with no managed-side copy.
			set {
				const string __id = "mScanningPaused.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getWakeUpOperation.
		/// </summary>
		static Delegate cb_getWakeUpOperation;
#pragma warning disable 0169
		static Delegate GetGetWakeUpOperationHandler ()
		{
			if (cb_getWakeUpOperation == null)
				cb_getWakeUpOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWakeUpOperation);
			return cb_getWakeUpOperation;
		}

		/// <summary>
		/// Returns the managed property's PendingIntent to Java as a new local reference; null
		/// becomes zero.
		/// </summary>
		static IntPtr n_GetWakeUpOperation (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WakeUpOperation);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getWakeUpOperation' and count(parameter)=0]"
		protected virtual unsafe global::Android.App.PendingIntent WakeUpOperation {
			// Binding the getter to Java lets a managed override supply the PendingIntent that
			// Java code receives.
			[Register ("getWakeUpOperation", "()Landroid/app/PendingIntent;", "GetGetWakeUpOperationHandler")]
			get {
				const string __id = "getWakeUpOperation.()Landroid/app/PendingIntent;";
				try {
					// Virtual Java call, so the most derived Java or managed implementation
					// produces the result.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the returned local reference; the property is not marked
					// nullable, but a null Java result still gives null.
					return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of cancelAlarmOnUserSwitch.
		/// </summary>
		static Delegate cb_cancelAlarmOnUserSwitch;
#pragma warning disable 0169
		static Delegate GetCancelAlarmOnUserSwitchHandler ()
		{
			if (cb_cancelAlarmOnUserSwitch == null)
				cb_cancelAlarmOnUserSwitch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAlarmOnUserSwitch);
			return cb_cancelAlarmOnUserSwitch;
		}

		/// <summary>
		/// Forwards a Java call of cancelAlarmOnUserSwitch to the managed virtual method, so a
		/// subclass override runs.
		/// </summary>
		static void n_CancelAlarmOnUserSwitch (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelAlarmOnUserSwitch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cancelAlarmOnUserSwitch' and count(parameter)=0]"
		[Register ("cancelAlarmOnUserSwitch", "()V", "GetCancelAlarmOnUserSwitchHandler")]
		protected virtual unsafe void CancelAlarmOnUserSwitch ()
		{
			const string __id = "cancelAlarmOnUserSwitch.()V";
			try {
				// No arguments, so null is passed for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of cancelWakeUpAlarm.
		/// </summary>
		static Delegate cb_cancelWakeUpAlarm;
#pragma warning disable 0169
		static Delegate GetCancelWakeUpAlarmHandler ()
		{
			if (cb_cancelWakeUpAlarm == null)
				cb_cancelWakeUpAlarm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelWakeUpAlarm);
			return cb_cancelWakeUpAlarm;
		}

		/// <summary>
		/// Java entry point that routes cancelWakeUpAlarm to the managed virtual method.
		/// </summary>
		static void n_CancelWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelWakeUpAlarm ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cancelWakeUpAlarm' and count(parameter)=0]"
		[Register ("cancelWakeUpAlarm", "()V", "GetCancelWakeUpAlarmHandler")]
		protected virtual unsafe void CancelWakeUpAlarm ()
		{
			const string __id = "cancelWakeUpAlarm.()V";
			try {
				// Virtual call; a managed subclass that overrides this and does not call base
				// skips the Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of cleanupCancelAlarmOnUserSwitch.
		/// </summary>
		static Delegate cb_cleanupCancelAlarmOnUserSwitch;
#pragma warning disable 0169
		static Delegate GetCleanupCancelAlarmOnUserSwitchHandler ()
		{
			if (cb_cleanupCancelAlarmOnUserSwitch == null)
				cb_cleanupCancelAlarmOnUserSwitch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CleanupCancelAlarmOnUserSwitch);
			return cb_cleanupCancelAlarmOnUserSwitch;
		}

		/// <summary>
		/// Routes the Java call to the managed virtual method on the wrapper for the Java object.
		/// </summary>
		static void n_CleanupCancelAlarmOnUserSwitch (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CleanupCancelAlarmOnUserSwitch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cleanupCancelAlarmOnUserSwitch' and count(parameter)=0]"
		[Register ("cleanupCancelAlarmOnUserSwitch", "()V", "GetCleanupCancelAlarmOnUserSwitchHandler")]
		protected virtual unsafe void CleanupCancelAlarmOnUserSwitch ()
		{
			const string __id = "cleanupCancelAlarmOnUserSwitch.()V";
			try {
				// Calls the Java implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='createScanner' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='boolean'] and parameter[5][@type='org.altbeacon.beacon.service.scanner.CycledLeScanCallback'] and parameter[6][@type='org.altbeacon.bluetooth.BluetoothCrashResolver']]"
		[Register ("createScanner", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner? CreateScanner (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, global::Org.Altbeacon.Beacon.Service.Scanner.ICycledLeScanCallback cycledLeScanCallback, global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver crashResolver)
		{
			// Static factory: calls the Java static method createScanner with the same six
			// constructor arguments, and Java returns the scanner object; no managed instance is
			// needed.
			try {
				// Same argument layout and null handling as the constructor; the order must match
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (scanPeriod);
				__args [2] = new JniArgumentValue (betweenScanPeriod);
				__args [3] = new JniArgumentValue (backgroundFlag);
				__args [4] = new JniArgumentValue ((cycledLeScanCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cycledLeScanCallback).Handle);
				__args [5] = new JniArgumentValue ((crashResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashResolver).Handle);
			// Invoked through StaticMethods because createScanner is a static Java method.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createScanner.(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;", __args);
			// Wraps whatever Java object comes back as a CycledLeScanner and takes over its local
			// reference; a null return gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers alive until the static call has returned.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (cycledLeScanCallback);
				global::System.GC.KeepAlive (crashResolver);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of deferScanIfNeeded.
		/// </summary>
		static Delegate cb_deferScanIfNeeded;
#pragma warning disable 0169
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeferScanIfNeeded);
			return cb_deferScanIfNeeded;
		}

		/// <summary>
		/// Calls the abstract method, so the result always comes from a managed subclass and is
		/// returned to Java as a plain boolean.
		/// </summary>
		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeferScanIfNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract with no Java call: a managed subclass must implement it, and the Register entry
		/// makes Java calls of deferScanIfNeeded reach that implementation.
		/// </summary>
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected abstract bool DeferScanIfNeeded ();

		/// <summary>
		/// Cached delegate for Java-to-managed calls of destroy.
		/// </summary>
		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Routes a Java destroy call to the managed virtual Destroy.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Destroy ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			try {
				// Invokes the Java destroy method on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of finishScan.
		/// </summary>
		static Delegate cb_finishScan;
#pragma warning disable 0169
		static Delegate GetFinishScanHandler ()
		{
			if (cb_finishScan == null)
				cb_finishScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinishScan);
			return cb_finishScan;
		}

		/// <summary>
		/// Calls the abstract FinishScan, so the managed subclass implementation runs.
		/// </summary>
		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FinishScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a managed subclass must supply it; Java calls of finishScan arrive here
		/// through the handler.
		/// </summary>
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected abstract void FinishScan ();

		/// <summary>
		/// Cached delegate for Java-to-managed calls of scanLeDevice, which takes a boxed Java
		/// Boolean.
		/// </summary>
		static Delegate cb_scanLeDevice_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetScanLeDevice_Ljava_lang_Boolean_Handler ()
		{
			if (cb_scanLeDevice_Ljava_lang_Boolean_ == null)
				cb_scanLeDevice_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScanLeDevice_Ljava_lang_Boolean_);
			return cb_scanLeDevice_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// The enable argument arrives as an object reference, not a primitive, because the Java
		/// parameter is java.lang.Boolean.
		/// </summary>
		static void n_ScanLeDevice_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enable)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller's Boolean without taking its reference; a null Java argument gives
			// null here.
			global::Java.Lang.Boolean? enable = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_enable, JniHandleOwnership.DoNotTransfer);
			// The ! only quiets the compiler, so a null from Java is passed on as null.
			__this.ScanLeDevice (enable!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scanLeDevice' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("scanLeDevice", "(Ljava/lang/Boolean;)V", "GetScanLeDevice_Ljava_lang_Boolean_Handler")]
		protected virtual unsafe void ScanLeDevice (global::Java.Lang.Boolean? enable)
		{
			const string __id = "scanLeDevice.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null enable is sent to Java as null; any non-null value goes as a Java Boolean
				// object.
				__args [0] = new JniArgumentValue ((enable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) enable).Handle);
				// Virtual call, so a subclass's Java or managed override handles the request.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Boolean wrapper alive until the Java call has returned.
				global::System.GC.KeepAlive (enable);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of scheduleScanCycleStop.
		/// </summary>
		static Delegate cb_scheduleScanCycleStop;
#pragma warning disable 0169
		static Delegate GetScheduleScanCycleStopHandler ()
		{
			if (cb_scheduleScanCycleStop == null)
				cb_scheduleScanCycleStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ScheduleScanCycleStop);
			return cb_scheduleScanCycleStop;
		}

		/// <summary>
		/// Forwards a Java call of scheduleScanCycleStop to the managed virtual method.
		/// </summary>
		static void n_ScheduleScanCycleStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScheduleScanCycleStop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scheduleScanCycleStop' and count(parameter)=0]"
		[Register ("scheduleScanCycleStop", "()V", "GetScheduleScanCycleStopHandler")]
		protected virtual unsafe void ScheduleScanCycleStop ()
		{
			const string __id = "scheduleScanCycleStop.()V";
			try {
				// Invokes the Java implementation with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setLongScanForcingEnabled.
		/// </summary>
		static Delegate cb_setLongScanForcingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLongScanForcingEnabled_ZHandler ()
		{
			if (cb_setLongScanForcingEnabled_Z == null)
				cb_setLongScanForcingEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLongScanForcingEnabled_Z);
			return cb_setLongScanForcingEnabled_Z;
		}

		/// <summary>
		/// Passes the Java boolean straight through to the managed virtual method.
		/// </summary>
		static void n_SetLongScanForcingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLongScanForcingEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setLongScanForcingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLongScanForcingEnabled", "(Z)V", "GetSetLongScanForcingEnabled_ZHandler")]
		public virtual unsafe void SetLongScanForcingEnabled (bool enabled)
		{
			const string __id = "setLongScanForcingEnabled.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single boolean fills the one slot that "(Z)V" expects.
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setScanPeriods.
		/// </summary>
		static Delegate cb_setScanPeriods_JJZ;
#pragma warning disable 0169
		static Delegate GetSetScanPeriods_JJZHandler ()
		{
			if (cb_setScanPeriods_JJZ == null)
				cb_setScanPeriods_JJZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJZ_V) n_SetScanPeriods_JJZ);
			return cb_setScanPeriods_JJZ;
		}

		/// <summary>
		/// Receives the two longs and the boolean as plain values and forwards them in the same
		/// order.
		/// </summary>
		static void n_SetScanPeriods_JJZ (IntPtr jnienv, IntPtr native__this, long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScanPeriods (scanPeriod, betweenScanPeriod, backgroundFlag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setScanPeriods' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[Register ("setScanPeriods", "(JJZ)V", "GetSetScanPeriods_JJZHandler")]
		public virtual unsafe void SetScanPeriods (long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			const string __id = "setScanPeriods.(JJZ)V";
			try {
				// Three slots in the "(JJZ)V" order: scan period, between-scan period, background
				// flag; swapping the two longs would silently swap the periods.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (scanPeriod);
				__args [1] = new JniArgumentValue (betweenScanPeriod);
				__args [2] = new JniArgumentValue (backgroundFlag);
				// The new periods take effect only through the Java method; the managed object
				// stores nothing itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setWakeUpAlarm.
		/// </summary>
		static Delegate cb_setWakeUpAlarm;
#pragma warning disable 0169
		static Delegate GetSetWakeUpAlarmHandler ()
		{
			if (cb_setWakeUpAlarm == null)
				cb_setWakeUpAlarm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetWakeUpAlarm);
			return cb_setWakeUpAlarm;
		}

		/// <summary>
		/// Routes Java's setWakeUpAlarm call to the managed virtual method.
		/// </summary>
		static void n_SetWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetWakeUpAlarm ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setWakeUpAlarm' and count(parameter)=0]"
		[Register ("setWakeUpAlarm", "()V", "GetSetWakeUpAlarmHandler")]
		protected virtual unsafe void SetWakeUpAlarm ()
		{
			const string __id = "setWakeUpAlarm.()V";
			try {
				// Invokes the Java setWakeUpAlarm implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of start.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Forwards a Java start call to the managed virtual Start.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			const string __id = "start.()V";
			try {
				// Calls Java start; the subclass's abstract StartScan is only ever reached through
				// Java calling back into managed code.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of startScan.
		/// </summary>
		static Delegate cb_startScan;
#pragma warning disable 0169
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScan);
			return cb_startScan;
		}

		/// <summary>
		/// Calls the abstract StartScan, so the managed subclass implementation handles it.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract with no Java body here; a managed subclass must implement it.
		/// </summary>
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected abstract void StartScan ();

		/// <summary>
		/// Cached delegate for Java-to-managed calls of stop.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Forwards a Java stop call to the managed virtual Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				// Calls the Java stop method on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of stopScan.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Calls the abstract StopScan, so the managed subclass implementation runs.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a managed subclass must implement it; Java calls of stopScan reach it
		/// through the handler above.
		/// </summary>
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected abstract void StopScan ();

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='ANDROID_N_MAX_SCAN_DURATION_MILLIS']"
		[Register ("ANDROID_N_MAX_SCAN_DURATION_MILLIS")]
		public const long AndroidNMaxScanDurationMillis = (long) 1800000;
	}
}
