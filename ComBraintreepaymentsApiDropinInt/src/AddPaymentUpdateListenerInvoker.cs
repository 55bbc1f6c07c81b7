/*
 * Connects a Java listener interface that has two callbacks, each taking an Android View, to .NET
 * in both directions. The invoker class wraps a Java object that implements the interface, so
 * managed code can call it through JNI. It keeps a global class reference and looks up method IDs
 * lazily. The static n_ methods carry calls from Java to managed code: each finds the managed peer
 * for the Java handle and forwards the View, and the Get...Handler methods cache the delegates
 * that wrap them. The implementor class is a Java-registered object that turns each callback into
 * a managed event, wrapping the View in one of the two EventArgs classes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Braintreepayments.Api.Dropin.Interfaces;
using Android.Views;

namespace Com.Braintreepayments.Api.Dropin.Interfaces
{
	[global::Android.Runtime.Register("com/braintreepayments/api/dropin/interfaces/AddPaymentUpdateListener", DoNotGenerateAcw=true)]
	internal class IAddPaymentUpdateListenerInvoker : Java.Lang.Object, global::Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener {

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is created in the constructor
		/// and released in Dispose, and every method ID lookup below runs against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle; transfer tells the runtime what to do with
		/// the reference passed in.
		/// </summary>
		public static new IAddPaymentUpdateListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checks the type before the base constructor adopts the handle. A handle of an
			// unrelated class then fails here with InvalidCastException, not at its first method
			// call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.braintreepayments.api.dropin.interfaces.AddPaymentUpdateListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field back to zero makes a repeated Dispose skip the delete, so the
			// global reference is freed at most once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAddPaymentUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. Promoting it to a global reference keeps it usable in later calls, and the
			// local copy is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the wrapping delegate, created on first request by the getter below.
		/// </summary>
		static Delegate cb_onBackRequested_Landroid_view_View_;
		#pragma warning disable 0169
		static Delegate GetOnBackRequested_Landroid_view_View_Handler ()
		{
			if (cb_onBackRequested_Landroid_view_View_ == null)
				cb_onBackRequested_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBackRequested_Landroid_view_View_);
			return cb_onBackRequested_Landroid_view_View_;
		}

		static void n_OnBackRequested_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles come from Java and are only borrowed, so DoNotTransfer leaves releasing
			// them to the caller. The call goes to whatever managed object is the peer of
			// native__this.
			Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Views.View p0 = global::Java.Lang.Object.GetObject<Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBackRequested (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, where zero means not yet looked up. The signature
		/// describes one View argument and a void return.
		/// </summary>
		IntPtr id_onBackRequested_Landroid_view_View_;
		public unsafe void OnBackRequested (global::Android.Views.View p0)
		{
			if (id_onBackRequested_Landroid_view_View_ == IntPtr.Zero)
				id_onBackRequested_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onBackRequested", "(Landroid/view/View;)V");
			// One JNI argument slot on the stack. A null View is passed as a zero handle, which
			// Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onBackRequested_Landroid_view_View_, __args);
		}

		static Delegate cb_onPaymentUpdated_Landroid_view_View_;
		#pragma warning disable 0169
		static Delegate GetOnPaymentUpdated_Landroid_view_View_Handler ()
		{
			if (cb_onPaymentUpdated_Landroid_view_View_ == null)
				cb_onPaymentUpdated_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPaymentUpdated_Landroid_view_View_);
			return cb_onPaymentUpdated_Landroid_view_View_;
		}

		static void n_OnPaymentUpdated_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same borrowed-handle pattern as n_OnBackRequested_Landroid_view_View_, forwarding to
			// OnPaymentUpdated.
			Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Views.View p0 = global::Java.Lang.Object.GetObject<Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPaymentUpdated (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPaymentUpdated_Landroid_view_View_;
		public unsafe void OnPaymentUpdated (global::Android.Views.View p0)
		{
			// Same lazy lookup and one-argument marshaling as OnBackRequested, aimed at
			// onPaymentUpdated.
			if (id_onPaymentUpdated_Landroid_view_View_ == IntPtr.Zero)
				id_onPaymentUpdated_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onPaymentUpdated", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onPaymentUpdated_Landroid_view_View_, __args);
		}

		/// <summary>
		/// Describes the Java interface type to the runtime. java_class_ref reads its class handle,
		/// which is what Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/dropin/interfaces/AddPaymentUpdateListener", typeof (IAddPaymentUpdateListenerInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the wrapped object's own class, not the interface, as the class for the base
		/// type to use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	
	/// <summary>
	/// Carries the View from onBackRequested to OnBackRequestedHandler subscribers; P0 is null when
	/// Java passed null.
	/// </summary>
	public class BackRequestedEventArgs : global::System.EventArgs {
		
		public BackRequestedEventArgs (Android.Views.View p0)
		{
			this.p0 = p0;
		}
		
		Android.Views.View p0;
		public Android.Views.View P0 {
			get { return p0; }
		}
	
	}

	
	/// <summary>
	/// Carries the View from onPaymentUpdated to OnPaymentUpdatedHandler subscribers; P0 is null
	/// when Java passed null.
	/// </summary>
	public class PaymentUpdatedEventArgs : global::System.EventArgs {
		
		public PaymentUpdatedEventArgs (Android.Views.View p0)
		{
			this.p0 = p0;
		}
		
		Android.Views.View p0;
		public Android.Views.View P0 {
			get { return p0; }
		}
	
	}

	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/dropin/interfaces/AddPaymentUpdateListenerImplementor")]
	internal sealed class IAddPaymentUpdateListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.Dropin.Interfaces.IAddPaymentUpdateListener {
		
		/// <summary>
		/// StartCreateInstance creates the Java object for the no-argument constructor, and the
		/// base takes over that local reference. FinishCreateInstance then completes the object
		/// once the managed peer is bound. sender becomes the source argument of every event
		/// raised.
		/// </summary>
		public IAddPaymentUpdateListenerImplementor (object sender) :
			base (
				JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/dropin/interfaces/AddPaymentUpdateListenerImplementor", "()V", new JValue[0]),
				JniHandleOwnership.TransferLocalRef) 
		{
			JNIEnv.FinishCreateInstance (base.Handle, "()V", new JValue[0]);
			this.sender = sender;
		}
		
		object sender;
		
		public EventHandler<global::Com.Braintreepayments.Api.Dropin.Interfaces.BackRequestedEventArgs> OnBackRequestedHandler;
		
		public void OnBackRequested (global::Android.Views.View p0)
		{
			// Copying the field first means a handler removed between the null check and the call
			// cannot cause a NullReferenceException. When there is no subscriber, the callback
			// does nothing.
			EventHandler<global::Com.Braintreepayments.Api.Dropin.Interfaces.BackRequestedEventArgs> __h = OnBackRequestedHandler;
			if (__h != null)
				__h (sender, new global::Com.Braintreepayments.Api.Dropin.Interfaces.BackRequestedEventArgs (p0));
		}
		
		public EventHandler<global::Com.Braintreepayments.Api.Dropin.Interfaces.PaymentUpdatedEventArgs> OnPaymentUpdatedHandler;
		
		public void OnPaymentUpdated (global::Android.Views.View p0)
		{
			EventHandler<global::Com.Braintreepayments.Api.Dropin.Interfaces.PaymentUpdatedEventArgs> __h = OnPaymentUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Com.Braintreepayments.Api.Dropin.Interfaces.PaymentUpdatedEventArgs (p0));
		}
	
		/// <summary>
		/// True only when both handler fields are null, meaning the object forwards nothing; value
		/// itself must not be null.
		/// </summary>
		internal static bool __IsEmpty (IAddPaymentUpdateListenerImplementor value)
		{
			return value.OnBackRequestedHandler == null && value.OnPaymentUpdatedHandler == null;
		}
	}
}
