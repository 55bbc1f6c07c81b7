/*
 * Wraps the Java per-region monitoring state, which holds a Callback and an inside flag changed by
 * MarkInside, MarkOutside and MarkOutsideIfExpired, so managed code can use it over JNI. It also
 * carries Java's Serializable marker through ISerializable. Reads and state changes all run in the
 * Java object; this class only forwards each call by its "name.signature" string through _members
 * and converts the results. Every overridable member has a static n_ callback and a cached
 * delegate so Java can reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Org.Altbeacon.Beacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RegionMonitoringState", DoNotGenerateAcw=true)]
	public class RegionMonitoringState : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// One cached delegate per overridable Java method, built on first use by its Get...Handler
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getCallback;
		static Delegate cb_getInside;
		static Delegate cb_markInside;
		static Delegate cb_markOutside;
		static Delegate cb_markOutsideIfExpired;
		/// <summary>
		/// JNI class handle taken from _members; hides the base member so code in this assembly
		/// sees this class's reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Gives the base class this type's method table, so lookups resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class uses these to tell an instance of exactly this binding from a managed
		/// subclass, which changes how virtual calls are dispatched.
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
		/// Used to wrap a Java object that already exists; no Java constructor runs.
		/// </summary>
		protected RegionMonitoringState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/constructor[@name='RegionMonitoringState' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.Callback']]"
		[Register (".ctor", "(Lorg/altbeacon/beacon/service/Callback;)V", "")]
		public unsafe RegionMonitoringState (global::Org.Altbeacon.Beacon.Service.Callback? c)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, for example one created from Java, so construction
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (c == null ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				// The three steps run in order so that, for a managed subclass, this wrapper owns
				// the handle before the Java constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/altbeacon/beacon/service/Callback;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/altbeacon/beacon/service/Callback;)V", this, __args);
			} finally {
				// Keeps c reachable until the Java constructor has used its handle.
				GC.KeepAlive (c);
			}
		}

		static Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback == null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Java-side entry for getCallback: finds the wrapper without taking over Java's reference,
		/// reads the possibly overridden Callback and returns it as a new local reference.
		/// </summary>
		static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RegionMonitoringState __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='getCallback' and count(parameter)=0]"
		public virtual unsafe global::Org.Altbeacon.Beacon.Service.Callback Callback {
			[Register ("getCallback", "()Lorg/altbeacon/beacon/service/Callback;", "GetGetCallbackHandler")]
			get {
				const string __id = "getCallback.()Lorg/altbeacon/beacon/service/Callback;";
				try {
					// For a managed subclass instance this reaches the Java implementation
					// non-virtually, so an override that calls base does not recurse.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the returned local reference and reuses any wrapper already bound
					// to that Java callback.
					return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.Callback> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate GetGetInsideHandler ()
		{
			if (cb_getInside == null)
				cb_getInside = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetInside);
			return cb_getInside;
		}

		static bool n_GetInside (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RegionMonitoringState __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads Inside through the managed property, so a managed override decides what Java
			// sees.
			return __this.Inside;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='getInside' and count(parameter)=0]"
		public virtual unsafe bool Inside {
			[Register ("getInside", "()Z", "GetGetInsideHandler")]
			get {
				const string __id = "getInside.()Z";
				try {
					// The value comes straight from Java's getInside with no caching, so every
					// read crosses JNI.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetMarkInsideHandler ()
		{
			if (cb_markInside == null)
				cb_markInside = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_MarkInside);
			return cb_markInside;
		}

		static bool n_MarkInside (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RegionMonitoringState __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed MarkInside result to Java, so an override's answer replaces the
			// Java one.
			return __this.MarkInside ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markInside' and count(parameter)=0]"
		[Register ("markInside", "()Z", "GetMarkInsideHandler")]
		public virtual unsafe bool MarkInside ()
		{
			const string __id = "markInside.()Z";
			try {
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				// The boolean is whatever markInside returns; this wrapper adds no meaning or
				// check of its own.
				return __rm;
			} finally {
			}
		}

		static Delegate GetMarkOutsideHandler ()
		{
			if (cb_markOutside == null)
				cb_markOutside = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MarkOutside);
			return cb_markOutside;
		}

		/// <summary>
		/// Void callback: runs the managed MarkOutside and returns nothing to Java.
		/// </summary>
		static void n_MarkOutside (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RegionMonitoringState __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkOutside ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markOutside' and count(parameter)=0]"
		[Register ("markOutside", "()V", "GetMarkOutsideHandler")]
		public virtual unsafe void MarkOutside ()
		{
			const string __id = "markOutside.()V";
			try {
				// Takes no arguments, so null is given for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetMarkOutsideIfExpiredHandler ()
		{
			if (cb_markOutsideIfExpired == null)
				cb_markOutsideIfExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_MarkOutsideIfExpired);
			return cb_markOutsideIfExpired;
		}

		/// <summary>
		/// Java-side entry for markOutsideIfExpired, returning the managed override's result.
		/// </summary>
		static bool n_MarkOutsideIfExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Altbeacon.Beacon.Service.RegionMonitoringState __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Service.RegionMonitoringState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MarkOutsideIfExpired ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']/method[@name='markOutsideIfExpired' and count(parameter)=0]"
		[Register ("markOutsideIfExpired", "()Z", "GetMarkOutsideIfExpiredHandler")]
		public virtual unsafe bool MarkOutsideIfExpired ()
		{
			const string __id = "markOutsideIfExpired.()Z";
			try {
				// Any expiry check happens in the Java method; this wrapper only relays its
				// boolean.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Static per-class table naming the Java class; the field initializer sets it before any
		/// member above can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/service/RegionMonitoringState", typeof (RegionMonitoringState));
	}
}
