/*
 * Wraps a Java Locator object identified by an ID string, an organizational identifier and two
 * ints, major and minor. All four are fixed at construction and readable through getters.
 * Broadcaster is the only settable property. Start takes an Android context, and Stop takes none.
 * Each member forwards to the same-named Java method through the cached _members table, releasing
 * temporary strings and keeping passed wrappers alive for the length of the call.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Belderel.Tableservice
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/Locator", DoNotGenerateAcw=true)]
	public sealed class Locator : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java Locator class and the method IDs looked up by the signature strings used
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Locator", typeof (Locator));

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
		/// Wraps an existing Java Locator; transfer says whether the wrapper takes over that
		/// reference.
		/// </summary>
		internal Locator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/constructor[@name='Locator' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;II)V", "")]
		public unsafe Locator (string locatorID, string organizationalIdentifier, int locatorMajor, int locatorMinor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this wrapper, it returns without creating a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			// Two Java strings are made up front, and both are deleted in finally; the two ints
			// need no cleanup.
			IntPtr native_locatorID = JNIEnv.NewString (locatorID);
			IntPtr native_organizationalIdentifier = JNIEnv.NewString (organizationalIdentifier);
			try {
				// Arguments must follow the signature order: two strings, then major, then minor.
				// Swapping major and minor would not be caught, because both have JNI type I.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_locatorID);
				__args [1] = new JniArgumentValue (native_organizationalIdentifier);
				__args [2] = new JniArgumentValue (locatorMajor);
				__args [3] = new JniArgumentValue (locatorMinor);
				// Creates the Java instance; the wrapper takes the local reference before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;II)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_locatorID);
				JNIEnv.DeleteLocalRef (native_organizationalIdentifier);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='getBroadcaster' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='setBroadcaster' and count(parameter)=1 and parameter[1][@type='com.belderel.tableservice.Broadcaster']]"
		public unsafe global::Com.Belderel.Tableservice.Broadcaster Broadcaster {
			[Register ("getBroadcaster", "()Lcom/belderel/tableservice/Broadcaster;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBroadcaster.()Lcom/belderel/tableservice/Broadcaster;", this, null);
					// Wraps the returned reference as Broadcaster and takes over the local
					// reference; a Java null becomes null.
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Broadcaster> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBroadcaster", "(Lcom/belderel/tableservice/Broadcaster;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Broadcaster is a class, so its Handle is read directly, without the cast
					// that interface values need.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBroadcaster.(Lcom/belderel/tableservice/Broadcaster;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='getLocatorID' and count(parameter)=0]"
		public unsafe string LocatorID {
			[Register ("getLocatorID", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLocatorID.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='getLocatorMajor' and count(parameter)=0]"
		public unsafe int LocatorMajor {
			[Register ("getLocatorMajor", "()I", "")]
			get {
				try {
					// The int comes back by value, so there is no reference to take over or
					// release.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getLocatorMajor.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='getLocatorMinor' and count(parameter)=0]"
		public unsafe int LocatorMinor {
			[Register ("getLocatorMinor", "()I", "")]
			get {
				try {
					// Same as LocatorMajor, reading the minor value through getLocatorMinor.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getLocatorMinor.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='getOrganizationalIdentifier' and count(parameter)=0]"
		public unsafe string OrganizationalIdentifier {
			[Register ("getOrganizationalIdentifier", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOrganizationalIdentifier.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("start", "(Landroid/content/Context;)V", "")]
		public unsafe void Start (global::Android.Content.Context context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("start.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper alive until start returns, so its handle stays valid
				// during the call.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Locator']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			try {
				// Takes no arguments, so null is passed in place of an argument array.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("stop.()V", this, null);
			} finally {
			}
		}
	}
}
