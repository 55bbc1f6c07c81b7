/*
 * Exposes the Java class org.altbeacon.bluetooth.BluetoothCrashResolver to managed code: it is
 * built from an Android Context and offers counts and flags about detected crashes and recovery,
 * plus actions such as Start, Stop, CrashDetected, ForceFlush and NotifyScannedDevice. Each public
 * member calls the Java method of the same name through _members, using a fixed name-and-signature
 * id. Each member also has a lazily cached static delegate and a static n_ method named in its
 * Register attribute, so calls made from Java reach the managed virtual and any managed override
 * of it. The nested IUpdateNotifier interface and IUpdateNotifierInvoker let a Java UpdateNotifier
 * be used as a managed object and passed to SetUpdateNotifier.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Bluetooth {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothCrashResolver", DoNotGenerateAcw=true)]
	public class BluetoothCrashResolver : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member below; each Java method is resolved by the name-and-signature
		/// string the member passes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BluetoothCrashResolver", typeof (BluetoothCrashResolver));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object given by javaReference; transfer says whether this peer
		/// takes over that reference.
		/// </summary>
		protected BluetoothCrashResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BluetoothCrashResolver (global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound this instance to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference rather than failing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Ownership of the new object's local reference passes to this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			// Keeps context alive until the Java constructor has run, since only its raw handle
			// was passed.
			GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached callback delegate, created on first use by the handler method below and reused
		/// for every later request.
		/// </summary>
		static Delegate? cb_getDetectedCrashCount;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on DetectedCrashCount, which is how the runtime finds it
		/// when binding Java's getDetectedCrashCount to managed code.
		/// </summary>
		static Delegate GetGetDetectedCrashCountHandler ()
		{
			if (cb_getDetectedCrashCount == null)
				cb_getDetectedCrashCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDetectedCrashCount);
			return cb_getDetectedCrashCount;
		}

		/// <summary>
		/// Called from Java: maps the Java this to its managed peer without taking the reference
		/// and returns the virtual property, so a managed subclass override supplies the value.
		/// </summary>
		static int n_GetDetectedCrashCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DetectedCrashCount;
		}
#pragma warning restore 0169

		public virtual unsafe int DetectedCrashCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='getDetectedCrashCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDetectedCrashCount", "()I", "GetGetDetectedCrashCountHandler")]
			get {
				const string __id = "getDetectedCrashCount.()I";
				try {
					// Calls Java's int-returning getDetectedCrashCount, signature ()I, on this
					// object with no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_isLastRecoverySucceeded;
#pragma warning disable 0169
		static Delegate GetIsLastRecoverySucceededHandler ()
		{
			if (cb_isLastRecoverySucceeded == null)
				cb_isLastRecoverySucceeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLastRecoverySucceeded);
			return cb_isLastRecoverySucceeded;
		}

		static bool n_IsLastRecoverySucceeded (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLastRecoverySucceeded;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsLastRecoverySucceeded {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='isLastRecoverySucceeded' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLastRecoverySucceeded", "()Z", "GetIsLastRecoverySucceededHandler")]
			get {
				const string __id = "isLastRecoverySucceeded.()Z";
				try {
					// A Java boolean result, signature letter Z, maps directly to bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_isRecoveryInProgress;
#pragma warning disable 0169
		static Delegate GetIsRecoveryInProgressHandler ()
		{
			if (cb_isRecoveryInProgress == null)
				cb_isRecoveryInProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRecoveryInProgress);
			return cb_isRecoveryInProgress;
		}

		static bool n_IsRecoveryInProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRecoveryInProgress;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsRecoveryInProgress {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='isRecoveryInProgress' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isRecoveryInProgress", "()Z", "GetIsRecoveryInProgressHandler")]
			get {
				const string __id = "isRecoveryInProgress.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getLastBluetoothCrashDetectionTime;
#pragma warning disable 0169
		static Delegate GetGetLastBluetoothCrashDetectionTimeHandler ()
		{
			if (cb_getLastBluetoothCrashDetectionTime == null)
				cb_getLastBluetoothCrashDetectionTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastBluetoothCrashDetectionTime);
			return cb_getLastBluetoothCrashDetectionTime;
		}

		static long n_GetLastBluetoothCrashDetectionTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastBluetoothCrashDetectionTime;
		}
#pragma warning restore 0169

		public virtual unsafe long LastBluetoothCrashDetectionTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='getLastBluetoothCrashDetectionTime' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLastBluetoothCrashDetectionTime", "()J", "GetGetLastBluetoothCrashDetectionTimeHandler")]
			get {
				const string __id = "getLastBluetoothCrashDetectionTime.()J";
				try {
					// The J return type is a 64-bit Java long, read with the Int64 call; what the
					// number measures is decided on the Java side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getRecoveryAttemptCount;
#pragma warning disable 0169
		static Delegate GetGetRecoveryAttemptCountHandler ()
		{
			if (cb_getRecoveryAttemptCount == null)
				cb_getRecoveryAttemptCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRecoveryAttemptCount);
			return cb_getRecoveryAttemptCount;
		}

		static int n_GetRecoveryAttemptCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RecoveryAttemptCount;
		}
#pragma warning restore 0169

		public virtual unsafe int RecoveryAttemptCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='getRecoveryAttemptCount' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRecoveryAttemptCount", "()I", "GetGetRecoveryAttemptCountHandler")]
			get {
				const string __id = "getRecoveryAttemptCount.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_crashDetected;
#pragma warning disable 0169
		static Delegate GetCrashDetectedHandler ()
		{
			if (cb_crashDetected == null)
				cb_crashDetected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CrashDetected);
			return cb_crashDetected;
		}

		/// <summary>
		/// Bridges a crashDetected call made from Java to the managed virtual CrashDetected.
		/// </summary>
		static void n_CrashDetected (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CrashDetected ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='crashDetected' and count(parameter)=0]"
		[global::Android.Runtime.Register ("crashDetected", "()V", "GetCrashDetectedHandler")]
		public virtual unsafe void CrashDetected ()
		{
			const string __id = "crashDetected.()V";
			try {
				// No arguments, so a null argument pointer is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_disableDebug;
#pragma warning disable 0169
		/// <summary>
		/// Marked obsolete to match DisableDebug, which this handler serves.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetDisableDebugHandler ()
		{
			if (cb_disableDebug == null)
				cb_disableDebug = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableDebug);
			return cb_disableDebug;
		}

		[global::System.Obsolete]
		static void n_DisableDebug (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableDebug ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='disableDebug' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("disableDebug", "()V", "GetDisableDebugHandler")]
		public virtual unsafe void DisableDebug ()
		{
			// Still forwards to Java's disableDebug even though the member is marked deprecated.
			const string __id = "disableDebug.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_enableDebug;
#pragma warning disable 0169
		[global::System.Obsolete]
		static Delegate GetEnableDebugHandler ()
		{
			if (cb_enableDebug == null)
				cb_enableDebug = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnableDebug);
			return cb_enableDebug;
		}

		[global::System.Obsolete]
		static void n_EnableDebug (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableDebug ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='enableDebug' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("enableDebug", "()V", "GetEnableDebugHandler")]
		public virtual unsafe void EnableDebug ()
		{
			// Still forwards to Java's enableDebug even though the member is marked deprecated.
			const string __id = "enableDebug.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_forceFlush;
#pragma warning disable 0169
		static Delegate GetForceFlushHandler ()
		{
			if (cb_forceFlush == null)
				cb_forceFlush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ForceFlush);
			return cb_forceFlush;
		}

		static void n_ForceFlush (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ForceFlush ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='forceFlush' and count(parameter)=0]"
		[global::Android.Runtime.Register ("forceFlush", "()V", "GetForceFlushHandler")]
		public virtual unsafe void ForceFlush ()
		{
			const string __id = "forceFlush.()V";
			try {
				// Forwards to Java's forceFlush; what gets flushed is decided by the Java class.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The field name carries the Java parameter types, giving each overload of
		/// notifyScannedDevice its own cache.
		/// </summary>
		static Delegate? cb_notifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_;
#pragma warning disable 0169
		static Delegate GetNotifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_Handler ()
		{
			if (cb_notifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_ == null)
				cb_notifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NotifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_);
			return cb_notifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_;
		}

		/// <summary>
		/// Both object arguments arrive as JNI references owned by the caller, so they are wrapped
		/// with DoNotTransfer and not released here.
		/// </summary>
		static void n_NotifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_scanner)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothDevice? device = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_device, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Bluetooth.BluetoothAdapter.ILeScanCallback? scanner = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter.ILeScanCallback> (native_scanner, JniHandleOwnership.DoNotTransfer)!;
			__this.NotifyScannedDevice (device, scanner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='notifyScannedDevice' and count(parameter)=2 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='android.bluetooth.BluetoothAdapter.LeScanCallback']]"
		[global::Android.Runtime.Register ("notifyScannedDevice", "(Landroid/bluetooth/BluetoothDevice;Landroid/bluetooth/BluetoothAdapter$LeScanCallback;)V", "GetNotifyScannedDevice_Landroid_bluetooth_BluetoothDevice_Landroid_bluetooth_BluetoothAdapter_LeScanCallback_Handler")]
		public virtual unsafe void NotifyScannedDevice (global::Android.Bluetooth.BluetoothDevice? device, global::Android.Bluetooth.BluetoothAdapter.ILeScanCallback? scanner)
		{
			const string __id = "notifyScannedDevice.(Landroid/bluetooth/BluetoothDevice;Landroid/bluetooth/BluetoothAdapter$LeScanCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null device or scanner becomes a Java null reference; otherwise the wrapper's
				// existing handle is passed.
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				__args [1] = new JniArgumentValue ((scanner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scanner).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			// Keeps both wrappers alive until the JNI call returns, since only their handles were
			// copied into __args.
			GC.KeepAlive (device);
			GC.KeepAlive (scanner);
			}
		}

		static Delegate? cb_setUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_;
#pragma warning disable 0169
		static Delegate GetSetUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_Handler ()
		{
			if (cb_setUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_ == null)
				cb_setUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_);
			return cb_setUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_;
		}

		static void n_SetUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_updateNotifier)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java UpdateNotifier with no managed peer comes back wrapped in
			// IUpdateNotifierInvoker, as the interface's Register attribute names.
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver.IUpdateNotifier? updateNotifier = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver.IUpdateNotifier> (native_updateNotifier, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUpdateNotifier (updateNotifier);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='setUpdateNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.bluetooth.BluetoothCrashResolver.UpdateNotifier']]"
		[global::Android.Runtime.Register ("setUpdateNotifier", "(Lorg/altbeacon/bluetooth/BluetoothCrashResolver$UpdateNotifier;)V", "GetSetUpdateNotifier_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_UpdateNotifier_Handler")]
		public virtual unsafe void SetUpdateNotifier (global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver.IUpdateNotifier? updateNotifier)
		{
			const string __id = "setUpdateNotifier.(Lorg/altbeacon/bluetooth/BluetoothCrashResolver$UpdateNotifier;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the notifier's Java handle; a managed IUpdateNotifier that is not a
				// Java.Lang.Object fails this cast with InvalidCastException.
				__args [0] = new JniArgumentValue ((updateNotifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) updateNotifier).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			GC.KeepAlive (updateNotifier);
			}
		}

		/// <summary>
		/// Start and Stop follow the same pattern as above: a cached delegate, a Java-to-managed
		/// bridge, and a virtual method that calls the Java method.
		/// </summary>
		static Delegate? cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			const string __id = "start.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/interface[@name='BluetoothCrashResolver.UpdateNotifier']"
		[Register ("org/altbeacon/bluetooth/BluetoothCrashResolver$UpdateNotifier", "", "Org.Altbeacon.Bluetooth.BluetoothCrashResolver/IUpdateNotifierInvoker")]
		public interface IUpdateNotifier : IJavaObject, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']/interface[@name='BluetoothCrashResolver.UpdateNotifier']/method[@name='dataUpdated' and count(parameter)=0]"
			[Register ("dataUpdated", "()V", "GetDataUpdatedHandler:Org.Altbeacon.Bluetooth.BluetoothCrashResolver/IUpdateNotifierInvoker, AltBeaconBinding")]
			void DataUpdated ();
		}

		/// <summary>
		/// Wraps a Java object that implements UpdateNotifier but has no managed class of its own,
		/// calling its dataUpdated through raw JNI.
		/// </summary>
		[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothCrashResolver$UpdateNotifier", DoNotGenerateAcw=true)]
		internal class IUpdateNotifierInvoker : global::Java.Lang.Object, IUpdateNotifier {
			/// <summary>
			/// Static table for the interface type; here it backs JniPeerMembers and ThresholdType
			/// only.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/bluetooth/BluetoothCrashResolver$UpdateNotifier", typeof (IUpdateNotifierInvoker));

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
				// Returns the runtime class of the wrapped object, held in the instance field,
				// rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual Java class, owned by this invoker
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so callers get an IUpdateNotifier, either an existing
			/// managed peer or a wrapper for the handle.
			/// </summary>
			public static new IUpdateNotifier? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IUpdateNotifier> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects a handle whose object does not implement UpdateNotifier, naming both
				// types in the InvalidCastException.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.bluetooth.BluetoothCrashResolver.UpdateNotifier"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference at most once; zeroing it makes a second Dispose
				// skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs before the base constructor takes the handle, so a wrong-typed object
			/// is refused before any wrapping.
			/// </summary>
			public IUpdateNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current JNI frame, so
				// it is promoted to a global one and the local is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_dataUpdated;
#pragma warning disable 0169
			static Delegate GetDataUpdatedHandler ()
			{
				if (cb_dataUpdated == null)
					cb_dataUpdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DataUpdated);
				return cb_dataUpdated;
			}

			/// <summary>
			/// Lets Java invoke dataUpdated on a managed peer; the call goes through the interface,
			/// so the managed implementation runs.
			/// </summary>
			static void n_DataUpdated (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver.IUpdateNotifier __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Bluetooth.BluetoothCrashResolver.IUpdateNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DataUpdated ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID resolved against class_ref on the first DataUpdated call and reused after;
			/// it stays zero until then.
			/// </summary>
			IntPtr id_dataUpdated;
			public void DataUpdated ()
			{
				if (id_dataUpdated == IntPtr.Zero)
					id_dataUpdated = JNIEnv.GetMethodID (class_ref, "dataUpdated", "()V");
				// Calls dataUpdated on the wrapped Java object with no arguments; Java picks the
				// implementation virtually.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_dataUpdated);
			}

		}
	}
}
