/*
 * Connects a Java listener interface that has a single no-argument callback to .NET in both
 * directions. The invoker wraps a Java object that implements it: the constructor validates the
 * handle and keeps a global class reference, and OnAnimationFinished looks up the method ID once
 * per instance and calls it through JNI. n_OnAnimationFinished handles calls from Java by finding
 * the managed peer and calling it, and GetOnAnimationFinishedHandler caches the delegate that
 * wraps it. The implementor raises a plain EventHandler with empty EventArgs and the stored
 * sender.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Braintreepayments.Api.Dropin.Interfaces;

namespace Com.Braintreepayments.Api.Dropin.Interfaces
{
	[global::Android.Runtime.Register("com/braintreepayments/api/dropin/interfaces/AnimationFinishedListener", DoNotGenerateAcw=true)]
	internal class IAnimationFinishedListenerInvoker : Java.Lang.Object, global::Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListener {

		/// <summary>
		/// Global class reference owned by this instance and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IAnimationFinishedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle of another class with InvalidCastException before the base
			// constructor adopts it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.braintreepayments.api.dropin.interfaces.AnimationFinishedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero after the delete keeps a repeated Dispose from freeing the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnimationFinishedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this JNI frame,
			// and then the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onAnimationFinished;
		#pragma warning disable 0169
		static Delegate GetOnAnimationFinishedHandler ()
		{
			if (cb_onAnimationFinished == null)
				cb_onAnimationFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAnimationFinished);
			return cb_onAnimationFinished;
		}

		static void n_OnAnimationFinished (IntPtr jnienv, IntPtr native__this)
		{
			// The Java handle is borrowed (DoNotTransfer), and the call goes to whatever managed
			// object is its peer.
			Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListener __this = global::Java.Lang.Object.GetObject<Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAnimationFinished ();
		}
#pragma warning restore 0169

		IntPtr id_onAnimationFinished;
		public unsafe void OnAnimationFinished ()
		{
			// The lookup runs only on the first call. The signature ()V means no arguments and no
			// return value, so no argument array is built.
			if (id_onAnimationFinished == IntPtr.Zero)
				id_onAnimationFinished = JNIEnv.GetMethodID (class_ref, "onAnimationFinished", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onAnimationFinished);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/braintreepayments/api/dropin/interfaces/AnimationFinishedListener", typeof (IAnimationFinishedListenerInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle of the Java interface itself, shared by all instances and used by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	[global::Android.Runtime.Register ("mono/com/braintreepayments/api/dropin/interfaces/AnimationFinishedListenerImplementor")]
	internal sealed class IAnimationFinishedListenerImplementor : global::Java.Lang.Object, global::Com.Braintreepayments.Api.Dropin.Interfaces.IAnimationFinishedListener {
		
		/// <summary>
		/// The Java object is created and its local reference handed to the base first, and
		/// FinishCreateInstance then completes it. sender is the source later passed to Handler.
		/// </summary>
		public IAnimationFinishedListenerImplementor (object sender) :
			base (
				JNIEnv.StartCreateInstance ("mono/com/braintreepayments/api/dropin/interfaces/AnimationFinishedListenerImplementor", "()V", new JValue[0]),
				JniHandleOwnership.TransferLocalRef) 
		{
			JNIEnv.FinishCreateInstance (base.Handle, "()V", new JValue[0]);
			this.sender = sender;
		}
		
		object sender;
		
		public EventHandler Handler;
		
		public void OnAnimationFinished ()
		{
			// The local copy guards against Handler being cleared between the check and the call;
			// with no subscriber, nothing happens.
			EventHandler __h = Handler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}
	
		/// <summary>
		/// True when Handler has no subscribers; value must not be null.
		/// </summary>
		internal static bool __IsEmpty (IAnimationFinishedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
