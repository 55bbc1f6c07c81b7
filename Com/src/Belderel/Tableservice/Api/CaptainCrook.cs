/*
 * Lets .NET code use a Java object that implements com/belderel/tableservice/api/CaptainCrook.
 * Each of the five members returns a Retrofit Call. The invoker class handles both directions over
 * JNI. Calls from .NET look up and cache a method ID against the object's own class, turn string
 * arguments into Java local references, call the Java method, and wrap the returned reference as
 * an ICall. Calls from Java arrive through the static n_ methods that the Register attributes name
 * through the Get…Handler methods. The class reference is a global reference created in the
 * constructor and freed in Dispose, so method lookups must happen before disposal.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice.Api {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']"
	[Register ("com/belderel/tableservice/api/CaptainCrook", "", "Com.Belderel.Tableservice.Api.ICaptainCrookInvoker")]
	public partial interface ICaptainCrook : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']/method[@name='getKit' and count(parameter)=0]"
		unsafe global::Square.Retrofit2.ICall Kit {
			[Register ("getKit", "()Lretrofit2/Call;", "GetGetKitHandler:Com.Belderel.Tableservice.Api.ICaptainCrookInvoker, TableServiceKit")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']/method[@name='createLocator' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createLocator", "(Ljava/lang/String;)Lretrofit2/Call;", "GetCreateLocator_Ljava_lang_String_Handler:Com.Belderel.Tableservice.Api.ICaptainCrookInvoker, TableServiceKit")]
		unsafe global::Square.Retrofit2.ICall CreateLocator (string siteID);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']/method[@name='findSite' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findSite", "(Ljava/lang/String;)Lretrofit2/Call;", "GetFindSite_Ljava_lang_String_Handler:Com.Belderel.Tableservice.Api.ICaptainCrookInvoker, TableServiceKit")]
		unsafe global::Square.Retrofit2.ICall FindSite (string siteIdentifier);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']/method[@name='findSites' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("findSites", "(Ljava/lang/String;II)Lretrofit2/Call;", "GetFindSites_Ljava_lang_String_IIHandler:Com.Belderel.Tableservice.Api.ICaptainCrookInvoker, TableServiceKit")]
		unsafe global::Square.Retrofit2.ICall FindSites (string uuid, int major, int minor);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.tableservice.api']/interface[@name='CaptainCrook']/method[@name='releaseLocator' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("releaseLocator", "(Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;", "GetReleaseLocator_Ljava_lang_String_Ljava_lang_String_Handler:Com.Belderel.Tableservice.Api.ICaptainCrookInvoker, TableServiceKit")]
		unsafe global::Square.Retrofit2.ICall ReleaseLocator (string siteID, string locatorID);

	}

	/// <summary>
	/// Binds an existing Java object that implements CaptainCrook. DoNotGenerateAcw means no
	/// separate Java class is produced for this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/belderel/tableservice/api/CaptainCrook", DoNotGenerateAcw=true)]
	internal class ICaptainCrookInvoker : global::Java.Lang.Object, ICaptainCrook {

		/// <summary>
		/// Shared by every invoker instance and keyed by the interface's Java name. java_class_ref,
		/// JniPeerMembers and ThresholdType all read from this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/api/CaptainCrook", typeof (ICaptainCrookInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a concrete
		/// class rather than the interface. Each GetMethodID call resolves against it. It is
		/// IntPtr.Zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class itself, as opposed to class_ref. Only Validate uses it, to check
		/// that a handle implements CaptainCrook.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the runtime the object's concrete class, the same one the method IDs were
			// looked up on.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer decides whether the wrapper
		/// takes over the caller's reference.
		/// </summary>
		public static new ICaptainCrook? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICaptainCrook> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) argument, before the base constructor. A handle whose object
		/// does not implement CaptainCrook is therefore rejected with InvalidCastException before
		/// any wrapper owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.belderel.tableservice.api.CaptainCrook"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference only once. Setting it to zero keeps a second
			// Dispose from deleting it again, and then the base class releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICaptainCrookInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only during the current
			// native call. It is promoted to a global reference so the cached class survives later
			// calls. The local reference is deleted so it does not hold a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the native-callback delegate so it is created only once. GetGetKitHandler is
		/// named in the Register attribute on the interface's Kit getter. Warning 0169 is silenced
		/// because nothing in this code calls these members directly.
		/// </summary>
		static Delegate? cb_getKit;
#pragma warning disable 0169
		static Delegate GetGetKitHandler ()
		{
			if (cb_getKit == null)
				cb_getKit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKit);
			return cb_getKit;
		}

		/// <summary>
		/// Entry point when Java calls getKit on a managed implementation. It wraps native__this
		/// with DoNotTransfer because the Java caller keeps that reference, reads Kit, and returns
		/// a new local handle to the resulting Call.
		/// </summary>
		static IntPtr n_GetKit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belderel.Tableservice.Api.ICaptainCrook __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Kit);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance on first use; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_getKit;
		public unsafe global::Square.Retrofit2.ICall Kit {
			get {
				if (id_getKit == IntPtr.Zero)
					id_getKit = JNIEnv.GetMethodID (class_ref, "getKit", "()Lretrofit2/Call;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// ICall wrapper. The ! asserts a non-null result without checking it.
				return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_getKit), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_createLocator_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateLocator_Ljava_lang_String_Handler ()
		{
			if (cb_createLocator_Ljava_lang_String_ == null)
				cb_createLocator_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateLocator_Ljava_lang_String_);
			return cb_createLocator_Ljava_lang_String_;
		}

		/// <summary>
		/// Like n_GetKit, but also copies the Java siteID string into a .NET string. DoNotTransfer
		/// leaves the caller's argument reference alive.
		/// </summary>
		static IntPtr n_CreateLocator_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteID)
		{
			global::Com.Belderel.Tableservice.Api.ICaptainCrook __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? siteID = JNIEnv.GetString (native_siteID, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateLocator (siteID));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_createLocator_Ljava_lang_String_;
		public unsafe global::Square.Retrofit2.ICall CreateLocator (string siteID)
		{
			if (id_createLocator_Ljava_lang_String_ == IntPtr.Zero)
				id_createLocator_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createLocator", "(Ljava/lang/String;)Lretrofit2/Call;");
			// NewString creates a local reference that is passed in a one-slot JValue array on the
			// stack. It is deleted once the Java call has returned and its result is wrapped.
			IntPtr native_siteID = JNIEnv.NewString (siteID);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_siteID);
			var __rm = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_createLocator_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_siteID);
			return __rm;
		}

		static Delegate? cb_findSite_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindSite_Ljava_lang_String_Handler ()
		{
			if (cb_findSite_Ljava_lang_String_ == null)
				cb_findSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindSite_Ljava_lang_String_);
			return cb_findSite_Ljava_lang_String_;
		}

		/// <summary>
		/// Same Java-to-.NET path as n_CreateLocator_Ljava_lang_String_, routed to FindSite.
		/// </summary>
		static IntPtr n_FindSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteIdentifier)
		{
			global::Com.Belderel.Tableservice.Api.ICaptainCrook __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? siteIdentifier = JNIEnv.GetString (native_siteIdentifier, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindSite (siteIdentifier));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_findSite_Ljava_lang_String_;
		/// <summary>
		/// Same steps as CreateLocator: cached method ID, one string local reference, wrapped Call,
		/// then that reference is deleted.
		/// </summary>
		public unsafe global::Square.Retrofit2.ICall FindSite (string siteIdentifier)
		{
			if (id_findSite_Ljava_lang_String_ == IntPtr.Zero)
				id_findSite_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "findSite", "(Ljava/lang/String;)Lretrofit2/Call;");
			IntPtr native_siteIdentifier = JNIEnv.NewString (siteIdentifier);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_siteIdentifier);
			var __rm = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_findSite_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_siteIdentifier);
			return __rm;
		}

		static Delegate? cb_findSites_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetFindSites_Ljava_lang_String_IIHandler ()
		{
			if (cb_findSites_Ljava_lang_String_II == null)
				cb_findSites_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_FindSites_Ljava_lang_String_II);
			return cb_findSites_Ljava_lang_String_II;
		}

		/// <summary>
		/// major and minor arrive as JNI ints and pass straight through; only uuid needs converting
		/// to a .NET string.
		/// </summary>
		static IntPtr n_FindSites_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid, int major, int minor)
		{
			global::Com.Belderel.Tableservice.Api.ICaptainCrook __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? uuid = JNIEnv.GetString (native_uuid, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindSites (uuid, major, minor));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_findSites_Ljava_lang_String_II;
		public unsafe global::Square.Retrofit2.ICall FindSites (string uuid, int major, int minor)
		{
			if (id_findSites_Ljava_lang_String_II == IntPtr.Zero)
				id_findSites_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "findSites", "(Ljava/lang/String;II)Lretrofit2/Call;");
			IntPtr native_uuid = JNIEnv.NewString (uuid);
			// The slots follow the Java parameter order in "(Ljava/lang/String;II)": string, then
			// major, then minor. Swapping them would mismatch the signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_uuid);
			__args [1] = new JValue (major);
			__args [2] = new JValue (minor);
			var __rm = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_findSites_Ljava_lang_String_II, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_uuid);
			return __rm;
		}

		static Delegate? cb_releaseLocator_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReleaseLocator_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_releaseLocator_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_releaseLocator_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ReleaseLocator_Ljava_lang_String_Ljava_lang_String_);
			return cb_releaseLocator_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java string arguments before calling ReleaseLocator. Neither argument
		/// reference is released here.
		/// </summary>
		static IntPtr n_ReleaseLocator_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteID, IntPtr native_locatorID)
		{
			global::Com.Belderel.Tableservice.Api.ICaptainCrook __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Tableservice.Api.ICaptainCrook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? siteID = JNIEnv.GetString (native_siteID, JniHandleOwnership.DoNotTransfer)!;
			string? locatorID = JNIEnv.GetString (native_locatorID, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ReleaseLocator (siteID, locatorID));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_releaseLocator_Ljava_lang_String_Ljava_lang_String_;
		public unsafe global::Square.Retrofit2.ICall ReleaseLocator (string siteID, string locatorID)
		{
			if (id_releaseLocator_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_releaseLocator_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "releaseLocator", "(Ljava/lang/String;Ljava/lang/String;)Lretrofit2/Call;");
			// Two local references are made, passed in siteID-then-locatorID order to match the
			// signature, and both are deleted after the call.
			IntPtr native_siteID = JNIEnv.NewString (siteID);
			IntPtr native_locatorID = JNIEnv.NewString (locatorID);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_siteID);
			__args [1] = new JValue (native_locatorID);
			var __rm = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (JNIEnv.CallObjectMethod  (Handle, id_releaseLocator_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_siteID);
			JNIEnv.DeleteLocalRef (native_locatorID);
			return __rm;
		}

	}

}
