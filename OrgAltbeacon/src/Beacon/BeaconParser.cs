/*
 * Exposes the Java class org.altbeacon.beacon.BeaconParser to .NET. A shared peer-members table
 * resolves the Java class and its methods. The parameterless constructor creates and attaches a
 * Java instance, and SetBeaconLayout sends a layout string to Java and wraps the parser it
 * returns. Java calls on a managed subclass come back through the cached delegate and
 * n_SetBeaconLayout_Ljava_lang_String_.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconParser", DoNotGenerateAcw=true)]
	public partial class BeaconParser : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Keyed by the JNI class name; the handle properties and every call below go through this
		/// one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/BeaconParser", typeof (BeaconParser));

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

		protected BeaconParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/constructor[@name='BeaconParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BeaconParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java object is already attached to this instance, so none
			// is created here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Start allocates the Java object for the runtime type, so a subclass gets its own
				// Java class; SetHandle attaches it before Finish runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_setBeaconLayout_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshaling delegate on first request and caches it; the Register attribute on
		/// SetBeaconLayout names this getter.
		/// </summary>
		static Delegate GetSetBeaconLayout_Ljava_lang_String_Handler ()
		{
			if (cb_setBeaconLayout_Ljava_lang_String_ == null)
				cb_setBeaconLayout_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetBeaconLayout_Ljava_lang_String_);
			return cb_setBeaconLayout_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setBeaconLayout on an object with a managed peer. Both incoming
		/// references stay owned by Java, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetBeaconLayout_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconLayout)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var beaconLayout = JNIEnv.GetString (native_beaconLayout, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetBeaconLayout (beaconLayout));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/method[@name='setBeaconLayout' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBeaconLayout", "(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;", "GetSetBeaconLayout_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Altbeacon.Beacon.BeaconParser? SetBeaconLayout (string? beaconLayout)
		{
			const string __id = "setBeaconLayout.(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;";
			IntPtr native_beaconLayout = JNIEnv.NewString (beaconLayout);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_beaconLayout);
				// GetObject takes ownership of the returned local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.BeaconParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of the layout string even if the call throws.
				JNIEnv.DeleteLocalRef (native_beaconLayout);
			}
		}
	}
}
