/*
 * Wraps the Java class org.altbeacon.beacon.service.StartRMData, which is both Parcelable and
 * Serializable. Its constructors take a Region, a callback package name, two long periods and a
 * background flag, in three combinations, and its read-only properties forward to the matching
 * Java getters. ToBundle, FromBundle, WriteToParcel and the static Creator give access to its
 * Bundle and Parcel forms. Every call goes through the shared _members table by JNI name and
 * signature, and each virtual member also has a cached delegate and a static n_ handler so that
 * Java can reach a managed override.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/StartRMData", DoNotGenerateAcw=true)]
	public class StartRMData : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			// Reads the static Java CREATOR field on every access instead of caching it; the field
			// ID is resolved from the name-and-signature string.
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the new
				// wrapper, so nothing is left to release here.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle, shared with every member through the _members table.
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
		/// These report the bound JNI class and managed type, which the Java.Lang.Object base uses
		/// when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java StartRMData whose handle the runtime already has, taking over the
		/// reference or not as transfer says.
		/// </summary>
		protected StartRMData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-class table that resolves and caches method and field IDs from the JNI strings used
		/// throughout this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/StartRMData", typeof (StartRMData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(JJZ)V", "")]
		public unsafe StartRMData (long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java object was already created, for example by Java constructing a subclass
			// peer, returning early avoids making a second instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments must follow the order of the JNI signature (JJZ: long, long, boolean);
				// the JniArgumentValue overload picked by each C# type fills the matching JNI
				// slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (scanPeriod);
				__args [1] = new JniArgumentValue (betweenScanPeriod);
				__args [2] = new JniArgumentValue (backgroundFlag);
				// GetType() lets a managed subclass create its own Java type, SetHandle adopts the
				// returned local reference, and FinishCreateInstance completes construction with
				// the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJZ)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", "")]
		public unsafe StartRMData (global::Org.Altbeacon.Beacon.Region? region, string? callbackPackageName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed string is copied into a new Java string local reference before the call,
			// because JNI methods take Java strings and not managed ones.
			IntPtr native_callbackPackageName = JNIEnv.NewString (callbackPackageName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null region becomes a Java null reference.
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue (native_callbackPackageName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java string's local reference is deleted on every path, even when
				// construction throws; without this, each call would keep a local reference alive
				// until the thread returns to Java.
				JNIEnv.DeleteLocalRef (native_callbackPackageName);
				// Keeps the managed Region wrapper reachable until the Java constructor has used
				// its handle.
				GC.KeepAlive (region);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/constructor[@name='StartRMData' and count(parameter)=5 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", "")]
		public unsafe StartRMData (global::Org.Altbeacon.Beacon.Region? region, string? callbackPackageName, long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same steps as the two-argument constructor, with the three values of the first
			// constructor appended; the five slots must stay in step with the signature ending
			// ;JJZ.
			IntPtr native_callbackPackageName = JNIEnv.NewString (callbackPackageName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((region == null) ? IntPtr.Zero : ((global::Java.Lang.Object) region).Handle);
				__args [1] = new JniArgumentValue (native_callbackPackageName);
				__args [2] = new JniArgumentValue (scanPeriod);
				__args [3] = new JniArgumentValue (betweenScanPeriod);
				__args [4] = new JniArgumentValue (backgroundFlag);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_callbackPackageName);
				GC.KeepAlive (region);
			}
		}

		/// <summary>
		/// Delegate cache for the BackgroundFlag getter, filled on the first request from the
		/// handler getter named in the Register attribute.
		/// </summary>
		static Delegate cb_getBackgroundFlag;
		static Delegate GetGetBackgroundFlagHandler ()
		{
			if (cb_getBackgroundFlag == null)
				cb_getBackgroundFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetBackgroundFlag);
			return cb_getBackgroundFlag;
		}

		/// <summary>
		/// Called from Java: the peer is wrapped without taking its reference, and the managed
		/// property is returned, so a managed override of BackgroundFlag is the value Java sees.
		/// </summary>
		static bool n_GetBackgroundFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BackgroundFlag;
		}

		public virtual unsafe bool BackgroundFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBackgroundFlag' and count(parameter)=0]"
			[Register ("getBackgroundFlag", "()Z", "GetGetBackgroundFlagHandler")]
			get {
				try {
					// A primitive result comes back as the JNI value itself, so there is no
					// reference to release and the finally block has nothing to do.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getBackgroundFlag.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getBetweenScanPeriod;
		static Delegate GetGetBetweenScanPeriodHandler ()
		{
			if (cb_getBetweenScanPeriod == null)
				cb_getBetweenScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetBetweenScanPeriod);
			return cb_getBetweenScanPeriod;
		}

		static long n_GetBetweenScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BetweenScanPeriod;
		}

		public virtual unsafe long BetweenScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBetweenScanPeriod' and count(parameter)=0]"
			[Register ("getBetweenScanPeriod", "()J", "GetGetBetweenScanPeriodHandler")]
			get {
				try {
					// The Int64 invoker matches the Java long (J) return type, and the value is
					// passed through unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getBetweenScanPeriod.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getCallbackPackageName;
		static Delegate GetGetCallbackPackageNameHandler ()
		{
			if (cb_getCallbackPackageName == null)
				cb_getCallbackPackageName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallbackPackageName);
			return cb_getCallbackPackageName;
		}

		static IntPtr n_GetCallbackPackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new Java string local reference from the managed property value, and Java
			// receives it as the method result.
			return JNIEnv.NewString (__this.CallbackPackageName);
		}

		public virtual unsafe string? CallbackPackageName {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getCallbackPackageName' and count(parameter)=0]"
			[Register ("getCallbackPackageName", "()Ljava/lang/String;", "GetGetCallbackPackageNameHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCallbackPackageName.()Ljava/lang/String;", this, null);
					// GetString copies the Java string into a managed string and, because of
					// TransferLocalRef, releases the local reference; a null Java string gives
					// null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRegionData;
		static Delegate GetGetRegionDataHandler ()
		{
			if (cb_getRegionData == null)
				cb_getRegionData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegionData);
			return cb_getRegionData;
		}

		static IntPtr n_GetRegionData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives Java a new local reference to the Region returned by the managed property.
			return JNIEnv.ToLocalJniHandle (__this.RegionData);
		}

		public virtual unsafe global::Org.Altbeacon.Beacon.Region RegionData {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getRegionData' and count(parameter)=0]"
			[Register ("getRegionData", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRegionData.()Lorg/altbeacon/beacon/Region;", this, null);
					// The returned wrapper takes over the local reference from the call.
					return global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Region> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate cb_getScanPeriod;
		static Delegate GetGetScanPeriodHandler ()
		{
			if (cb_getScanPeriod == null)
				cb_getScanPeriod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetScanPeriod);
			return cb_getScanPeriod;
		}

		static long n_GetScanPeriod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanPeriod;
		}

		public virtual unsafe long ScanPeriod {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getScanPeriod' and count(parameter)=0]"
			[Register ("getScanPeriod", "()J", "GetGetScanPeriodHandler")]
			get {
				try {
					// The Int64 invoker matches the ()J signature of getScanPeriod.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getScanPeriod.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_describeContents;
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed DescribeContents result, so an override decides the Parcelable
			// contents flags Java sees.
			return __this.DescribeContents ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='fromBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("fromBundle", "(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/StartRMData;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Service.StartRMData FromBundle (global::Android.OS.Bundle? bundle)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
				// This is a static Java method, so it is called through StaticMethods and cannot
				// be overridden from managed code.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;)Lorg/altbeacon/beacon/service/StartRMData;", __args);
				return global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (bundle);
			}
		}

		/// <summary>
		/// This field is separate from SettingsData's cb_toBundle, because static fields belong to
		/// each class.
		/// </summary>
		static Delegate cb_toBundle;
		static Delegate GetToBundleHandler ()
		{
			if (cb_toBundle == null)
				cb_toBundle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBundle);
			return cb_toBundle;
		}

		static IntPtr n_ToBundle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives Java a fresh local reference to the Bundle produced by the managed ToBundle.
			return JNIEnv.ToLocalJniHandle (__this.ToBundle ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='toBundle' and count(parameter)=0]"
		[Register ("toBundle", "()Landroid/os/Bundle;", "GetToBundleHandler")]
		public virtual unsafe global::Android.OS.Bundle ToBundle ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toBundle.()Landroid/os/Bundle;", this, null);
				return global::Java.Lang.Object.GetObject<Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Altbeacon.Beacon.Service.StartRMData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Parcel is wrapped with DoNotTransfer because the JNI caller keeps ownership of
			// its reference.
			var @out = global::Java.Lang.Object.GetObject<Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			// JNI passes the flags as a plain int; the cast to ParcelableWriteFlags keeps every
			// bit, including values the enum does not name.
			var flags = (Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (@out, flags);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
			} finally {
				// Keeps the managed Parcel wrapper alive until writeToParcel has finished with its
				// handle.
				GC.KeepAlive (@out);
			}
		}

	}
}
