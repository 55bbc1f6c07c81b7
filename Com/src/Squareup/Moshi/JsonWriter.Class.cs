/*
 * Binds the abstract Java class com.squareup.moshi.JsonWriter so that a managed subclass can
 * implement its methods and Java can call them. Each Java method has a static delegate field, a
 * Get...Handler that creates and caches that delegate on first request, and a static n_
 * trampoline. The trampoline finds the managed writer for the Java this, converts the arguments,
 * calls the abstract override and converts the result back. Each writing method returns a
 * JsonWriter, handed back to Java as a new local reference so calls can chain. Close and Flush
 * return nothing, and Close also satisfies Java.IO.ICloseable.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Squareup.Moshi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']"
	[global::Android.Runtime.Register ("com/squareup/moshi/JsonWriter", DoNotGenerateAcw=true)]
	public abstract partial class JsonWriter : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// Shared by all instances. ThresholdClass and ThresholdType resolve through it, so JNI
		/// calls made by the base class use the JsonWriter class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonWriter", typeof (JsonWriter));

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
		/// decides whether this peer takes over the handle.
		/// </summary>
		protected JsonWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stays null until GetBeginArrayHandler first runs; after that, every lookup reuses the
		/// same delegate.
		/// </summary>
		static Delegate? cb_beginArray;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on BeginArray, which is how the runtime
		/// finds the handler for the Java beginArray method.
		/// </summary>
		static Delegate GetBeginArrayHandler ()
		{
			if (cb_beginArray == null)
				cb_beginArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginArray);
			return cb_beginArray;
		}

		/// <summary>
		/// Called from Java with the JNIEnv and the Java this. DoNotTransfer leaves the caller's
		/// local reference alone. The override's result, which may be null, becomes a new local
		/// reference, or zero, for Java to receive.
		/// </summary>
		static IntPtr n_BeginArray (IntPtr jnienv, IntPtr native__this)
		{
			// The lookup resolves the Java this to the managed subclass instance whose override is
			// then called; the ! only silences nullability.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BeginArray ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='beginArray' and count(parameter)=0]"
		[Register ("beginArray", "()Lcom/squareup/moshi/JsonWriter;", "GetBeginArrayHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? BeginArray ();

		static Delegate? cb_beginObject;
#pragma warning disable 0169
		static Delegate GetBeginObjectHandler ()
		{
			if (cb_beginObject == null)
				cb_beginObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BeginObject);
			return cb_beginObject;
		}

		/// <summary>
		/// Follows the same path as n_BeginArray: it looks up the managed writer, calls BeginObject
		/// and returns the result as a local reference.
		/// </summary>
		static IntPtr n_BeginObject (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BeginObject ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='beginObject' and count(parameter)=0]"
		[Register ("beginObject", "()Lcom/squareup/moshi/JsonWriter;", "GetBeginObjectHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? BeginObject ();

		static Delegate? cb_endArray;
#pragma warning disable 0169
		static Delegate GetEndArrayHandler ()
		{
			if (cb_endArray == null)
				cb_endArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EndArray);
			return cb_endArray;
		}

		/// <summary>
		/// Uses _JniMarshal_PP_L like the other writers that take no argument: nothing beyond the
		/// JNIEnv and this goes in, and one object reference comes out.
		/// </summary>
		static IntPtr n_EndArray (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EndArray ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='endArray' and count(parameter)=0]"
		[Register ("endArray", "()Lcom/squareup/moshi/JsonWriter;", "GetEndArrayHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? EndArray ();

		static Delegate? cb_endObject;
#pragma warning disable 0169
		static Delegate GetEndObjectHandler ()
		{
			if (cb_endObject == null)
				cb_endObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EndObject);
			return cb_endObject;
		}

		/// <summary>
		/// Same shape and steps as n_EndArray, but forwarding to EndObject.
		/// </summary>
		static IntPtr n_EndObject (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EndObject ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='endObject' and count(parameter)=0]"
		[Register ("endObject", "()Lcom/squareup/moshi/JsonWriter;", "GetEndObjectHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? EndObject ();

		static Delegate? cb_name_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetName_Ljava_lang_String_Handler ()
		{
			// The name arrives as a Java String reference, so this shares the _JniMarshal_PPL_L
			// shape with the Value overloads that take an object.
			if (cb_name_Ljava_lang_String_ == null)
				cb_name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Name_Ljava_lang_String_);
			return cb_name_Ljava_lang_String_;
		}

		static IntPtr n_Name_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The JNI string is copied into a managed string. A Java null gives a null string,
			// which the nullable p0 allows.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Name (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='name' and count(parameter)=1]"
		[Register ("name", "(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", "GetName_Ljava_lang_String_Handler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Name (string? p0);

		static Delegate? cb_nullValue;
#pragma warning disable 0169
		/// <summary>
		/// There is no argument to convert, so this shares _JniMarshal_PP_L with BeginArray and the
		/// other parameterless writers.
		/// </summary>
		static Delegate GetNullValueHandler ()
		{
			if (cb_nullValue == null)
				cb_nullValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NullValue);
			return cb_nullValue;
		}

		static IntPtr n_NullValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.NullValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='nullValue' and count(parameter)=0]"
		[Register ("nullValue", "()Lcom/squareup/moshi/JsonWriter;", "GetNullValueHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? NullValue ();

		static Delegate? cb_value_Z;
#pragma warning disable 0169
		static Delegate GetValue_ZHandler ()
		{
			if (cb_value_Z == null)
				cb_value_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Value_Z);
			return cb_value_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a managed bool through _JniMarshal_PPZ_L and is passed
		/// straight on, with no handle lookup.
		/// </summary>
		static IntPtr n_Value_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(Z)Lcom/squareup/moshi/JsonWriter;", "GetValue_ZHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (bool p0);

		static Delegate? cb_value_D;
#pragma warning disable 0169
		static Delegate GetValue_DHandler ()
		{
			if (cb_value_D == null)
				cb_value_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_Value_D);
			return cb_value_D;
		}

		/// <summary>
		/// The Java double arrives unconverted as a managed double. The overload is told apart by
		/// the (D) signature in its Register attribute, since every Value method shares the Java
		/// name value.
		/// </summary>
		static IntPtr n_Value_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			// Each Value trampoline calls a different C# overload, chosen at compile time by the
			// managed type of its argument.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(D)Lcom/squareup/moshi/JsonWriter;", "GetValue_DHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (double p0);

		static Delegate? cb_value_Ljava_lang_Boolean_;
#pragma warning disable 0169
		/// <summary>
		/// Cached separately from the other Value handlers, because each overload has its own JNI
		/// signature and therefore its own handler.
		/// </summary>
		static Delegate GetValue_Ljava_lang_Boolean_Handler ()
		{
			if (cb_value_Ljava_lang_Boolean_ == null)
				cb_value_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_Boolean_);
			return cb_value_Ljava_lang_Boolean_;
		}

		static IntPtr n_Value_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the (Z) overload, the boxed Boolean is a Java object reference, so it is
			// looked up as a peer and may be null, which the primitive form cannot express.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(Ljava/lang/Boolean;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_Boolean_Handler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (global::Java.Lang.Boolean? p0);

		static Delegate? cb_value_Ljava_lang_Number_;
#pragma warning disable 0169
		static Delegate GetValue_Ljava_lang_Number_Handler ()
		{
			if (cb_value_Ljava_lang_Number_ == null)
				cb_value_Ljava_lang_Number_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_Number_);
			return cb_value_Ljava_lang_Number_;
		}

		static IntPtr n_Value_Ljava_lang_Number_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Number argument is resolved to a Java.Lang.Number peer and may be null, which
			// the nullable parameter permits.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(Ljava/lang/Number;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_Number_Handler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (global::Java.Lang.Number? p0);

		static Delegate? cb_value_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetValue_Ljava_lang_String_Handler ()
		{
			if (cb_value_Ljava_lang_String_ == null)
				cb_value_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Ljava_lang_String_);
			return cb_value_Ljava_lang_String_;
		}

		static IntPtr n_Value_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converted to a managed string as in n_Name_Ljava_lang_String_. Which of the two runs
			// depends on the Java method called, since both take one String.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_String_Handler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (string? p0);

		static Delegate? cb_value_J;
#pragma warning disable 0169
		static Delegate GetValue_JHandler ()
		{
			if (cb_value_J == null)
				cb_value_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Value_J);
			return cb_value_J;
		}

		/// <summary>
		/// A Java long maps to a managed long through _JniMarshal_PPJ_L, so the full 64-bit range
		/// passes without conversion.
		/// </summary>
		static IntPtr n_Value_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(J)Lcom/squareup/moshi/JsonWriter;", "GetValue_JHandler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (long p0);

		static Delegate? cb_value_Lokio_BufferedSource_;
#pragma warning disable 0169
		static Delegate GetValue_Lokio_BufferedSource_Handler ()
		{
			if (cb_value_Lokio_BufferedSource_ == null)
				cb_value_Lokio_BufferedSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Value_Lokio_BufferedSource_);
			return cb_value_Lokio_BufferedSource_;
		}

		static IntPtr n_Value_Lokio_BufferedSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolved as an Okio IBufferedSource peer and may be null, which the nullable
			// parameter permits.
			var p0 = global::Java.Lang.Object.GetObject<global::Square.OkIO.IBufferedSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1]"
		[Register ("value", "(Lokio/BufferedSource;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Lokio_BufferedSource_Handler")]
		public abstract global::Com.Squareup.Moshi.JsonWriter? Value (global::Square.OkIO.IBufferedSource? p0);

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// The result is void, so this trampoline uses _JniMarshal_PP_V and returns nothing to
		/// Java.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		static Delegate? cb_flush;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush);
			return cb_flush;
		}

		/// <summary>
		/// Same void shape as n_Close; the managed Flush override does the work.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flush ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='flush' and count(parameter)=0]"
		[Register ("flush", "()V", "GetFlushHandler")]
		public abstract void Flush ();
	}
}
