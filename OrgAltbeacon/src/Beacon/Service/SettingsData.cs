/*
 * Exposes the Java class org.altbeacon.beacon.service.SettingsData to managed code through JNI.
 * Each public member forwards to the Java method with the same JNI name and signature through the
 * shared _members table, converting arguments and results between managed wrappers and JNI
 * handles. For the virtual members, a lazily cached delegate and a static n_ handler let Java call
 * back into managed code, so a managed subclass can override apply, collect or toBundle.
 * FromBundle is static and takes a Bundle, the type ToBundle returns.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/SettingsData", DoNotGenerateAcw=true)]
	public class SettingsData : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Raw JNI class handle, read from the peer members table so every member of this class
		/// resolves against the same Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the JNI class and managed type this wrapper
		/// binds, which the Java.Lang.Object base uses when calls are made on instances of managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object when a JNI handle must be surfaced as a SettingsData;
		/// transfer says whether the new wrapper takes over the passed reference.
		/// </summary>
		protected SettingsData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class, keyed by the JNI type name, that looks up and caches method IDs
		/// from the name-and-signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/SettingsData", typeof (SettingsData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/constructor[@name='SettingsData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SettingsData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java constructs it
			// and the runtime builds the managed peer, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than typeof(SettingsData) lets a managed subclass create its
				// own Java type; SetHandle takes ownership of the returned local reference, and
				// FinishCreateInstance completes construction once the handle is set.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cached callback delegate, created on first request by the handler getter named in
		/// Apply's Register attribute.
		/// </summary>
		static Delegate cb_apply_Lorg_altbeacon_beacon_service_BeaconService_;
		static Delegate GetApply_Lorg_altbeacon_beacon_service_BeaconService_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Apply so that a managed exception thrown
			// inside it is passed to Java rather than crossing the JNI boundary unhandled.
			if (cb_apply_Lorg_altbeacon_beacon_service_BeaconService_ == null)
				cb_apply_Lorg_altbeacon_beacon_service_BeaconService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lorg_altbeacon_beacon_service_BeaconService_);
			return cb_apply_Lorg_altbeacon_beacon_service_BeaconService_;
		}

		/// <summary>
		/// Entry point when Java calls apply on an object with a managed peer. Both handles are
		/// wrapped with DoNotTransfer because the JNI caller still owns them, and the virtual Apply
		/// then runs, reaching any managed override.
		/// </summary>
		static void n_Apply_Lorg_altbeacon_beacon_service_BeaconService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanService)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var scanService = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.BeaconService> (native_scanService, JniHandleOwnership.DoNotTransfer);
			__this.Apply (scanService);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.BeaconService']]"
		[Register ("apply", "(Lorg/altbeacon/beacon/service/BeaconService;)V", "GetApply_Lorg_altbeacon_beacon_service_BeaconService_Handler")]
		public virtual unsafe void Apply (global::Org.Altbeacon.Beacon.Service.BeaconService? scanService)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((scanService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scanService).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("apply.(Lorg/altbeacon/beacon/service/BeaconService;)V", this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				GC.KeepAlive (scanService);
			}
		}

		static Delegate cb_collect_Landroid_content_Context_;
		static Delegate GetCollect_Landroid_content_Context_Handler ()
		{
			if (cb_collect_Landroid_content_Context_ == null)
				cb_collect_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Collect_Landroid_content_Context_);
			return cb_collect_Landroid_content_Context_;
		}

		static IntPtr n_Collect_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own new local reference to the result, separate from
			// the reference held by the managed wrapper.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Collect (context));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='collect' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("collect", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/SettingsData;", "GetCollect_Landroid_content_Context_Handler")]
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.SettingsData Collect (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("collect.(Landroid/content/Context;)Lorg/altbeacon/beacon/service/SettingsData;", this, __args);
				// TransferLocalRef makes the returned wrapper own the local reference produced by
				// the call, so no separate release is needed.
				return global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.SettingsData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/SettingsData;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Service.SettingsData FromBundle (global::Android.OS.Bundle? bundle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				// This is a static method, so it goes through StaticMethods and has no callback
				// handler, which means a subclass cannot override it.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/SettingsData;", __args);
				return global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.SettingsData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (bundle);
			}
		}

		static Delegate cb_toBundle;
		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBundle);
			return cb_toBundle;
		}

		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.SettingsData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='SettingsData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle ToBundle ()
		{
			try {
				// The method takes no arguments, so null is passed in place of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toBundle.()Landroid/os/Bundle;", this, null);
				return global::Java.Lang.Object.GetObject<Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

	}
}
