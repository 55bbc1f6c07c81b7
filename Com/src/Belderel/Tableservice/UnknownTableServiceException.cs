/*
 * Exposes the Java exception com/belderel/tableservice/UnknownTableServiceException as a
 * Java.Lang.Exception subclass in .NET. The internal constructor wraps an existing Java exception.
 * The public no-argument constructor creates a new Java instance and binds it to this wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Tableservice {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='UnknownTableServiceException']"
	[global::Android.Runtime.Register ("com/belderel/tableservice/UnknownTableServiceException", DoNotGenerateAcw=true)]
	public sealed partial class UnknownTableServiceException : global::Java.Lang.Exception {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/tableservice/UnknownTableServiceException", typeof (UnknownTableServiceException));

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

		/// <summary>
		/// Wraps a Java exception object that already exists; transfer sets who owns the reference.
		/// </summary>
		internal UnknownTableServiceException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.tableservice']/class[@name='UnknownTableServiceException']/constructor[@name='UnknownTableServiceException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UnknownTableServiceException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base class starts with a zero handle. If a handle is already set at this point,
			// a Java peer exists and no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance produces the Java object for the "()V" constructor, and
				// SetHandle takes over its local reference. FinishCreateInstance then completes
				// construction on this wrapper, so it must run after the handle is set.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
