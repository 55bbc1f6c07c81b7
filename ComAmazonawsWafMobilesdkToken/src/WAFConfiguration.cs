/*
 * Exposes a Java configuration class and its staged builder to .NET through JNI, so managed code
 * can read settings and assemble new configurations. Builder() calls the static Java builder
 * method and returns an IApplicationIntegrationURL. Its ApplicationIntegrationURL step returns an
 * IDomainName, whose DomainName step returns an IBuild, so the types force the URL and domain name
 * to be supplied before the optional setters and Build(), which yields a WAFConfiguration. Every
 * outgoing call passes a method-name-plus-signature key to a static JniPeerMembers table for its
 * Java class. The static n_ callbacks and the delegates cached in cb_ fields carry calls the other
 * way, from Java into managed overrides and implementations.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amazonaws.Waf.Mobilesdk.Token {
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true tells the Android
	/// build not to emit a Java wrapper class for this type, because the Java class it maps to
	/// already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration", DoNotGenerateAcw=true)]
	public class WAFConfiguration : global::Java.Lang.Object {


		/// <summary>
		/// Each cb_ field holds one delegate, created on first request by its matching
		/// Get...Handler method and reused afterwards. The field name joins the Java method, the
		/// managed member and the JNI return type, and the field stays null until the runtime first
		/// asks for that handler.
		/// </summary>
		static Delegate? cb_getApplicationIntegrationURL_GetApplicationIntegrationURL_Ljava_lang_String_;

		static Delegate? cb_getApplicationIntegrationURLObject_GetApplicationIntegrationURLObject_Ljava_net_URL_;

		static Delegate? cb_getCookieDomain_GetCookieDomain_Ljava_lang_String_;

		static Delegate? cb_getDomainName_GetDomainName_Ljava_lang_String_;

		static Delegate? cb_isBackgroundRefreshEnabled_IsBackgroundRefreshEnabled_Z;

		static Delegate? cb_isSetTokenCookie_IsSetTokenCookie_Z;

		static Delegate? cb_getMaxErrorTokenRefreshDelayMSec_GetMaxErrorTokenRefreshDelayMSec_J;

		static Delegate? cb_getMaxRetryCount_GetMaxRetryCount_I;

		static Delegate? cb_getTokenCookiePath_GetTokenCookiePath_Ljava_lang_String_;

		static Delegate? cb_getTokenRefreshDelaySec_GetTokenRefreshDelaySec_J;

		/// <summary>
		/// Returns the JNI handle of the Java class, read from the static _members table, so it
		/// stays valid for as long as that table exists.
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
		/// Wraps an existing Java reference. The transfer argument says whether the wrapper takes
		/// over the caller's reference or makes its own. There is no public constructor here, so
		/// new configurations are built through Builder() and the chain that follows it.
		/// </summary>
		protected WAFConfiguration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Register attribute on the ApplicationIntegrationURL getter names this method, and
		/// the runtime calls it when a managed subclass overrides that property and Java needs a
		/// native entry point. JNINativeWrapper.CreateDelegate wraps n_GetApplicationIntegrationURL
		/// so that exceptions thrown in managed code go through the runtime's handling at the JNI
		/// boundary.
		/// </summary>
		static Delegate GetGetApplicationIntegrationURLHandler ()
		{
			if (cb_getApplicationIntegrationURL_GetApplicationIntegrationURL_Ljava_lang_String_ == null)
				cb_getApplicationIntegrationURL_GetApplicationIntegrationURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationIntegrationURL);
			return cb_getApplicationIntegrationURL_GetApplicationIntegrationURL_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this entry point. It finds or creates the managed peer for native__this
		/// without taking ownership of that reference, reads the property (possibly a managed
		/// override), and returns a new Java string local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetApplicationIntegrationURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ApplicationIntegrationURL);
		}

		/// <summary>
		/// Calls the Java getApplicationIntegrationURL on this instance. When this is a managed
		/// subclass, the member table calls the Java method non-virtually, so an override that
		/// reads base.ApplicationIntegrationURL reaches Java instead of looping back into itself.
		/// </summary>
		public virtual unsafe string? ApplicationIntegrationURL {
			[global::Android.Runtime.Register ("getApplicationIntegrationURL", "()Ljava/lang/String;", "GetGetApplicationIntegrationURLHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature. Here () means no
				// arguments and Ljava/lang/String; means a String result. The text must match the
				// Java method exactly or the method lookup fails.
				const string __id = "getApplicationIntegrationURL.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString take over the returned local reference and
					// release it after copying the characters, so repeated reads do not pile up
					// references. The nullable return type allows for a Java null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Serves managed overrides of ApplicationIntegrationURLObject, using the same lazy caching
		/// as the other handlers.
		/// </summary>
		static Delegate GetGetApplicationIntegrationURLObjectHandler ()
		{
			if (cb_getApplicationIntegrationURLObject_GetApplicationIntegrationURLObject_Ljava_net_URL_ == null)
				cb_getApplicationIntegrationURLObject_GetApplicationIntegrationURLObject_Ljava_net_URL_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationIntegrationURLObject);
			return cb_getApplicationIntegrationURLObject_GetApplicationIntegrationURLObject_Ljava_net_URL_;
		}

		static IntPtr n_GetApplicationIntegrationURLObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a fresh local reference to the Java object behind the
			// returned URL wrapper, or a null handle when the override returns null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ApplicationIntegrationURLObject);
		}

		/// <summary>
		/// Same Java value as ApplicationIntegrationURL, but returned as a java.net.URL object
		/// rather than text.
		/// </summary>
		public virtual unsafe global::Java.Net.URL? ApplicationIntegrationURLObject {
			[global::Android.Runtime.Register ("getApplicationIntegrationURLObject", "()Ljava/net/URL;", "GetGetApplicationIntegrationURLObjectHandler")]
			get {
				const string __id = "getApplicationIntegrationURLObject.()Ljava/net/URL;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject reuses the managed wrapper already registered for the returned
					// Java object, or creates one, and takes over the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of CookieDomain. It follows the same pattern: create the delegate
		/// once, then return the cached one.
		/// </summary>
		static Delegate GetGetCookieDomainHandler ()
		{
			if (cb_getCookieDomain_GetCookieDomain_Ljava_lang_String_ == null)
				cb_getCookieDomain_GetCookieDomain_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCookieDomain);
			return cb_getCookieDomain_GetCookieDomain_Ljava_lang_String_;
		}

		static IntPtr n_GetCookieDomain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into a new Java string, and Java receives that local
			// reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.CookieDomain);
		}

		/// <summary>
		/// Each read makes a fresh JNI call to getCookieDomain. Nothing is cached on the managed
		/// side, so a value read earlier is not remembered between reads.
		/// </summary>
		public virtual unsafe string? CookieDomain {
			[global::Android.Runtime.Register ("getCookieDomain", "()Ljava/lang/String;", "GetGetCookieDomainHandler")]
			get {
				const string __id = "getCookieDomain.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of the DomainName property getter. It is separate from the
		/// IDomainName builder step declared further down.
		/// </summary>
		static Delegate GetGetDomainNameHandler ()
		{
			if (cb_getDomainName_GetDomainName_Ljava_lang_String_ == null)
				cb_getDomainName_GetDomainName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDomainName);
			return cb_getDomainName_GetDomainName_Ljava_lang_String_;
		}

		static IntPtr n_GetDomainName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.DomainName);
		}

		/// <summary>
		/// Reads the Java getDomainName result as managed text. Despite the shared name, this is a
		/// getter on the finished configuration, not the builder step that takes a string.
		/// </summary>
		public virtual unsafe string? DomainName {
			[global::Android.Runtime.Register ("getDomainName", "()Ljava/lang/String;", "GetGetDomainNameHandler")]
			get {
				const string __id = "getDomainName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of IsBackgroundRefreshEnabled. Its delegate takes and returns
		/// primitives only, so the signature Func&lt;IntPtr, IntPtr, bool&gt; has no reference
		/// result.
		/// </summary>
		static Delegate GetIsBackgroundRefreshEnabledHandler ()
		{
			if (cb_isBackgroundRefreshEnabled_IsBackgroundRefreshEnabled_Z == null)
				cb_isBackgroundRefreshEnabled_IsBackgroundRefreshEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBackgroundRefreshEnabled);
			return cb_isBackgroundRefreshEnabled_IsBackgroundRefreshEnabled_Z;
		}

		/// <summary>
		/// A bool needs no reference handling. The override's value goes straight back to Java as a
		/// jboolean.
		/// </summary>
		static bool n_IsBackgroundRefreshEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsBackgroundRefreshEnabled;
		}

		public virtual unsafe bool IsBackgroundRefreshEnabled {
			[global::Android.Runtime.Register ("isBackgroundRefreshEnabled", "()Z", "GetIsBackgroundRefreshEnabledHandler")]
			get {
				const string __id = "isBackgroundRefreshEnabled.()Z";
				try {
					// InvokeVirtualBooleanMethod must match the Z return code in the key. Choosing
					// a typed invoke that disagrees with the signature would call the wrong JNI
					// function.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of IsSetTokenCookie, following the same caching pattern as the
		/// other handlers.
		/// </summary>
		static Delegate GetIsSetTokenCookieHandler ()
		{
			if (cb_isSetTokenCookie_IsSetTokenCookie_Z == null)
				cb_isSetTokenCookie_IsSetTokenCookie_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSetTokenCookie);
			return cb_isSetTokenCookie_IsSetTokenCookie_Z;
		}

		static bool n_IsSetTokenCookie (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSetTokenCookie;
		}

		/// <summary>
		/// Boolean getter read through isSetTokenCookie with signature ()Z. It pairs with the
		/// SetTokenCookie step on IBuild.
		/// </summary>
		public virtual unsafe bool IsSetTokenCookie {
			[global::Android.Runtime.Register ("isSetTokenCookie", "()Z", "GetIsSetTokenCookieHandler")]
			get {
				const string __id = "isSetTokenCookie.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of MaxErrorTokenRefreshDelayMSec. The delegate returns long,
		/// matching the J result code.
		/// </summary>
		static Delegate GetGetMaxErrorTokenRefreshDelayMSecHandler ()
		{
			if (cb_getMaxErrorTokenRefreshDelayMSec_GetMaxErrorTokenRefreshDelayMSec_J == null)
				cb_getMaxErrorTokenRefreshDelayMSec_GetMaxErrorTokenRefreshDelayMSec_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxErrorTokenRefreshDelayMSec);
			return cb_getMaxErrorTokenRefreshDelayMSec_GetMaxErrorTokenRefreshDelayMSec_J;
		}

		/// <summary>
		/// The C# long and the JNI jlong are both 64-bit, so the override's value passes to Java
		/// unchanged, e.g. 30000 arrives as 30000.
		/// </summary>
		static long n_GetMaxErrorTokenRefreshDelayMSec (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxErrorTokenRefreshDelayMSec;
		}

		public virtual unsafe long MaxErrorTokenRefreshDelayMSec {
			[global::Android.Runtime.Register ("getMaxErrorTokenRefreshDelayMSec", "()J", "GetGetMaxErrorTokenRefreshDelayMSecHandler")]
			get {
				const string __id = "getMaxErrorTokenRefreshDelayMSec.()J";
				try {
					// InvokeVirtualInt64Method matches the ()J signature and returns the Java long
					// as is.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetMaxRetryCountHandler ()
		{
			if (cb_getMaxRetryCount_GetMaxRetryCount_I == null)
				cb_getMaxRetryCount_GetMaxRetryCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxRetryCount);
			return cb_getMaxRetryCount_GetMaxRetryCount_I;
		}

		static int n_GetMaxRetryCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxRetryCount;
		}

		/// <summary>
		/// Returns a primitive Java int through ()I. The builder's MaxRetryCount step, by contrast,
		/// takes a boxed Integer that may be null, and a managed int here cannot represent null.
		/// </summary>
		public virtual unsafe int MaxRetryCount {
			[global::Android.Runtime.Register ("getMaxRetryCount", "()I", "GetGetMaxRetryCountHandler")]
			get {
				const string __id = "getMaxRetryCount.()I";
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of TokenCookiePath, following the same caching pattern as the
		/// other handlers.
		/// </summary>
		static Delegate GetGetTokenCookiePathHandler ()
		{
			if (cb_getTokenCookiePath_GetTokenCookiePath_Ljava_lang_String_ == null)
				cb_getTokenCookiePath_GetTokenCookiePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTokenCookiePath);
			return cb_getTokenCookiePath_GetTokenCookiePath_Ljava_lang_String_;
		}

		static IntPtr n_GetTokenCookiePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's string goes back to Java as a new local string reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.TokenCookiePath);
		}

		/// <summary>
		/// Reads getTokenCookiePath as text. It is the read side of the TokenCookiePath builder
		/// step.
		/// </summary>
		public virtual unsafe string? TokenCookiePath {
			[global::Android.Runtime.Register ("getTokenCookiePath", "()Ljava/lang/String;", "GetGetTokenCookiePathHandler")]
			get {
				const string __id = "getTokenCookiePath.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for overrides of TokenRefreshDelaySec. The delegate returns long for the J
		/// result code.
		/// </summary>
		static Delegate GetGetTokenRefreshDelaySecHandler ()
		{
			if (cb_getTokenRefreshDelaySec_GetTokenRefreshDelaySec_J == null)
				cb_getTokenRefreshDelaySec_GetTokenRefreshDelaySec_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTokenRefreshDelaySec);
			return cb_getTokenRefreshDelaySec_GetTokenRefreshDelaySec_J;
		}

		static long n_GetTokenRefreshDelaySec (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.TokenRefreshDelaySec;
		}

		/// <summary>
		/// 64-bit value read through getTokenRefreshDelaySec, with signature ()J.
		/// </summary>
		public virtual unsafe long TokenRefreshDelaySec {
			[global::Android.Runtime.Register ("getTokenRefreshDelaySec", "()J", "GetGetTokenRefreshDelaySecHandler")]
			get {
				const string __id = "getTokenRefreshDelaySec.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazonaws.waf.mobilesdk.token']/class[@name='WAFConfiguration']/method[@name='builder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("builder", "()Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$ApplicationIntegrationURL;", "")]
		public static unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL Builder ()
		{
			// The return type in this key is the nested Java type $ApplicationIntegrationURL, so
			// the chain started by Builder() begins at the URL stage.
			const string __id = "builder.()Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$ApplicationIntegrationURL;";
			try {
				// StaticMethods.InvokeObjectMethod calls the static Java builder() on the class.
				// The null argument pointer means no arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// When the returned Java object has no managed peer, GetObject wraps it in the
				// invoker class named by IApplicationIntegrationURL's Register attribute. The !
				// asserts a non-null result without checking it.
				return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Member table for the Java class. It maps the managed type to the JNI class name and
		/// resolves methods by their keys. Every getter, Builder(), class_ref and both threshold
		/// properties read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration", typeof (global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration));

		/// <summary>
		/// Managed proxy for a Java object that implements the first builder stage. Each method
		/// forwards to Java, and the returned next stage is wrapped.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$ApplicationIntegrationURL", DoNotGenerateAcw=true)]
		internal class IApplicationIntegrationURLInvoker : global::Java.Lang.Object, IApplicationIntegrationURL {
			/// <summary>
			/// One cached callback delegate per overload, since Java sees the String and URL
			/// versions as two distinct methods.
			/// </summary>
			static Delegate? cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_;
			static Delegate? cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_net_URL__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_;

			static IntPtr java_class_ref {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the nested Java type's own member table rather than the outer class's,
				// so keys resolve against $ApplicationIntegrationURL.
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor through GetObject, passing the handle and
			/// ownership of the Java object being wrapped.
			/// </summary>
			public IApplicationIntegrationURLInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			/// <summary>
			/// Supplies the entry point Java uses to call the String overload on a managed class
			/// that implements IApplicationIntegrationURL itself.
			/// </summary>
			static Delegate GetApplicationIntegrationURL_Ljava_lang_String_Handler ()
			{
				if (cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_ == null)
					cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ApplicationIntegrationURL_Ljava_lang_String_);
				return cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_;
			}

			/// <summary>
			/// Converts the incoming Java string to managed text while leaving Java's reference
			/// alone, dispatches to the managed implementation, then returns a new local reference
			/// to the IDomainName it produced.
			/// </summary>
			static IntPtr n_ApplicationIntegrationURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ApplicationIntegrationURL (p0));
				return __ret;
			}

			/// <summary>
			/// String overload of the first builder step. It sends the text to Java and wraps the
			/// next stage that Java returns.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName? ApplicationIntegrationURL (string? p0)
			{
				const string __id = "applicationIntegrationURL.(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName;";
				// The Java string is created before the try block, and the finally block deletes
				// it whether the call returns or throws. This keeps repeated calls on a long-lived
				// thread from filling the JNI local reference table.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One stack-allocated argument slot. The memory disappears when the method
					// returns, so it needs no freeing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// InvokeAbstractObjectMethod always dispatches virtually, since an interface
					// method has no base Java body to call non-virtually.
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Unlike the IBuild steps, this return has no null assertion, which matches
					// the nullable IDomainName result.
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Handler for the URL overload. It is kept in its own cb_ field, separate from the
			/// String overload's.
			/// </summary>
			static Delegate GetApplicationIntegrationURL_Ljava_net_URL_Handler ()
			{
				if (cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_net_URL__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_ == null)
					cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_net_URL__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ApplicationIntegrationURL_Ljava_net_URL_);
				return cb_applicationIntegrationURL_ApplicationIntegrationURL_Ljava_net_URL__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName_;
			}

			static IntPtr n_ApplicationIntegrationURL_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IApplicationIntegrationURL> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wraps Java's URL argument without taking ownership, or yields null when Java
				// passed null.
				global::Java.Net.URL? p0 = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ApplicationIntegrationURL (p0));
				return __ret;
			}

			/// <summary>
			/// URL overload of the first builder step. It forwards an existing java.net.URL wrapper
			/// instead of building a new Java string.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName? ApplicationIntegrationURL (global::Java.Net.URL? p0)
			{
				const string __id = "applicationIntegrationURL.(Ljava/net/URL;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null URL is sent as a zero handle, which is Java null. Otherwise the
					// wrapper's own handle is passed and no new reference is created, so there is
					// nothing to delete afterwards.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// KeepAlive keeps the URL wrapper reachable until the Java call ends, so it
					// cannot be collected, and its handle released, while Java is still reading
					// the argument.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// The $ in the class name is how JNI spells a nested Java type.
			/// </summary>
			static readonly JniPeerMembers _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_ApplicationIntegrationURL = new XAPeerMembers ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$ApplicationIntegrationURL", typeof (IApplicationIntegrationURLInvoker));
		}

		/// <summary>
		/// Proxy for the last builder stage. Every setter returns an IBuild so calls can be
		/// chained, and Build() ends the chain with a WAFConfiguration.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build", DoNotGenerateAcw=true)]
		internal class IBuildInvoker : global::Java.Lang.Object, IBuild {
			/// <summary>
			/// Seven cached delegates, one for each method on IBuild.
			/// </summary>
			static Delegate? cb_backgroundRefreshEnabled_BackgroundRefreshEnabled_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			static Delegate? cb_build_Build_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_;
			static Delegate? cb_maxErrorTokenRefreshDelayMSec_MaxErrorTokenRefreshDelayMSec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			static Delegate? cb_maxRetryCount_MaxRetryCount_Ljava_lang_Integer__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			static Delegate? cb_setTokenCookie_SetTokenCookie_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			static Delegate? cb_tokenCookiePath_TokenCookiePath_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			static Delegate? cb_tokenRefreshDelaySec_TokenRefreshDelaySec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;

			static IntPtr java_class_ref {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime calls this constructor through GetObject when a Java IBuild object
			/// reaches managed code without its own managed peer.
			/// </summary>
			public IBuildInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate GetBackgroundRefreshEnabled_ZHandler ()
			{
				if (cb_backgroundRefreshEnabled_BackgroundRefreshEnabled_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_backgroundRefreshEnabled_BackgroundRefreshEnabled_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_BackgroundRefreshEnabled_Z);
				return cb_backgroundRefreshEnabled_BackgroundRefreshEnabled_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			/// <summary>
			/// The boolean argument arrives as a primitive, so it needs no unwrapping before it
			/// reaches the managed implementation.
			/// </summary>
			static IntPtr n_BackgroundRefreshEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BackgroundRefreshEnabled (p0));
				return __ret;
			}

			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild BackgroundRefreshEnabled (bool p0)
			{
				const string __id = "backgroundRefreshEnabled.(Z)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed as a JNI boolean argument to match (Z) in the key.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Callers should chain on the returned IBuild rather than assume the receiver
					// was changed, because the result is whatever object Java hands back.
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_ == null)
					cb_build_Build_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build_Build_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_;
			}

			/// <summary>
			/// Returns Java a new local reference to the WAFConfiguration built by a managed IBuild
			/// implementation.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// Final step. It asks Java for the finished configuration and returns it as the outer
			/// class.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration Build ()
			{
				const string __id = "build.()Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration;";
				try {
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// If the Java object has no managed peer, GetObject creates a WAFConfiguration
					// through its protected (IntPtr, JniHandleOwnership) constructor and takes
					// over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate GetMaxErrorTokenRefreshDelayMSec_JHandler ()
			{
				if (cb_maxErrorTokenRefreshDelayMSec_MaxErrorTokenRefreshDelayMSec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_maxErrorTokenRefreshDelayMSec_MaxErrorTokenRefreshDelayMSec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_MaxErrorTokenRefreshDelayMSec_J);
				return cb_maxErrorTokenRefreshDelayMSec_MaxErrorTokenRefreshDelayMSec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			/// <summary>
			/// The 64-bit argument passes to the managed implementation exactly as Java sent it.
			/// </summary>
			static IntPtr n_MaxErrorTokenRefreshDelayMSec_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MaxErrorTokenRefreshDelayMSec (p0));
				return __ret;
			}

			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild MaxErrorTokenRefreshDelayMSec (long p0)
			{
				const string __id = "maxErrorTokenRefreshDelayMSec.(J)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value goes to Java as a jlong with no unit conversion or range check
					// here, e.g. 5000 arrives as 5000.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate GetMaxRetryCount_Ljava_lang_Integer_Handler ()
			{
				if (cb_maxRetryCount_MaxRetryCount_Ljava_lang_Integer__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_maxRetryCount_MaxRetryCount_Ljava_lang_Integer__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MaxRetryCount_Ljava_lang_Integer_);
				return cb_maxRetryCount_MaxRetryCount_Ljava_lang_Integer__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			/// <summary>
			/// Java's Integer argument is wrapped as Java.Lang.Integer, or left null when Java
			/// passed null.
			/// </summary>
			static IntPtr n_MaxRetryCount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Integer? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MaxRetryCount (p0));
				return __ret;
			}

			/// <summary>
			/// To set 3 retries, pass a Java.Lang.Integer holding 3. A null argument is sent as
			/// Java null.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild MaxRetryCount (global::Java.Lang.Integer? p0)
			{
				const string __id = "maxRetryCount.(Ljava/lang/Integer;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Integer becomes a zero handle. Otherwise the existing wrapper's
					// handle is passed without a new reference.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the Integer wrapper alive until Java has finished with the argument.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Handler for managed implementations of SetTokenCookie. The delegate takes a bool and
			/// returns a reference.
			/// </summary>
			static Delegate GetSetTokenCookie_ZHandler ()
			{
				if (cb_setTokenCookie_SetTokenCookie_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_setTokenCookie_SetTokenCookie_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetTokenCookie_Z);
				return cb_setTokenCookie_SetTokenCookie_Z_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			static IntPtr n_SetTokenCookie_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetTokenCookie (p0));
				return __ret;
			}

			/// <summary>
			/// Boolean setter step. Its value is what the IsSetTokenCookie getter reads on the
			/// outer class.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild SetTokenCookie (bool p0)
			{
				const string __id = "setTokenCookie.(Z)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			static Delegate GetTokenCookiePath_Ljava_lang_String_Handler ()
			{
				if (cb_tokenCookiePath_TokenCookiePath_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_tokenCookiePath_TokenCookiePath_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_TokenCookiePath_Ljava_lang_String_);
				return cb_tokenCookiePath_TokenCookiePath_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			/// <summary>
			/// Copies the incoming Java string to managed text without releasing Java's reference,
			/// then returns the next IBuild as a new local reference.
			/// </summary>
			static IntPtr n_TokenCookiePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TokenCookiePath (p0));
				return __ret;
			}

			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild TokenCookiePath (string? p0)
			{
				const string __id = "tokenCookiePath.(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				// As in the other string steps, the Java string is created before the try block
				// and deleted in the finally block, so the local reference is released even if
				// Java throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Handler for managed implementations of TokenRefreshDelaySec, following the same
			/// caching pattern as the other handlers.
			/// </summary>
			static Delegate GetTokenRefreshDelaySec_JHandler ()
			{
				if (cb_tokenRefreshDelaySec_TokenRefreshDelaySec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_tokenRefreshDelaySec_TokenRefreshDelaySec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_TokenRefreshDelaySec_J);
				return cb_tokenRefreshDelaySec_TokenRefreshDelaySec_J_Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			static IntPtr n_TokenRefreshDelaySec_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TokenRefreshDelaySec (p0));
				return __ret;
			}

			/// <summary>
			/// 64-bit setter step that pairs with the TokenRefreshDelaySec getter.
			/// </summary>
			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild TokenRefreshDelaySec (long p0)
			{
				const string __id = "tokenRefreshDelaySec.(J)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			/// <summary>
			/// Member table for the nested $Build type. All IBuildInvoker calls resolve their keys
			/// against it.
			/// </summary>
			static readonly JniPeerMembers _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build = new XAPeerMembers ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build", typeof (IBuildInvoker));
		}

		/// <summary>
		/// Proxy for the middle stage. Its single method turns a domain name string into the IBuild
		/// stage.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName", DoNotGenerateAcw=true)]
		internal class IDomainNameInvoker : global::Java.Lang.Object, IDomainName {
			static Delegate? cb_domainName_DomainName_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;

			static IntPtr java_class_ref {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName.ManagedPeerType; }
			}

			public IDomainNameInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate GetDomainName_Ljava_lang_String_Handler ()
			{
				if (cb_domainName_DomainName_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ == null)
					cb_domainName_DomainName_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DomainName_Ljava_lang_String_);
				return cb_domainName_DomainName_Ljava_lang_String__Lcom_amazonaws_waf_mobilesdk_token_WAFConfiguration_Build_;
			}

			/// <summary>
			/// Bridges a Java call into a managed IDomainName implementation, converting the string
			/// in and the returned IBuild out.
			/// </summary>
			static IntPtr n_DomainName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName __this = global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.DomainName (p0));
				return __ret;
			}

			public unsafe global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild DomainName (string? p0)
			{
				const string __id = "domainName.(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;";
				// Created before the try block and deleted in the finally block, so each call
				// leaves no Java string reference behind.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The ! asserts that Java returned an IBuild, unlike the nullable result of
					// the URL stage.
					return global::Java.Lang.Object.GetObject<global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Member table for the nested $DomainName type. It is used only by IDomainNameInvoker.
			/// </summary>
			static readonly JniPeerMembers _members_com_amazonaws_waf_mobilesdk_token_WAFConfiguration_DomainName = new XAPeerMembers ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName", typeof (IDomainNameInvoker));
		}

		/// <summary>
		/// The third Register argument names the invoker class used when a Java object of this
		/// interface type reaches managed code without its own managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$ApplicationIntegrationURL", "", "Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IApplicationIntegrationURLInvoker")]
		public interface IApplicationIntegrationURL : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The handler string names the method, the nested invoker type and the assembly
			/// DrateRia. Renaming any of the three without updating this string breaks dispatch
			/// from Java into managed implementations of this step.
			/// </summary>
			[global::Android.Runtime.Register ("applicationIntegrationURL", "(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName;", "GetApplicationIntegrationURL_Ljava_lang_String_Handler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IApplicationIntegrationURLInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName? ApplicationIntegrationURL (string? p0);

			/// <summary>
			/// Second overload of the same Java method name, told apart only by its
			/// (Ljava/net/URL;) signature and its own handler.
			/// </summary>
			[global::Android.Runtime.Register ("applicationIntegrationURL", "(Ljava/net/URL;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName;", "GetApplicationIntegrationURL_Ljava_net_URL_Handler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IApplicationIntegrationURLInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IDomainName? ApplicationIntegrationURL (global::Java.Net.URL? p0);
		}

		/// <summary>
		/// Every setter returns IBuild, so the types allow the optional settings in any order, each
		/// at most once or repeated, before Build(). The interface itself requires none of them.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build", "", "Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker")]
		public interface IBuild : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Each handler string has the form method:type, assembly. The runtime uses it to find
			/// the callback when a managed class implements this interface.
			/// </summary>
			[global::Android.Runtime.Register ("backgroundRefreshEnabled", "(Z)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetBackgroundRefreshEnabled_ZHandler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild BackgroundRefreshEnabled (bool p0);

			/// <summary>
			/// The only IBuild member that leaves the chain, returning the configuration type
			/// itself.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration;", "GetBuildHandler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration Build ();

			[global::Android.Runtime.Register ("maxErrorTokenRefreshDelayMSec", "(J)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetMaxErrorTokenRefreshDelayMSec_JHandler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild MaxErrorTokenRefreshDelayMSec (long p0);

			/// <summary>
			/// Takes a boxed Integer rather than int, unlike the other numeric steps, which take
			/// primitive long values.
			/// </summary>
			[global::Android.Runtime.Register ("maxRetryCount", "(Ljava/lang/Integer;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetMaxRetryCount_Ljava_lang_Integer_Handler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild MaxRetryCount (global::Java.Lang.Integer? p0);

			[global::Android.Runtime.Register ("setTokenCookie", "(Z)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetSetTokenCookie_ZHandler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild SetTokenCookie (bool p0);

			[global::Android.Runtime.Register ("tokenCookiePath", "(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetTokenCookiePath_Ljava_lang_String_Handler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild TokenCookiePath (string? p0);

			[global::Android.Runtime.Register ("tokenRefreshDelaySec", "(J)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetTokenRefreshDelaySec_JHandler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IBuildInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild TokenRefreshDelaySec (long p0);
		}

		/// <summary>
		/// From IDomainName, the only way forward to IBuild is DomainName(string). This places the
		/// domain name between the URL and the optional settings.
		/// </summary>
		[global::Android.Runtime.Register ("com/amazonaws/waf/mobilesdk/token/WAFConfiguration$DomainName", "", "Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IDomainNameInvoker")]
		public interface IDomainName : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Handler string for managed implementations of the domain name step. It must stay in
			/// step with IDomainNameInvoker's handler method name.
			/// </summary>
			[global::Android.Runtime.Register ("domainName", "(Ljava/lang/String;)Lcom/amazonaws/waf/mobilesdk/token/WAFConfiguration$Build;", "GetDomainName_Ljava_lang_String_Handler:Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration/IDomainNameInvoker, DrateRia")]
			global::Com.Amazonaws.Waf.Mobilesdk.Token.WAFConfiguration.IBuild DomainName (string? p0);
		}
	}
}

#pragma warning restore 1591
