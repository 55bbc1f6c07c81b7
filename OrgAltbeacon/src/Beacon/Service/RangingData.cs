/*
 * Wraps the Java ranging result, a beacon collection paired with a region that can be turned into
 * an Android Bundle and back, so managed code can create, read and serialize it over JNI. Each
 * managed member forwards to the Java method named in its Register attribute through the shared
 * _members table and wraps the handle that comes back. For the overridable members, a static n_
 * method with a lazily cached delegate lets Java call a managed override instead. The constructor
 * must bind a Java object before any other member works, since every call goes through Handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RangingData", DoNotGenerateAcw=true)]
	public class RangingData : global::Java.Lang.Object {
		/// <summary>
		/// Callback delegates, null until the matching Get...Handler first builds one, then reused
		/// on later requests.
		/// </summary>
		static Delegate cb_getBeacons;
		static Delegate cb_getRegion;
		static Delegate cb_toBundle;
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares these against the running instance to tell this exact binding
		/// apart from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2075:DynamicallyAccessedMembers", Justification = "https://github.com/xamarin/xamarin-android/issues/6543")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2055", Justification = "https://github.com/xamarin/xamarin-android/issues/6543")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected RangingData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/constructor[@name='RangingData' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;org.altbeacon.beacon.Beacon&gt;'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register (".ctor", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe RangingData (global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.Beacon> beacons, global::Org.Altbeacon.Beacon.Region? region)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound, for example when Java
			// created it first, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed collection into a temporary Java collection; its local reference
			// is deleted in finally even if construction throws.
			IntPtr native_beacons = global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Beacon>.ToLocalJniHandle (beacons);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_beacons);
				// A null region reaches Java as a null reference.
				__args [1] = new JniArgumentValue (region == null ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				// StartCreateInstance, SetHandle and FinishCreateInstance must run in this order:
				// for a managed subclass the Java object is only allocated first and its
				// constructor runs in FinishCreateInstance, after this wrapper is bound, so
				// callbacks made during construction can find it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_beacons);
				// Keeps the arguments reachable until the JNI call is done, so their Java objects
				// are not released mid-call.
				GC.KeepAlive (beacons);
				GC.KeepAlive (region);
			}
		}

		static Delegate GetGetBeaconsHandler ()
		{
			if (cb_getBeacons == null)
				cb_getBeacons = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBeacons);
			return cb_getBeacons;
		}

		/// <summary>
		/// Java-side entry for getBeacons: finds the wrapper without taking over Java's reference,
		/// reads the possibly overridden Beacons property and returns it as a new Java collection
		/// local reference.
		/// </summary>
		static IntPtr n_GetBeacons (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Beacon>.ToLocalJniHandle (__this.Beacons);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='getBeacons' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.ICollection<global::Org.Altbeacon.Beacon.Beacon> Beacons {
			[Register ("getBeacons", "()Ljava/util/Collection;", "GetGetBeaconsHandler")]
			get {
				const string __id = "getBeacons.()Ljava/util/Collection;";
				try {
					// For a managed subclass instance this resolves non-virtually to the Java
					// implementation, so an override that calls base does not recurse.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference and exposes the Java
					// collection as an ICollection.
					return global::Android.Runtime.JavaCollection<global::Org.Altbeacon.Beacon.Beacon>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetRegionHandler ()
		{
			if (cb_getRegion == null)
				cb_getRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRegion);
			return cb_getRegion;
		}

		static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Region);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='getRegion' and count(parameter)=0]"
		public virtual unsafe global::Org.Altbeacon.Beacon.Region Region {
			[Register ("getRegion", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionHandler")]
			get {
				const string __id = "getRegion.()Lorg/altbeacon/beacon/Region;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reuses the managed wrapper already tied to that Java region if there is one.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/RangingData;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Service.RangingData? FromBundle (global::Android.OS.Bundle? bundle)
		{
			// No connector is registered for this static method, so it has no Java-to-managed
			// callback and cannot be overridden.
			const string __id = "fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/RangingData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) bundle) == null ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Returns null when the Java method returns null.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RangingData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (bundle);
			}
		}

		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBundle);
			return cb_toBundle;
		}

		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RangingData __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RangingData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result to a local reference that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RangingData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle ToBundle ()
		{
			const string __id = "toBundle.()Landroid/os/Bundle;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Binds this class to its Java class name; every call above looks up its method by a
		/// "name.signature" string through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RangingData", typeof (RangingData));
	}
}
