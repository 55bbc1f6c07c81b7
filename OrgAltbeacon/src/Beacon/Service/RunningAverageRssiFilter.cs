/*
 * Wraps the Java RSSI filter that collects measurements and computes a value from them, so managed
 * code can add readings, read their count, get the result and change the sample expiry over JNI.
 * It implements IRssiFilter, and each interface member forwards to the matching Java method
 * through _members, with a static n_ callback and cached delegate so a managed subclass override
 * can serve Java callers. All filtering and expiry logic runs in the Java object; this class keeps
 * no state besides the method table and the cached delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Altbeacon.Beacon.Service;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RunningAverageRssiFilter", DoNotGenerateAcw=true)]
	public class RunningAverageRssiFilter : global::Java.Lang.Object, global::Org.Altbeacon.Beacon.Service.IRssiFilter {

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/field[@name='DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS']"
		[Register ("DEFAULT_SAMPLE_EXPIRATION_MILLISECONDS")]
		public const long DefaultSampleExpirationMilliseconds = (long) 20000;
		/// <summary>
		/// Callback delegates, declared nullable, each created once by its Get...Handler and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_getMeasurementCount;
		static Delegate? cb_addMeasurement_Ljava_lang_Integer_;
		static Delegate? cb_calculateRssi;
		static Delegate? cb_noMeasurementsAvailable;
		/// <summary>
		/// JNI class handle from _members; hides the base member so code in this assembly reaches
		/// this class's reference.
		/// </summary>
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
		/// The base class uses these to tell an instance of exactly this binding from a managed
		/// subclass.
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
		/// Wraps an existing Java filter; transfer decides whether this wrapper owns the given
		/// reference.
		/// </summary>
		protected RunningAverageRssiFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/constructor[@name='RunningAverageRssiFilter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RunningAverageRssiFilter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already bound, for example when Java created the object, so no new Java
			// filter is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No-argument constructor, so null is passed for the arguments; for a managed
				// subclass the Java constructor runs in FinishCreateInstance, after SetHandle has
				// bound the handle.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate GetGetMeasurementCountHandler ()
		{
			if (cb_getMeasurementCount == null)
				cb_getMeasurementCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMeasurementCount);
			return cb_getMeasurementCount;
		}

		static int n_GetMeasurementCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed property, so a managed override supplies the count Java sees.
			return __this.MeasurementCount;
		}

		// Metadata.xml XPath interface implementation
		public virtual unsafe int MeasurementCount {
			[global::Android.Runtime.Register ("getMeasurementCount", "()I", "GetGetMeasurementCountHandler")]
			get {
				const string __id = "getMeasurementCount.()I";
				try {
					// The count is read from the Java object on every access, never cached here.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler ()
		{
			if (cb_addMeasurement_Ljava_lang_Integer_ == null)
				cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddMeasurement_Ljava_lang_Integer_);
			return cb_addMeasurement_Ljava_lang_Integer_;
		}

		static void n_AddMeasurement_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rssi)
		{
			global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java Integer without taking over Java's reference; a Java null arrives as
			// a null rssi.
			global::Java.Lang.Integer? rssi = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_rssi, JniHandleOwnership.DoNotTransfer);
			__this.AddMeasurement (rssi);
		}

		// Metadata.xml XPath interface implementation
		[global::Android.Runtime.Register ("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler")]
		public virtual unsafe void AddMeasurement (global::Java.Lang.Integer? rssi)
		{
			const string __id = "addMeasurement.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boxed Integer lets a null rssi reach Java as a null reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) rssi) == null ? IntPtr.Zero : ((global::Java.Lang.Object) rssi).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps rssi reachable until the Java call has used its handle.
				GC.KeepAlive (rssi);
			}
		}

		static Delegate GetCalculateRssiHandler ()
		{
			if (cb_calculateRssi == null)
				cb_calculateRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_CalculateRssi);
			return cb_calculateRssi;
		}

		static double n_CalculateRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed CalculateRssi result, so an override replaces the Java
			// computation for Java callers.
			return __this.CalculateRssi ();
		}

		// Metadata.xml XPath interface implementation
		[global::Android.Runtime.Register ("calculateRssi", "()D", "GetCalculateRssiHandler")]
		public virtual unsafe double CalculateRssi ()
		{
			const string __id = "calculateRssi.()D";
			try {
				// The double is computed entirely by the Java method; this wrapper does not check
				// or round it.
				double __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetNoMeasurementsAvailableHandler ()
		{
			if (cb_noMeasurementsAvailable == null)
				cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NoMeasurementsAvailable);
			return cb_noMeasurementsAvailable;
		}

		static bool n_NoMeasurementsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RunningAverageRssiFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed override's answer to Java as the result of
			// noMeasurementsAvailable.
			return __this.NoMeasurementsAvailable ();
		}

		// Metadata.xml XPath interface implementation
		[global::Android.Runtime.Register ("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler")]
		public virtual unsafe bool NoMeasurementsAvailable ()
		{
			const string __id = "noMeasurementsAvailable.()Z";
			try {
				// Relays the Java method's boolean unchanged.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RunningAverageRssiFilter']/method[@name='setSampleExpirationMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSampleExpirationMilliseconds", "(J)V", "")]
		public static unsafe void SetSampleExpirationMilliseconds (long newSampleExpirationMilliseconds)
		{
			// Static with no connector, so it cannot be overridden and is called on the Java
			// class, not on an instance; the value goes to Java as a 64-bit long, e.g. passing
			// DefaultSampleExpirationMilliseconds sends 20000, which is 20 seconds.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (newSampleExpirationMilliseconds);
				_members.StaticMethods.InvokeVoidMethod ("setSampleExpirationMilliseconds.(J)V", __args);
			} finally {
			}
		}

		/// <summary>
		/// Static per-class table binding this wrapper to the Java class name; every call above
		/// resolves its method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RunningAverageRssiFilter", typeof (RunningAverageRssiFilter));
	}
}
