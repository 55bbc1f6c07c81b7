/*
 * Exposes a Java Kit object to C# through JNI. Each constructor, property and method packs its
 * arguments into a stack array of JNI values and calls the matching Java member through the shared
 * _members lookup. Returned references come back as managed wrappers or strings. A Kit is built
 * from a site beacon UUID, which SiteBeaconUUID reads back, and it carries settable CaptainCrook
 * and Context references. FindSite and FindSites take a callback. Sync is static and needs no Kit
 * instance, while the nested Factory offers the same sync call on an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/Kit", DoNotGenerateAcw=true)]
	public sealed class Kit : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and the method IDs for Kit, looked up by JNI signature. Every call
		/// below goes through it, so each signature string must match the Java member exactly or
		/// that call fails when it is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Kit", typeof (Kit));

		/// <summary>
		/// Raw handle of the Java Kit class, for code in this assembly that needs the class without
		/// an instance.
		/// </summary>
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
		/// Used by the runtime to wrap a Java Kit that already exists, such as one returned by
		/// Site.Kit; transfer says whether this wrapper takes over that reference.
		/// </summary>
		internal Kit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/constructor[@name='Kit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Kit (string siteBeaconUUID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this wrapper, it returns without creating a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string as a local reference; the finally block deletes it whether or
			// not construction throws.
			IntPtr native_siteBeaconUUID = JNIEnv.NewString (siteBeaconUUID);
			try {
				// Holds one slot per parameter in the signature, in order; it lives on the stack
				// for this call only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_siteBeaconUUID);
				// Creates the Java instance for this exact constructor signature. SetHandle then
				// gives this wrapper the returned local reference before FinishCreateInstance
				// completes construction, so the wrapper is already tied to the object during that
				// step.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_siteBeaconUUID);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='getCaptainCrook' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='setCaptainCrook' and count(parameter)=1 and parameter[1][@type='com.belderel.tableservice.api.CaptainCrook']]"
		public unsafe global::Com.Belderel.Tableservice.Api.ICaptainCrook CaptainCrook {
			[Register ("getCaptainCrook", "()Lcom/belderel/tableservice/api/CaptainCrook;", "")]
			get {
				try {
					// Calls Kit's own getCaptainCrook without virtual dispatch. GetObject wraps
					// the result as ICaptainCrook and takes over the local reference; a Java null
					// comes back as null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCaptainCrook.()Lcom/belderel/tableservice/api/CaptainCrook;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCaptainCrook", "(Lcom/belderel/tableservice/api/CaptainCrook;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// An interface value is cast to Java.Lang.Object to reach its handle; null is
					// sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCaptainCrook.(Lcom/belderel/tableservice/api/CaptainCrook;)V", this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so its
					// handle cannot be released while Java is using it.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='getContext' and count(parameter)=0]"
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		public unsafe global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				try {
					// Same pattern as CaptainCrook, with Android Context as the wrapper type.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setContext", "(Landroid/content/Context;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setContext.(Landroid/content/Context;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='getSiteBeaconUUID' and count(parameter)=0]"
		public unsafe string SiteBeaconUUID {
			[Register ("getSiteBeaconUUID", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSiteBeaconUUID.()Ljava/lang/String;", this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='findSite' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.belderel.tableservice.Callback']]"
		[Register ("findSite", "(Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", "")]
		public unsafe void FindSite (string siteIdentifier, global::Com.Belderel.Tableservice.ICallback callback)
		{
			// The identifier string is deleted in finally after the call; the callback wrapper is
			// kept alive until findSite returns.
			IntPtr native_siteIdentifier = JNIEnv.NewString (siteIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_siteIdentifier);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("findSite.(Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_siteIdentifier);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='findSites' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.belderel.tableservice.Callback']]"
		[Register ("findSites", "(Ljava/lang/String;IILcom/belderel/tableservice/Callback;)V", "")]
		public unsafe void FindSites (string uuid, int major, int minor, global::Com.Belderel.Tableservice.ICallback callback)
		{
			IntPtr native_uuid = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_uuid);
				// major and minor go across as plain Java ints, so they need no reference cleanup.
				__args [1] = new JniArgumentValue (major);
				__args [2] = new JniArgumentValue (minor);
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("findSites.(Ljava/lang/String;IILcom/belderel/tableservice/Callback;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uuid);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit']/method[@name='sync' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.belderel.tableservice.Callback']]"
		[Register ("sync", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", "")]
		public static unsafe void Sync (global::Android.Content.Context context, string apiToken, string kitURL, global::Com.Belderel.Tableservice.ICallback callback)
		{
			// Both Java strings are released in finally once the static call returns.
			IntPtr native_apiToken = JNIEnv.NewString (apiToken);
			IntPtr native_kitURL = JNIEnv.NewString (kitURL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_apiToken);
				__args [2] = new JniArgumentValue (native_kitURL);
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// This is a static call on the Java class itself, so no Kit instance or handle is
				// involved, unlike Factory.Sync below.
				_members.StaticMethods.InvokeVoidMethod ("sync.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiToken);
				JNIEnv.DeleteLocalRef (native_kitURL);
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit.Factory']"
		[global::Android.Runtime.Register ("com/belderel/tableservice/Kit$Factory", DoNotGenerateAcw=true)]
		public sealed class Factory : global::Java.Lang.Object {
			/// <summary>
			/// Separate cache for the nested Java class, whose JNI name joins the outer and inner
			/// class names with $.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Kit$Factory", typeof (Factory));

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
			/// This is Factory's only constructor, so instances come only from wrapping Java
			/// objects that already exist.
			/// </summary>
			internal Factory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Kit.Factory']/method[@name='sync' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.belderel.tableservice.Callback']]"
			[Register ("sync", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", "")]
			public unsafe void Sync (global::Android.Content.Context context, string apiToken, string kitURL, global::Com.Belderel.Tableservice.ICallback callback)
			{
				IntPtr native_apiToken = JNIEnv.NewString (apiToken);
				IntPtr native_kitURL = JNIEnv.NewString (kitURL);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_apiToken);
					__args [2] = new JniArgumentValue (native_kitURL);
					__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
					// Takes the same arguments as the static Kit.Sync but is invoked on this
					// Factory instance.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sync.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Callback;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_apiToken);
					JNIEnv.DeleteLocalRef (native_kitURL);
					GC.KeepAlive (context);
					GC.KeepAlive (callback);
				}
			}
		}
	}
}
