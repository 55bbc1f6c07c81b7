/*
 * Wraps the Java class org.altbeacon.beacon.Identifier as a managed peer and exposes its static
 * parse method. Parse turns the managed string into a Java string and invokes the static method
 * through the class-wide peer-member table. It then wraps the returned Java object and releases
 * the temporary string reference on every exit path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Identifier", DoNotGenerateAcw=true)]
	public partial class Identifier : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// One member table per class, keyed by the JNI class name. It resolves and caches method
		/// IDs and supplies the class handle that ThresholdClass returns.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/Identifier", typeof (Identifier));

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
		/// Used when wrapping an existing Java instance. The transfer argument tells the base
		/// whether this object takes over the reference or leaves it with the caller.
		/// </summary>
		protected Identifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Identifier']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe global::Org.Altbeacon.Beacon.Identifier? Parse (string? stringValue)
		{
			// The JNI name and signature: one String in, an Identifier out. It also serves as the
			// cache key for the method ID, so it must match the Java method exactly.
			const string __id = "parse.(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;";
			IntPtr native_stringValue = JNIEnv.NewString (stringValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_stringValue);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the new wrapper, so it is
				// not deleted here.
				return global::Java.Lang.Object.GetObject<global::Org.Altbeacon.Beacon.Identifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the string's local reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_stringValue);
			}
		}
	}
}
