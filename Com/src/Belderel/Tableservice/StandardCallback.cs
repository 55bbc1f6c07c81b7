/*
 * Wraps the Java class com/belderel/tableservice/StandardCallback, which implements Retrofit's
 * Callback and also exposes a Callback and a success status code. Every member goes through
 * _members using an identifier made of the Java name and JNI signature. The getters invoke
 * StandardCallback's own Java methods nonvirtually. OnFailure and OnResponse pass their arguments'
 * handles to the Java implementation. No public constructor is shown, so instances come from
 * existing Java references.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='StandardCallback']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/StandardCallback", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0107", Justification = "Mandatory Java raw type (without generic type arguments) used in Java Callable Wrapper class")]
	public sealed partial class StandardCallback : global::Java.Lang.Object, global::Square.Retrofit2.ICallback {
		// Keyed by the Java class name; it resolves and caches the method IDs named by the __id
		// strings below.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/StandardCallback", typeof (StandardCallback));

		// Handle of the Java class, the same value ThresholdClass returns.
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java reference; transfer decides whether this wrapper owns it.
		internal StandardCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='StandardCallback']/method[@name='getCallback' and count(parameter)=0]"
		public unsafe global::Com.Belderel.Tableservice.ICallback? Callback {
			[Register ("getCallback", "()Lcom/belderel/tableservice/Callback;", "")]
			get {
				// The method name and JNI signature joined by a dot. They must match the Java
				// declaration exactly, or the lookup fails.
				const string __id = "getCallback.()Lcom/belderel/tableservice/Callback;";
				try {
					// A nonvirtual call runs StandardCallback's own getCallback. The returned
					// local reference is handed to the ICallback wrapper through TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.ICallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='StandardCallback']/method[@name='getSuccessStatusCode' and count(parameter)=0]"
		public unsafe int SuccessStatusCode {
			[Register ("getSuccessStatusCode", "()I", "")]
			get {
				const string __id = "getSuccessStatusCode.()I";
				try {
					// The Java int comes back unchanged.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='StandardCallback']/method[@name='onFailure' and count(parameter)=2 and parameter[1][@type='retrofit2.Call'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("onFailure", "(Lretrofit2/Call;Ljava/lang/Throwable;)V", "")]
		public unsafe void OnFailure (global::Square.Retrofit2.ICall? call, global::Java.Lang.Throwable? t)
		{
			const string __id = "onFailure.(Lretrofit2/Call;Ljava/lang/Throwable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's Handle is passed.
				__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
				__args [1] = new JniArgumentValue ((t == null) ? IntPtr.Zero : t.Handle);
				// Dispatches virtually to the Java object's onFailure implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call returns, so their handles
				// cannot be released while Java is still using them.
				GC.KeepAlive (call);
				GC.KeepAlive (t);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='StandardCallback']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='retrofit2.Call'] and parameter[2][@type='retrofit2.Response']]"
		[Register ("onResponse", "(Lretrofit2/Call;Lretrofit2/Response;)V", "")]
		public unsafe void OnResponse (global::Square.Retrofit2.ICall? call, global::Square.Retrofit2.Response? response)
		{
			const string __id = "onResponse.(Lretrofit2/Call;Lretrofit2/Response;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same handle conversion as OnFailure; a null response reaches Java as null.
				__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
				__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Same KeepAlive reasoning as OnFailure, applied to call and response.
				GC.KeepAlive (call);
				GC.KeepAlive (response);
			}
		}

	}
}
