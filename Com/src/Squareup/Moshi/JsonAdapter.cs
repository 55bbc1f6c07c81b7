/*
 * Binds the abstract Java class com.squareup.moshi.JsonAdapter as an abstract managed peer with no
 * bound methods, plus an empty nested interface for its Factory member type, so managed code can
 * hold and pass these Java objects. The static JniPeerMembers ties the base Java.Lang.Object calls
 * to this Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Squareup.Moshi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonAdapter']"
	[global::Android.Runtime.Register ("com/squareup/moshi/JsonAdapter", DoNotGenerateAcw=true)]
	public abstract partial class JsonAdapter : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonAdapter", typeof (JsonAdapter));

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
		/// Protected, so only subclasses wrap an existing Java reference. The transfer argument
		/// decides whether the peer takes ownership of that reference or leaves it with the caller.
		/// </summary>
		protected JsonAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.squareup.moshi']/interface[@name='JsonAdapter.Factory']"
		[Register ("com/squareup/moshi/JsonAdapter$Factory", "", "")]
		public partial interface IFactory : IJavaObject, IJavaPeerable {
		}

	}
}
