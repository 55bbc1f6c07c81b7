/*
 * Gives the abstract Java JSON writer a concrete managed wrapper, so its abstract methods can be
 * called on a Java object that managed code reaches only through a JNI handle. Every override
 * follows the same path. It packs the arguments into a stack array of JniArgumentValue and calls
 * the Java method by its name-and-signature key through the shared static _members table. It then
 * wraps the Java writer that comes back with GetObject. Reference arguments are kept alive until
 * the call returns, and any temporary Java strings are deleted in finally blocks. The only state
 * involved is the peer handle of each instance and the one static member table.
 */
using System;
using Android.Runtime;
using Com.Squareup.Moshi;
using Java.Interop;
using Square.OkIO;
namespace Com.Squareup.Moshi
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']"
    [global::Android.Runtime.Register("com/squareup/moshi/JsonWriter", DoNotGenerateAcw = true)]
    internal class JsonWriterInvoker : global::Com.Squareup.Moshi.JsonWriter
    {

        /// <summary>
        /// Returns the static table built for the Java JsonWriter class, so every instance of this
        /// wrapper resolves its methods against the same member table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports the managed type recorded in _members, which is JsonWriterInvoker, to the
        /// Java.Lang.Object base.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; no Java object is created here. transfer says
        /// whether this wrapper takes over the incoming reference (TransferLocalRef) or leaves it
        /// with the caller (DoNotTransfer).
        /// </summary>
        public JsonWriterInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Created once, when the class is first used. Each override below looks up its Java method
        /// here by a key of the form name.signature, for example
        /// beginArray.()Lcom/squareup/moshi/JsonWriter;.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/squareup/moshi/JsonWriter", typeof(JsonWriterInvoker));

        #region Abstract and virtual method overrides

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='beginArray' and count(parameter)=0]"
        [global::Android.Runtime.Register("beginArray", "()Lcom/squareup/moshi/JsonWriter;", "GetBeginArrayHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? BeginArray()
        {
            // The empty finally has nothing to release, because no argument needed a JNI
            // reference; the other argument-free and primitive overloads follow the same pattern.
            try
            {
                // Calls the Java method on this object's handle, passing null because the method
                // takes no arguments. The call is a virtual instance call, so the Java class
                // behind this handle supplies the body.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("beginArray.()Lcom/squareup/moshi/JsonWriter;", this, null);
                // TransferLocalRef hands the local reference held in __rm over to GetObject, which
                // is why no DeleteLocalRef appears for the result. The returned Java writer comes
                // back as a managed JsonWriter, and the nullable return type allows for a Java
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='beginObject' and count(parameter)=0]"
        [global::Android.Runtime.Register("beginObject", "()Lcom/squareup/moshi/JsonWriter;", "GetBeginObjectHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? BeginObject()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("beginObject.()Lcom/squareup/moshi/JsonWriter;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='endArray' and count(parameter)=0]"
        [global::Android.Runtime.Register("endArray", "()Lcom/squareup/moshi/JsonWriter;", "GetEndArrayHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? EndArray()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("endArray.()Lcom/squareup/moshi/JsonWriter;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='endObject' and count(parameter)=0]"
        [global::Android.Runtime.Register("endObject", "()Lcom/squareup/moshi/JsonWriter;", "GetEndObjectHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? EndObject()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("endObject.()Lcom/squareup/moshi/JsonWriter;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='name' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("name", "(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", "GetName_Ljava_lang_String_Handler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Name(string? p0)
        {
            // The managed string is copied into a new Java string before the try, so the finally
            // can always delete it; if NewString threw, there would be nothing to delete.
            var native_p0 = JNIEnv.NewString(p0);
            try
            {
                // One stack slot per Java parameter. The array lives only for this call, which is
                // enough because the Java method runs to completion before the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("name.(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the local reference frees its slot in the JNI local reference table.
                // Without this, many Name calls within one native frame could use up that table.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='nullValue' and count(parameter)=0]"
        [global::Android.Runtime.Register("nullValue", "()Lcom/squareup/moshi/JsonWriter;", "GetNullValueHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? NullValue()
        {
            try
            {
                // No argument is passed here. The reference-typed Value overloads instead send
                // IntPtr.Zero to Java when they are given null.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("nullValue.()Lcom/squareup/moshi/JsonWriter;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("value", "(Z)Lcom/squareup/moshi/JsonWriter;", "GetValue_ZHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(bool p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A bool goes into the slot directly as a JNI boolean primitive; no reference is
                // involved, hence the empty finally.
                __args[0] = new JniArgumentValue(p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(Z)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='double']]"
        [global::Android.Runtime.Register("value", "(D)Lcom/squareup/moshi/JsonWriter;", "GetValue_DHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(double p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Passed by value as a JNI double. Which overload runs depends on the argument's
                // static C# type: Value(3) binds to Value(long), because int converts better to
                // long than to double, while Value(3.0) binds here.
                __args[0] = new JniArgumentValue(p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(D)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
        [global::Android.Runtime.Register("value", "(Ljava/lang/Boolean;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_Boolean_Handler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(global::Java.Lang.Boolean? p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null Boolean wrapper is sent as IntPtr.Zero, so Java receives a null
                // reference. Otherwise the wrapper's existing handle is passed as is, with no new
                // JNI reference created.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(Ljava/lang/Boolean;)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps p0 reachable until the Java call has returned, so the garbage collector
                // cannot finalize the wrapper and release the handle that __args still holds.
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.Number']]"
        [global::Android.Runtime.Register("value", "(Ljava/lang/Number;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_Number_Handler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(global::Java.Lang.Number? p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Same null handling as the Boolean overload; a non-null Java Number wrapper is
                // passed as the single reference argument.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(Ljava/lang/Number;)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("value", "(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Ljava_lang_String_Handler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(string? p0)
        {
            // Converted before the try for the same reason as in Name; this overload differs from
            // Name only in the Java method it calls.
            var native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(Ljava/lang/String;)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the temporary Java string once the call ends, whether the Java method
                // returned normally or threw.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='long']]"
        [global::Android.Runtime.Register("value", "(J)Lcom/squareup/moshi/JsonWriter;", "GetValue_JHandler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(long p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A C# long and a JNI jlong are both signed 64-bit, so the value reaches Java
                // unchanged.
                __args[0] = new JniArgumentValue(p0);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(J)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='value' and count(parameter)=1 and parameter[1][@type='okio.BufferedSource']]"
        [global::Android.Runtime.Register("value", "(Lokio/BufferedSource;)Lcom/squareup/moshi/JsonWriter;", "GetValue_Lokio_BufferedSource_Handler")]
        public override unsafe global::Com.Squareup.Moshi.JsonWriter? Value(global::Square.OkIO.IBufferedSource? p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // p0 is an interface, so it is cast to Java.Lang.Object to reach its handle. An
                // implementation that does not derive from Java.Lang.Object makes the cast throw
                // InvalidCastException before Java is called. A null source reaches Java as a null
                // reference.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("value.(Lokio/BufferedSource;)Lcom/squareup/moshi/JsonWriter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonWriter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the source wrapper alive until the Java call is done with its handle.
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='close' and count(parameter)=0]"
        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public override unsafe void Close()
        {
            try
            {
                // Void Java methods go through InvokeAbstractVoidMethod, so there is no result to
                // wrap or release.
                _members.InstanceMethods.InvokeAbstractVoidMethod("close.()V", this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath virtual method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='JsonWriter']/method[@name='flush' and count(parameter)=0]"
        [global::Android.Runtime.Register("flush", "()V", "GetFlushHandler")]
        public override unsafe void Flush()
        {
            try
            {
                // Same void dispatch as Close, looked up by the flush.()V key.
                _members.InstanceMethods.InvokeAbstractVoidMethod("flush.()V", this, null);
            }
            finally
            {
            }
        }

        #endregion

    }
}
