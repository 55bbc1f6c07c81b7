/*
 * Exposes the Java streaming JSON reader `com.squareup.moshi.JsonReader` to .NET as an abstract
 * managed class, with calls crossing in both directions over JNI. The abstract members carry
 * Register attributes that name a handler getter. When Java calls one of those methods on an
 * object whose implementation is managed, the runtime asks that getter for a delegate; the getter
 * builds and caches it, and the delegate's n_ method finds the managed peer from the raw handle,
 * calls the abstract member and turns the result back into a JNI value. The concrete members go
 * the other way: they look up a Java method by name and signature through the shared `_members`
 * table and invoke the Java implementation directly. The nested Options type wraps the Java option
 * set that SelectName and SelectString take, and Token wraps the Java enum that Peek returns.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Squareup.Moshi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']"
	[global::Android.Runtime.Register ("com/squareup/moshi/JsonReader", DoNotGenerateAcw=true)]
	public abstract class JsonReader : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// Abstract, so a managed subclass must supply it. Java callers reach it through
		/// GetHasNextHandler and n_HasNext, as named in the getter's Register attribute.
		/// </summary>
		public abstract bool HasNext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='hasNext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("hasNext", "()Z", "GetHasNextHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='beginArray' and count(parameter)=0]"
		[global::Android.Runtime.Register ("beginArray", "()V", "GetBeginArrayHandler")]
		public abstract void BeginArray ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='beginObject' and count(parameter)=0]"
		[global::Android.Runtime.Register ("beginObject", "()V", "GetBeginObjectHandler")]
		public abstract void BeginObject ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='endArray' and count(parameter)=0]"
		[global::Android.Runtime.Register ("endArray", "()V", "GetEndArrayHandler")]
		public abstract void EndArray ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='endObject' and count(parameter)=0]"
		[global::Android.Runtime.Register ("endObject", "()V", "GetEndObjectHandler")]
		public abstract void EndObject ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextBoolean' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextBoolean", "()Z", "GetNextBooleanHandler")]
		public abstract bool NextBoolean ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextDouble' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextDouble", "()D", "GetNextDoubleHandler")]
		public abstract double NextDouble ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextInt' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextInt", "()I", "GetNextIntHandler")]
		public abstract int NextInt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextLong' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextLong", "()J", "GetNextLongHandler")]
		public abstract long NextLong ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextName", "()Ljava/lang/String;", "GetNextNameHandler")]
		public abstract string? NextName ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextNull' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextNull", "()Ljava/lang/Object;", "GetNextNullHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public abstract global::Java.Lang.Object? NextNull ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='nextString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nextString", "()Ljava/lang/String;", "GetNextStringHandler")]
		public abstract string? NextString ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='peek' and count(parameter)=0]"
		[global::Android.Runtime.Register ("peek", "()Lcom/squareup/moshi/JsonReader$Token;", "GetPeekHandler")]
		public abstract global::Com.Squareup.Moshi.JsonReader.Token? Peek ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='selectName' and count(parameter)=1 and parameter[1][@type='com.squareup.moshi.JsonReader.Options']]"
		[global::Android.Runtime.Register ("selectName", "(Lcom/squareup/moshi/JsonReader$Options;)I", "GetSelectName_Lcom_squareup_moshi_JsonReader_Options_Handler")]
		public abstract int SelectName (global::Com.Squareup.Moshi.JsonReader.Options? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='selectString' and count(parameter)=1 and parameter[1][@type='com.squareup.moshi.JsonReader.Options']]"
		[global::Android.Runtime.Register ("selectString", "(Lcom/squareup/moshi/JsonReader$Options;)I", "GetSelectString_Lcom_squareup_moshi_JsonReader_Options_Handler")]
		public abstract int SelectString (global::Com.Squareup.Moshi.JsonReader.Options? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='skipName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("skipName", "()V", "GetSkipNameHandler")]
		public abstract void SkipName ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='skipValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("skipValue", "()V", "GetSkipValueHandler")]
		public abstract void SkipValue ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		/// <summary>
		/// Holds the marshalling delegate for hasNext. It stays null until the runtime first asks
		/// for the handler, and the same delegate is returned after that.
		/// </summary>
		static Delegate? cb_hasNext;
		/// <summary>
		/// The runtime finds this method by the name given in the Register attribute on HasNext.
		/// The cast to `_JniMarshal_PP_Z` fixes the native shape: two pointers (JNI environment and
		/// `this`) and a boolean return, matching the Java signature `()Z`.
		/// </summary>
		static Delegate GetHasNextHandler ()
		{
			// Creates the delegate only on the first request. Later requests reuse the cached one,
			// so the wrapper is not rebuilt for every registration.
			if (cb_hasNext == null)
				cb_hasNext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasNext);
			return cb_hasNext;
		}

		/// <summary>
		/// Entry point when Java code calls `hasNext()` on an instance backed by a managed
		/// subclass. It receives raw JNI pointers rather than managed objects.
		/// </summary>
		static bool n_HasNext (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because `native__this` is a reference owned by the current JNI
			// call. The wrapper must not take it over or release it.
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches virtually to the managed override, and the bool goes back to Java as the
			// `Z` return value.
			return __this.HasNext;
		}

		/// <summary>
		/// Unlike the abstract members, this property is registered with an empty connector, so
		/// Java cannot route it to managed code. Both accessors call the Java implementation.
		/// </summary>
		public unsafe bool Lenient {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='isLenient' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLenient", "()Z", "")]
			get {
				// The key has the form "javaName.signature". `_members` uses it to look up the
				// Java method ID, so the signature text must match the Java method exactly or the
				// lookup fails.
				const string __id = "isLenient.()Z";
				try {
					// The nonvirtual call runs the JsonReader class's own Java implementation of
					// `isLenient`, even when the Java object's class overrides it.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='setLenient' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setLenient", "(Z)V", "")]
			set {
				// Key for the setter, whose signature `(Z)V` means one boolean parameter and no
				// return value.
				const string __id = "setLenient.(Z)V";
				try {
					// One stack slot for each Java parameter. The buffer lives only until the
					// accessor returns, which is why the property is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the managed bool as the JNI boolean argument for `setLenient`.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only view of the reader's Java `getPath()` result. Only a getter is bound.
		/// </summary>
		public unsafe string? Path {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='getPath' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPath", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				try {
					// Returns a JNI object reference to a Java string, or a null reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the Java string to a managed string. TransferLocalRef makes the
					// conversion release the local reference once the text has been copied.
					return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for the beginArray marshalling delegate. The same lazy pattern is repeated for
		/// every abstract method below.
		/// </summary>
		static Delegate? cb_beginArray;
		/// <summary>
		/// `_JniMarshal_PP_V` describes a native method that takes the environment and `this` and
		/// returns nothing, matching `()V`.
		/// </summary>
		static Delegate GetBeginArrayHandler ()
		{
			if (cb_beginArray == null)
				cb_beginArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BeginArray);
			return cb_beginArray;
		}

		/// <summary>
		/// Runs when Java calls `beginArray()` on a managed-backed reader. The call is forwarded
		/// unchanged, and any exception thrown by the override surfaces through the delegate
		/// created by JNINativeWrapper.
		/// </summary>
		static void n_BeginArray (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the `this` reference without owning it, as in every other n_ method here.
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BeginArray ();
		}

		/// <summary>
		/// Cache for the beginObject delegate. It is null until GetBeginObjectHandler first runs.
		/// </summary>
		static Delegate? cb_beginObject;
		static Delegate GetBeginObjectHandler ()
		{
			// Built only once and then reused.
			if (cb_beginObject == null)
				cb_beginObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BeginObject);
			return cb_beginObject;
		}

		/// <summary>
		/// Java-to-managed bridge for `beginObject()`. It only recovers the peer and calls the
		/// override.
		/// </summary>
		static void n_BeginObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BeginObject ();
		}

		/// <summary>
		/// Cache for the endArray delegate.
		/// </summary>
		static Delegate? cb_endArray;
		static Delegate GetEndArrayHandler ()
		{
			if (cb_endArray == null)
				cb_endArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndArray);
			return cb_endArray;
		}

		/// <summary>
		/// Bridge for `endArray()`. It has no return value, so nothing needs converting back.
		/// </summary>
		static void n_EndArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EndArray ();
		}

		/// <summary>
		/// Cache for the endObject delegate.
		/// </summary>
		static Delegate? cb_endObject;
		static Delegate GetEndObjectHandler ()
		{
			if (cb_endObject == null)
				cb_endObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndObject);
			return cb_endObject;
		}

		/// <summary>
		/// Bridge for `endObject()`, same shape as the other void bridges.
		/// </summary>
		static void n_EndObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EndObject ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='failOnUnknown' and count(parameter)=0]"
		[global::Android.Runtime.Register ("failOnUnknown", "()Z", "")]
		public unsafe bool FailOnUnknown ()
		{
			// Signature `()Z`: no arguments, boolean result.
			const string __id = "failOnUnknown.()Z";
			try {
				// Calls the Java `failOnUnknown` implementation directly. Passing null as the
				// argument pointer is allowed because the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cache for the nextBoolean delegate.
		/// </summary>
		static Delegate? cb_nextBoolean;
		static Delegate GetNextBooleanHandler ()
		{
			// Uses the same `PP_Z` shape as hasNext, because both return a JNI boolean.
			if (cb_nextBoolean == null)
				cb_nextBoolean = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_NextBoolean);
			return cb_nextBoolean;
		}

		/// <summary>
		/// Bridge for `nextBoolean()`. The managed bool becomes the JNI boolean return.
		/// </summary>
		static bool n_NextBoolean (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NextBoolean ();
		}

		/// <summary>
		/// Cache for the nextDouble delegate.
		/// </summary>
		static Delegate? cb_nextDouble;
		static Delegate GetNextDoubleHandler ()
		{
			// The `D` suffix marks a double return, matching the Java signature `()D`.
			if (cb_nextDouble == null)
				cb_nextDouble = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_NextDouble);
			return cb_nextDouble;
		}

		/// <summary>
		/// Bridge for `nextDouble()`. The managed double is returned to Java as is.
		/// </summary>
		static double n_NextDouble (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NextDouble ();
		}

		/// <summary>
		/// Cache for the nextInt delegate.
		/// </summary>
		static Delegate? cb_nextInt;
		static Delegate GetNextIntHandler ()
		{
			// The `I` suffix is the JNI code for a 32-bit int return.
			if (cb_nextInt == null)
				cb_nextInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_NextInt);
			return cb_nextInt;
		}

		/// <summary>
		/// Bridge for `nextInt()`. A C# int and a Java int are both 32 bits, so no conversion
		/// happens.
		/// </summary>
		static int n_NextInt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NextInt ();
		}

		/// <summary>
		/// Cache for the nextLong delegate.
		/// </summary>
		static Delegate? cb_nextLong;
		static Delegate GetNextLongHandler ()
		{
			// In JNI the code for long is `J`, not `L` (`L` starts an object type). So `PP_J` is a
			// 64-bit integer return.
			if (cb_nextLong == null)
				cb_nextLong = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_NextLong);
			return cb_nextLong;
		}

		/// <summary>
		/// Bridge for `nextLong()`. A C# long and a Java long are both 64 bits.
		/// </summary>
		static long n_NextLong (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NextLong ();
		}

		/// <summary>
		/// Cache for the nextName delegate.
		/// </summary>
		static Delegate? cb_nextName;
		static Delegate GetNextNameHandler ()
		{
			// `PP_L` means the method returns an object reference, here a Java string.
			if (cb_nextName == null)
				cb_nextName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NextName);
			return cb_nextName;
		}

		/// <summary>
		/// Returns IntPtr because Java expects an object reference, not a managed string.
		/// </summary>
		static IntPtr n_NextName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string from the managed result, and its local reference
			// becomes the value Java receives.
			return Android.Runtime.JNIEnv.NewString (__this.NextName ());
		}

		/// <summary>
		/// Cache for the nextNull delegate.
		/// </summary>
		static Delegate? cb_nextNull;
		static Delegate GetNextNullHandler ()
		{
			if (cb_nextNull == null)
				cb_nextNull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NextNull);
			return cb_nextNull;
		}

		/// <summary>
		/// Bridge for `nextNull()`. The Java method is generic in T, but it is seen here as
		/// returning Object.
		/// </summary>
		static IntPtr n_NextNull (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a local reference to the object wrapped by the managed
			// result.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NextNull ());
		}

		/// <summary>
		/// Cache for the nextString delegate.
		/// </summary>
		static Delegate? cb_nextString;
		static Delegate GetNextStringHandler ()
		{
			if (cb_nextString == null)
				cb_nextString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_NextString);
			return cb_nextString;
		}

		/// <summary>
		/// Bridge for `nextString()`. It converts the managed string the same way n_NextName does.
		/// </summary>
		static IntPtr n_NextString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JNIEnv.NewString (__this.NextString ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='of' and count(parameter)=1 and parameter[1][@type='okio.BufferedSource']]"
		[global::Android.Runtime.Register ("of", "(Lokio/BufferedSource;)Lcom/squareup/moshi/JsonReader;", "")]
		public static unsafe global::Com.Squareup.Moshi.JsonReader Of (global::Square.OkIO.IBufferedSource? source)
		{
			// Key for the static factory that takes an okio BufferedSource and returns a
			// JsonReader.
			const string __id = "of.(Lokio/BufferedSource;)Lcom/squareup/moshi/JsonReader;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to reach its JNI handle. A null source
				// is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) source)?.Handle ?? IntPtr.Zero);
				// A static call, so no instance is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reader. TransferLocalRef lets the wrapper take over the local
				// reference, so nothing else may delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed source wrapper reachable until the Java call has finished, so
				// its handle is not released while Java is using it.
				GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Cache for the peek delegate.
		/// </summary>
		static Delegate? cb_peek;
		static Delegate GetPeekHandler ()
		{
			if (cb_peek == null)
				cb_peek = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Peek);
			return cb_peek;
		}

		/// <summary>
		/// Bridge for `peek()`. The returned Token wrapper must be converted to a JNI reference
		/// before Java can use it.
		/// </summary>
		static IntPtr n_Peek (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Produces a local reference to the Java enum constant wrapped by the managed Token.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Peek ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='readJsonValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readJsonValue", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? ReadJsonValue ()
		{
			// Key for `readJsonValue`, which returns a plain Java Object.
			const string __id = "readJsonValue.()Ljava/lang/Object;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns a generic Java.Lang.Object wrapper. Callers must inspect or cast it
				// themselves, because the Java result can be of several types.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the selectName delegate. The long name includes the parameter type so it stays
		/// unique among overloads.
		/// </summary>
		static Delegate? cb_selectName_Lcom_squareup_moshi_JsonReader_Options_;
		static Delegate GetSelectName_Lcom_squareup_moshi_JsonReader_Options_Handler ()
		{
			// `PPL_I` adds one object parameter (`L`) to the environment and `this` pointers, and
			// returns an int.
			if (cb_selectName_Lcom_squareup_moshi_JsonReader_Options_ == null)
				cb_selectName_Lcom_squareup_moshi_JsonReader_Options_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SelectName_Lcom_squareup_moshi_JsonReader_Options_);
			return cb_selectName_Lcom_squareup_moshi_JsonReader_Options_;
		}

		/// <summary>
		/// Bridge for `selectName(Options)`. It receives the option set as a raw reference in
		/// `native_p0`.
		/// </summary>
		static int n_SelectName_Lcom_squareup_moshi_JsonReader_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference belongs to the JNI call, so it is wrapped without ownership.
			// `p0` is nullable and passed on unchanged.
			global::Com.Squareup.Moshi.JsonReader.Options? p0 = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Options> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed override decides the int result, which goes back to Java unchanged.
			int __ret = __this.SelectName (p0);
			return __ret;
		}

		/// <summary>
		/// Cache for the selectString delegate.
		/// </summary>
		static Delegate? cb_selectString_Lcom_squareup_moshi_JsonReader_Options_;
		static Delegate GetSelectString_Lcom_squareup_moshi_JsonReader_Options_Handler ()
		{
			// Same `PPL_I` shape as selectName, because both take one Options and return an int.
			if (cb_selectString_Lcom_squareup_moshi_JsonReader_Options_ == null)
				cb_selectString_Lcom_squareup_moshi_JsonReader_Options_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SelectString_Lcom_squareup_moshi_JsonReader_Options_);
			return cb_selectString_Lcom_squareup_moshi_JsonReader_Options_;
		}

		/// <summary>
		/// Bridge for `selectString(Options)`. It mirrors the selectName bridge.
		/// </summary>
		static int n_SelectString_Lcom_squareup_moshi_JsonReader_Options_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped without taking ownership, for the same reason as in the selectName bridge.
			global::Com.Squareup.Moshi.JsonReader.Options? p0 = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Options> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SelectString (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader']/method[@name='setFailOnUnknown' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setFailOnUnknown", "(Z)V", "")]
		public unsafe void SetFailOnUnknown (bool failOnUnknown)
		{
			// Signature `(Z)V`: one boolean in, nothing out.
			const string __id = "setFailOnUnknown.(Z)V";
			try {
				// Holds the single boolean argument on the stack for the duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (failOnUnknown);
				// Runs the Java setter directly. Because it is nonvirtual, a Java subclass
				// override of `setFailOnUnknown` is not reached from here.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the skipName delegate.
		/// </summary>
		static Delegate? cb_skipName;
		static Delegate GetSkipNameHandler ()
		{
			if (cb_skipName == null)
				cb_skipName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SkipName);
			return cb_skipName;
		}

		/// <summary>
		/// Bridge for `skipName()`. It forwards to the managed override.
		/// </summary>
		static void n_SkipName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SkipName ();
		}

		/// <summary>
		/// Cache for the skipValue delegate.
		/// </summary>
		static Delegate? cb_skipValue;
		static Delegate GetSkipValueHandler ()
		{
			if (cb_skipValue == null)
				cb_skipValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SkipValue);
			return cb_skipValue;
		}

		/// <summary>
		/// Bridge for `skipValue()`.
		/// </summary>
		static void n_SkipValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SkipValue ();
		}

		/// <summary>
		/// Cache for the close delegate. Close is also the Java Closeable method this class
		/// implements.
		/// </summary>
		static Delegate? cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Bridge for `close()`. Whatever clean-up the managed override performs runs when Java
		/// closes the reader.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Squareup.Moshi.JsonReader __this = global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		/// <summary>
		/// JNI class handle for `com/squareup/moshi/JsonReader`. It uses `new` to hide the base
		/// class's own `class_ref`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. Every method key used in this class
		/// outside the nested types is resolved through it. Options and Token each keep their own
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonReader", typeof (JsonReader));
		/// <summary>
		/// Hidden from the debugger and offered only as an advanced member, because it exists for
		/// the runtime rather than for callers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the base runtime reach the same member table this class uses for its own calls.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Tells the base runtime which Java class this binding corresponds to.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with ThresholdClass. The runtime compares it with an
			// instance's actual type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reader. `transfer` decides whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected JsonReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Options']"
		[global::Android.Runtime.Register ("com/squareup/moshi/JsonReader$Options", DoNotGenerateAcw=true)]
		public sealed class Options : global::Java.Lang.Object {
			/// <summary>
			/// Member table for `JsonReader$Options`, the `$` being the Java naming of a nested
			/// class.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonReader$Options", typeof (Options));
			internal static new IntPtr class_ref {
				get {
					// JNI class handle for the Options Java class.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes the Options member table to the base runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The Java class this wrapper binds, resolved through its own table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed type that pairs with the Options Java class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot wrap a handle directly. Public
			/// callers obtain instances through Of.
			/// </summary>
			internal Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Options']/method[@name='of' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
			[global::Android.Runtime.Register ("of", "([Ljava/lang/String;)Lcom/squareup/moshi/JsonReader$Options;", "")]
			public static unsafe global::Com.Squareup.Moshi.JsonReader.Options Of (params string?[] strings)
			{
				// Creates a Java `String[]` holding the given strings, with a local reference the
				// finally block must release.
				IntPtr native_strings_ = global::Android.Runtime.JNIEnv.NewArray (strings);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_strings_);
					// Static call to the varargs `of(String...)`, which JNI sees as taking a
					// single String array.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("of.([Ljava/lang/String;)Lcom/squareup/moshi/JsonReader$Options;", __args);
					// Takes over the returned local reference as the new Options wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The guard covers the case where no managed array was passed, so there is
					// nothing to copy back or free.
					if (strings != null) {
						// Copies the Java array's contents back into the managed array before the
						// reference is freed.
						global::Android.Runtime.JNIEnv.CopyArray (native_strings_, strings);
						// Deleting the array's local reference stops references from piling up
						// when Of is called repeatedly on the same thread.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_strings_);
					}
					// Keeps the managed array alive until the copy-back has finished.
					GC.KeepAlive (strings);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']"
		[global::Android.Runtime.Register ("com/squareup/moshi/JsonReader$Token", DoNotGenerateAcw=true)]
		public sealed class Token : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for the Java enum `JsonReader$Token`, used by every constant property
			/// below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/squareup/moshi/JsonReader$Token", typeof (Token));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='BEGIN_ARRAY']"
			[global::Android.Runtime.Register ("BEGIN_ARRAY")]
			public static global::Com.Squareup.Moshi.JsonReader.Token BeginArray {
				// Each access reads the Java static field again and builds a wrapper for it. The
				// key combines the field name with its type descriptor,
				// `Lcom/squareup/moshi/JsonReader$Token;`.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("BEGIN_ARRAY.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='BEGIN_OBJECT']"
			[global::Android.Runtime.Register ("BEGIN_OBJECT")]
			public static global::Com.Squareup.Moshi.JsonReader.Token BeginObject {
				// Same lookup as BeginArray, for the `BEGIN_OBJECT` constant.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("BEGIN_OBJECT.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='BOOLEAN']"
			[global::Android.Runtime.Register ("BOOLEAN")]
			public static global::Com.Squareup.Moshi.JsonReader.Token Boolean {
				// Reads the `BOOLEAN` constant. The property keeps the Java field name as written.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("BOOLEAN.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='END_ARRAY']"
			[global::Android.Runtime.Register ("END_ARRAY")]
			public static global::Com.Squareup.Moshi.JsonReader.Token EndArray {
				// Reads `END_ARRAY`. The wrapper takes over the local reference that
				// GetObjectValue returned.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("END_ARRAY.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='END_DOCUMENT']"
			[global::Android.Runtime.Register ("END_DOCUMENT")]
			public static global::Com.Squareup.Moshi.JsonReader.Token EndDocument {
				// Reads `END_DOCUMENT` through the same static-field path.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("END_DOCUMENT.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='END_OBJECT']"
			[global::Android.Runtime.Register ("END_OBJECT")]
			public static global::Com.Squareup.Moshi.JsonReader.Token EndObject {
				// Reads the `END_OBJECT` constant.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("END_OBJECT.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='NAME']"
			[global::Android.Runtime.Register ("NAME")]
			public static global::Com.Squareup.Moshi.JsonReader.Token Name {
				// Reads the `NAME` constant.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("NAME.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='NULL']"
			[global::Android.Runtime.Register ("NULL")]
			public static global::Com.Squareup.Moshi.JsonReader.Token Null {
				// Reads the `NULL` constant. The returned wrapper is never a null reference, as
				// the `!` on the result asserts.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("NULL.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='NUMBER']"
			[global::Android.Runtime.Register ("NUMBER")]
			public static global::Com.Squareup.Moshi.JsonReader.Token Number {
				// Reads the `NUMBER` constant.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("NUMBER.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/field[@name='STRING']"
			[global::Android.Runtime.Register ("STRING")]
			public static global::Com.Squareup.Moshi.JsonReader.Token String {
				// Reads the `STRING` constant. The property name hides System.String inside this
				// class, so the fully qualified spelling is needed there.
				get { return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (_members.StaticFields.GetObjectValue ("STRING.Lcom/squareup/moshi/JsonReader$Token;").Handle, JniHandleOwnership.TransferLocalRef)!; }
			}

			internal static new IntPtr class_ref {
				get {
					// JNI class handle for the Token enum.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Exposes Token's member table to the base runtime.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The Java enum class this wrapper binds.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// The managed type paired with the enum class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so Token wrappers come only from the runtime, the constant properties,
			/// ValueOf and Values.
			/// </summary>
			internal Token (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/squareup/moshi/JsonReader$Token;", "")]
			public static unsafe global::Com.Squareup.Moshi.JsonReader.Token ValueOf (string? name)
			{
				// Converts the name into a Java string, creating a local reference that is
				// released in the finally block.
				IntPtr native_name = Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the enum's static `valueOf`, which resolves a constant by its Java
					// name.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/squareup/moshi/JsonReader$Token;", __args);
					// Wraps the constant Java returned and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonReader.Token> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Runs whether or not `valueOf` throws, so the temporary string reference is
					// always freed.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonReader.Token']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/squareup/moshi/JsonReader$Token;", "")]
			public static unsafe global::Com.Squareup.Moshi.JsonReader.Token[] Values ()
			{
				// `values()` takes nothing and returns an array of Token, marked by `[` in the
				// signature.
				const string __id = "values.()[Lcom/squareup/moshi/JsonReader$Token;";
				try {
					// Passes null for the arguments because the Java method has no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Converts the Java array into a managed Token array and releases the array's
					// local reference.
					return (global::Com.Squareup.Moshi.JsonReader.Token[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Squareup.Moshi.JsonReader.Token));
				} finally {
				}
			}

		}
	}
}
