/*
 * Wraps the Java class org.altbeacon.beacon.Region and lets managed code create one from an id
 * string and three Identifier peers. The constructor turns the string into a temporary Java string
 * and passes the identifiers' existing handles. It creates the Java object in two steps around
 * SetHandle and keeps the identifiers alive until the call is done.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Region", DoNotGenerateAcw=true)]
	public partial class Region : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Member table for the Region class. Its instance-method half drives the two-step
		/// constructor below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/altbeacon/beacon/Region", typeof (Region));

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
		/// Wraps an existing Java Region. No Java constructor runs.
		/// </summary>
		protected Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/constructor[@name='Region' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.altbeacon.beacon.Identifier'] and parameter[3][@type='org.altbeacon.beacon.Identifier'] and parameter[4][@type='org.altbeacon.beacon.Identifier']]"
		[Register (".ctor", "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", "")]
		public unsafe Region (string? uniqueId, global::Org.Altbeacon.Beacon.Identifier? id1, global::Org.Altbeacon.Beacon.Identifier? id2, global::Org.Altbeacon.Beacon.Identifier? id3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor descriptor: a String and three Identifiers, returning void as JNI
			// constructors do.
			const string __id = "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V";

			// The base call passes no handle, so Handle is non-zero here only if a Java object was
			// already attached during construction. In that case no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_uniqueId);
				// A null identifier becomes IntPtr.Zero, which Java sees as null.
				__args [1] = new JniArgumentValue ((id1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) id1).Handle);
				__args [2] = new JniArgumentValue ((id2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) id2).Handle);
				__args [3] = new JniArgumentValue ((id3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) id3).Handle);
				// Passing the runtime type lets a managed subclass be created. SetHandle sits
				// between the two steps, so this object owns the new local reference before
				// FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uniqueId);
				// KeepAlive keeps each identifier reachable until here. This stops a collection
				// from releasing its Java reference while the call above still uses its raw
				// handle.
				global::System.GC.KeepAlive (id1);
				global::System.GC.KeepAlive (id2);
				global::System.GC.KeepAlive (id3);
			}
		}
	}
}
