/*
 * Wraps a Java Site object built from three strings (a site ID, a name and a store number) plus a
 * Kit, each readable back through a getter. CreateLocator and ReleaseLocator each take a Kit and a
 * callback, and ReleaseLocator also takes a Locator. Both return nothing, so the callback is the
 * only object passed in that can carry an outcome back. Kit and Locator are classes, so their
 * handles are read directly, while the callback interface is cast to Java.Lang.Object first.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Belderel.Tableservice
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/Site", DoNotGenerateAcw=true)]
	public sealed class Site : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java Site class and the method IDs used by every member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/Site", typeof (Site));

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
		/// Wraps a Java Site that already exists; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		internal Site (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/constructor[@name='Site' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.belderel.tableservice.Kit']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Kit;)V", "")]
		public unsafe Site (string siteID, string name, string storeNumber, global::Com.Belderel.Tableservice.Kit kit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this wrapper, it returns without creating a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			// All three Java strings are deleted in finally, whether or not construction succeeds.
			IntPtr native_siteID = JNIEnv.NewString (siteID);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_storeNumber = JNIEnv.NewString (storeNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_siteID);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (native_storeNumber);
				// A null kit is sent as a zero handle, which Java receives as null.
				__args [3] = new JniArgumentValue (kit == null ? IntPtr.Zero : kit.Handle);
				// Creates the Java Site; the wrapper takes the local reference before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Kit;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/tableservice/Kit;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_siteID);
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_storeNumber);
				// Keeps the Kit wrapper alive until construction returns.
				GC.KeepAlive (kit);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='getKit' and count(parameter)=0]"
		public unsafe global::Com.Belderel.Tableservice.Kit Kit {
			[Register ("getKit", "()Lcom/belderel/tableservice/Kit;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getKit.()Lcom/belderel/tableservice/Kit;", this, null);
					// Wraps the returned Java Kit through GetObject and takes over the local
					// reference; a Java null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Kit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference; SiteID and StoreNumber below work the same way.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='getSiteID' and count(parameter)=0]"
		public unsafe string SiteID {
			[Register ("getSiteID", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSiteID.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='getStoreNumber' and count(parameter)=0]"
		public unsafe string StoreNumber {
			[Register ("getStoreNumber", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStoreNumber.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='createLocator' and count(parameter)=2 and parameter[1][@type='com.belderel.tableservice.Kit'] and parameter[2][@type='com.belderel.tableservice.Callback']]"
		[Register ("createLocator", "(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/Callback;)V", "")]
		public unsafe void CreateLocator (global::Com.Belderel.Tableservice.Kit kit, global::Com.Belderel.Tableservice.ICallback callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Kit is a class, so its handle is read directly; the callback is cast to
				// Java.Lang.Object because it is an interface.
				__args [0] = new JniArgumentValue (kit == null ? IntPtr.Zero : kit.Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls Site's own createLocator without virtual dispatch, and returns once the
				// Java method returns.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("createLocator.(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/Callback;)V", this, __args);
			} finally {
				GC.KeepAlive (kit);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='Site']/method[@name='releaseLocator' and count(parameter)=3 and parameter[1][@type='com.belderel.tableservice.Kit'] and parameter[2][@type='com.belderel.tableservice.Locator'] and parameter[3][@type='com.belderel.tableservice.Callback']]"
		[Register ("releaseLocator", "(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/Locator;Lcom/belderel/tableservice/Callback;)V", "")]
		public unsafe void ReleaseLocator (global::Com.Belderel.Tableservice.Kit kit, global::Com.Belderel.Tableservice.Locator locator, global::Com.Belderel.Tableservice.ICallback callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (kit == null ? IntPtr.Zero : kit.Handle);
				// A null locator is sent as a zero handle, like the other two arguments.
				__args [1] = new JniArgumentValue (locator == null ? IntPtr.Zero : locator.Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Argument order must match the signature: Kit, then Locator, then Callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("releaseLocator.(Lcom/belderel/tableservice/Kit;Lcom/belderel/tableservice/Locator;Lcom/belderel/tableservice/Callback;)V", this, __args);
			} finally {
				GC.KeepAlive (kit);
				GC.KeepAlive (locator);
				// All three wrappers are kept alive until releaseLocator returns, so none of their
				// handles is released during the call.
				GC.KeepAlive (callback);
			}
		}
	}
}
