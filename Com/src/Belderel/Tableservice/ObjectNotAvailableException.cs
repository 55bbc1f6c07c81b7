/*
 * Wraps a Java exception type that carries an HTTP status code alongside its message. The public
 * constructor builds the Java exception from both values, and HttpStatusCode reads the code back
 * from that Java object. Because it derives from Java.Lang.Exception, it can be thrown and caught
 * in C# like other wrapped Java exceptions.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Belderel.Tableservice
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='ObjectNotAvailableException']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/ObjectNotAvailableException", DoNotGenerateAcw=true)]
	public sealed class ObjectNotAvailableException : global::Java.Lang.Exception {
		/// <summary>
		/// Caches the Java exception class and the IDs of its constructor and getter.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/ObjectNotAvailableException", typeof (ObjectNotAvailableException));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps a Java exception that already exists, for example one raised on the Java side and
		/// surfaced to C#.
		/// </summary>
		internal ObjectNotAvailableException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='ObjectNotAvailableException']/constructor[@name='ObjectNotAvailableException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ObjectNotAvailableException (int httpStatusCode, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, it returns without creating another.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a temporary Java string, which is deleted in finally after
			// construction.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (httpStatusCode);
				__args [1] = new JniArgumentValue (native_message);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='ObjectNotAvailableException']/method[@name='getHttpStatusCode' and count(parameter)=0]"
		public unsafe int HttpStatusCode {
			[Register ("getHttpStatusCode", "()I", "")]
			get {
				try {
					// Reads the code stored in the Java object; an int needs no reference
					// handling.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getHttpStatusCode.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}
