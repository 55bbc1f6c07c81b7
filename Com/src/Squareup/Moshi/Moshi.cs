/*
 * Exposes the Java Moshi adapter registry and its Builder to managed code by forwarding each call
 * through JNI. A Builder is created through its no-argument Java constructor, configured with
 * chained Add calls that each return a Builder wrapper, and turned into a Moshi by Build. A Moshi
 * then returns JsonAdapter objects for Java types, optionally narrowed by one annotation class,
 * several annotation classes or a set of annotations, and NewBuilder returns a Builder obtained
 * from an existing instance. Each method packs its arguments into a stack array, calls the Java
 * method by its name-and-signature key through its class's static _members table, and wraps the
 * returned local reference with GetObject. In finally blocks it keeps argument wrappers alive and
 * deletes any temporary Java arrays or sets it made.
 */
using System;
using Android.Runtime;
using Com.Squareup.Moshi;
using Java.Interop;
using Java.Lang.Reflect;
using Java.Util;
using Square.OkIO;
using System.Collections.Generic;

namespace Com.Squareup.Moshi
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']"
    [global::Android.Runtime.Register("com/squareup/moshi/Moshi", DoNotGenerateAcw = true)]
    public sealed class Moshi : global::Java.Lang.Object
    {

        /// <summary>
        /// Handle of the Java class itself, not of an instance. The new modifier hides the base
        /// member of the same name, so references to class_ref here get the Moshi class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Every instance shares the static table below, so member lookups resolve against the Java
        /// Moshi class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Returns the same Java class handle as class_ref, reported to the Java.Lang.Object base
        /// as this type's own class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Paired with ThresholdClass: the managed type recorded in _members, here Moshi.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Internal, so code outside this assembly cannot build a Moshi from a handle; a Moshi
        /// reaches callers already wrapped by GetObject, as in Builder.Build. transfer decides
        /// whether this wrapper takes over the incoming reference.
        /// </summary>
        internal Moshi(IntPtr javaReference, JniHandleOwnership transfer)
            : base(
                javaReference, transfer)
        { }

        /// <summary>
        /// Built once for the Java class name com/squareup/moshi/Moshi; each method below finds its
        /// target here by a name.signature key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/squareup/moshi/Moshi", typeof(Moshi));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='adapter' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
        [global::Android.Runtime.Register("adapter", "(Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? Adapter(global::Java.Lang.Class type)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null type is not rejected in managed code; it reaches Java as IntPtr.Zero, a
                // null reference.
                __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                // Several overloads share the Java name adapter, so the key carries the full
                // descriptor, for example adapter.(Ljava/lang/Class;) versus
                // adapter.(Ljava/lang/reflect/Type;), to pick the right one.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("adapter.(Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                // The result is the non-generic JsonAdapter; the Java type parameter T named in
                // JavaTypeParameters does not appear in the C# signature.
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps type reachable until the call completes, since __args holds only its raw
                // handle.
                GC.KeepAlive(type);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='adapter' and count(parameter)=1 and parameter[1][@type='java.lang.reflect.Type']]"
        [global::Android.Runtime.Register("adapter", "(Ljava/lang/reflect/Type;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? Adapter(global::Java.Lang.Reflect.IType type)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // IType is an interface, so the argument is cast to Java.Lang.Object to reach its
                // handle. An implementation not derived from Java.Lang.Object makes the cast throw
                // InvalidCastException before Java is called.
                __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("adapter.(Ljava/lang/reflect/Type;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(type);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='adapter' and count(parameter)=2 and parameter[1][@type='java.lang.reflect.Type'] and parameter[2][@type='java.lang.Class']]"
        [global::Android.Runtime.Register("adapter", "(Ljava/lang/reflect/Type;Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? Adapter(global::Java.Lang.Reflect.IType type, global::Java.Lang.Class annotationType)
        {
            try
            {
                // The slots must follow the JNI signature order: the type at index 0, then the
                // annotation class at index 1.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __args[1] = new JniArgumentValue((annotationType == null) ? IntPtr.Zero : ((global::Java.Lang.Object)annotationType).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("adapter.(Ljava/lang/reflect/Type;Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Each argument is kept alive on its own, because each put only a raw handle into
                // __args.
                GC.KeepAlive(type);
                GC.KeepAlive(annotationType);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='adapter' and count(parameter)=2 and parameter[1][@type='java.lang.reflect.Type'] and parameter[2][@type='java.lang.Class...']]"
        [global::Android.Runtime.Register("adapter", "(Ljava/lang/reflect/Type;[Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? Adapter(global::Java.Lang.Reflect.IType type, params global::Java.Lang.Class[] annotationTypes)
        {
            // JNI needs a Java array, so the params array is copied into a new Java Class[] local
            // reference before the call. For a call such as Adapter(t, a, b), Java receives a
            // two-element array holding the handles of a and b.
            var __annotationTypes = global::Android.Runtime.JNIEnv.NewArray<global::Java.Lang.Class>(annotationTypes);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __args[1] = new JniArgumentValue(__annotationTypes);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("adapter.(Ljava/lang/reflect/Type;[Ljava/lang/Class;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copy-back and deletion run only when the caller passed a non-null array.
                if (annotationTypes != null)
                {
                    // Copies the Java array's elements back into the managed array after the call,
                    // so any element Java replaced shows up in the caller's array. This must
                    // happen before the local reference is deleted, because it reads through that
                    // reference.
                    global::Android.Runtime.JNIEnv.CopyArray<global::Java.Lang.Class>(__annotationTypes, annotationTypes);
                    // Frees the local reference to the temporary Java array now that the copy-back
                    // is done.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__annotationTypes);
                }
                GC.KeepAlive(type);
                GC.KeepAlive(annotationTypes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='adapter' and count(parameter)=2 and parameter[1][@type='java.lang.reflect.Type'] and parameter[2][@type='java.util.Set&lt;? extends java.lang.annotation.Annotation&gt;']]"
        [global::Android.Runtime.Register("adapter", "(Ljava/lang/reflect/Type;Ljava/util/Set;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? Adapter(global::Java.Lang.Reflect.IType type, global::System.Collections.Generic.ICollection<global::Java.Lang.Annotation.IAnnotation> annotations)
        {
            // The Java method takes a java.util.Set, so the managed collection is turned into a
            // Java Set local reference. It is made before the try so the finally can always delete
            // it.
            var __a1 = Android.Runtime.JavaSet<global::Java.Lang.Annotation.IAnnotation>.ToLocalJniHandle(annotations);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __args[1] = new JniArgumentValue(__a1);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("adapter.(Ljava/lang/reflect/Type;Ljava/util/Set;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleted with no null check, unlike the array overload. The KeepAlive calls after
                // it protect the managed arguments whose handles were passed.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a1);
                GC.KeepAlive(type);
                GC.KeepAlive(annotations);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='newBuilder' and count(parameter)=0]"
        [global::Android.Runtime.Register("newBuilder", "()Lcom/squareup/moshi/Moshi$Builder;", "")]
        public unsafe global::Com.Squareup.Moshi.Moshi.Builder? NewBuilder()
        {
            try
            {
                // Takes no arguments. The result is wrapped as Moshi.Builder, so Add and Build can
                // be chained on it.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("newBuilder.()Lcom/squareup/moshi/Moshi$Builder;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi']/method[@name='nextAdapter' and count(parameter)=3 and parameter[1][@type='com.squareup.moshi.JsonAdapter.Factory'] and parameter[2][@type='java.lang.reflect.Type'] and parameter[3][@type='java.util.Set&lt;? extends java.lang.annotation.Annotation&gt;'] and count(exception)=0]"
        [global::Android.Runtime.Register("nextAdapter", "(Lcom/squareup/moshi/JsonAdapter$Factory;Ljava/lang/reflect/Type;Ljava/util/Set;)Lcom/squareup/moshi/JsonAdapter;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public unsafe global::Com.Squareup.Moshi.JsonAdapter? NextAdapter(global::Com.Squareup.Moshi.JsonAdapter.IFactory skipPast, global::Java.Lang.Reflect.IType type, global::System.Collections.Generic.ICollection<global::Java.Lang.Annotation.IAnnotation> annotations)
        {
            // Same Set conversion as in Adapter(type, annotations), but the Set goes in slot 2,
            // because skipPast and type come first in the Java signature.
            var __a2 = global::Android.Runtime.JavaSet<global::Java.Lang.Annotation.IAnnotation>.ToLocalJniHandle(annotations);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // skipPast is an IFactory interface. Like the other interface parameters, it must
                // be backed by a Java.Lang.Object for the cast to succeed, and null is passed on
                // as a Java null.
                __args[0] = new JniArgumentValue((skipPast == null) ? IntPtr.Zero : ((global::Java.Lang.Object)skipPast).Handle);
                __args[1] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                __args[2] = new JniArgumentValue(__a2);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("nextAdapter.(Lcom/squareup/moshi/JsonAdapter$Factory;Ljava/lang/reflect/Type;Ljava/util/Set;)Lcom/squareup/moshi/JsonAdapter;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.JsonAdapter>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The temporary Set is released first; then all three managed arguments are kept
                // alive up to this point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a2);
                GC.KeepAlive(skipPast);
                GC.KeepAlive(type);
                GC.KeepAlive(annotations);
            }
        }
        // Metadata.xml XPath class reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']"
        [global::Android.Runtime.Register("com/squareup/moshi/Moshi$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : global::Java.Lang.Object
        {

            /// <summary>
            /// Handle of the Java Moshi$Builder class; it hides the base member in the same way as
            /// Moshi.class_ref.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// This property and ThresholdType report the builder's own Java class and managed
            /// type, both taken from _members.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps a builder handle that Java returns, as from NewBuilder or the chained Add
            /// calls, without creating a new Java object.
            /// </summary>
            internal Builder(IntPtr javaReference, JniHandleOwnership transfer)
                : base(
                    javaReference, transfer)
            { }

            /// <summary>
            /// A separate table from Moshi's, keyed by the nested class's JNI name with $, so the
            /// builder's method keys resolve against Moshi$Builder.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/squareup/moshi/Moshi$Builder", typeof(Builder));

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/constructor[@name='Moshi.Builder' and count(parameter)=0]"
            [global::Android.Runtime.Register(".ctor", "()V", "")]
            public unsafe Builder()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base constructor was given IntPtr.Zero, so a non-zero handle here means the
                // runtime already attached a Java object while this wrapper was being built.
                // Returning early avoids creating a second Java builder and leaving the first one
                // unbound.
                if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                    return;

                try
                {
                    // Starts creating the Java object for the no-argument constructor signature
                    // ()V, passing the runtime type of this wrapper.
                    var __rm = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                    // Binds the new local reference to this wrapper and takes ownership of it.
                    // This must come before FinishCreateInstance, which is passed this and needs
                    // its handle already set.
                    SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    // Completes construction of the Java builder with the same empty argument list
                    // as the start call.
                    _members.InstanceMethods.FinishCreateInstance("()V", this, null);
                }
                finally
                {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.squareup.moshi.JsonAdapter.Factory']]"
            [global::Android.Runtime.Register("add", "(Lcom/squareup/moshi/JsonAdapter$Factory;)Lcom/squareup/moshi/Moshi$Builder;", "")]
            public unsafe global::Com.Squareup.Moshi.Moshi.Builder? Add(global::Com.Squareup.Moshi.JsonAdapter.IFactory factory)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null factory reaches Java as a null reference. Otherwise the factory must
                    // be backed by a Java.Lang.Object for the interface cast to succeed.
                    __args[0] = new JniArgumentValue((factory == null) ? IntPtr.Zero : ((global::Java.Lang.Object)factory).Handle);
                    // The builder Java returns is wrapped through GetObject, so calls can be
                    // chained, e.g. new Builder().Add(factory).Build().
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("add.(Lcom/squareup/moshi/JsonAdapter$Factory;)Lcom/squareup/moshi/Moshi$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(factory);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/method[@name='add' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
            [global::Android.Runtime.Register("add", "(Ljava/lang/Object;)Lcom/squareup/moshi/Moshi$Builder;", "")]
            public unsafe global::Com.Squareup.Moshi.Moshi.Builder? Add(global::Java.Lang.Object adapter)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Accepts any Java object, passed by handle with the same null rule; the
                    // Ljava/lang/Object; descriptor in the key tells it apart from the factory
                    // overload.
                    __args[0] = new JniArgumentValue((adapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)adapter).Handle);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("add.(Ljava/lang/Object;)Lcom/squareup/moshi/Moshi$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(adapter);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.reflect.Type'] and parameter[2][@type='com.squareup.moshi.JsonAdapter&lt;? extends java.lang.Object&gt;']]"
            [global::Android.Runtime.Register("add", "(Ljava/lang/reflect/Type;Lcom/squareup/moshi/JsonAdapter;)Lcom/squareup/moshi/Moshi$Builder;", "")]
            [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
            public unsafe global::Com.Squareup.Moshi.Moshi.Builder? Add(global::Java.Lang.Reflect.IType type, global::Com.Squareup.Moshi.JsonAdapter jsonAdapter)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                    // The adapter goes second, after its type, matching the parameter order in the
                    // add signature.
                    __args[1] = new JniArgumentValue((jsonAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jsonAdapter).Handle);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("add.(Ljava/lang/reflect/Type;Lcom/squareup/moshi/JsonAdapter;)Lcom/squareup/moshi/Moshi$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(type);
                    GC.KeepAlive(jsonAdapter);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/method[@name='add' and count(parameter)=3 and parameter[1][@type='java.lang.reflect.Type'] and parameter[2][@type='java.lang.Class'] and parameter[3][@type='com.squareup.moshi.JsonAdapter&lt;? extends java.lang.Object&gt;']]"
            [global::Android.Runtime.Register("add", "(Ljava/lang/reflect/Type;Ljava/lang/Class;Lcom/squareup/moshi/JsonAdapter;)Lcom/squareup/moshi/Moshi$Builder;", "")]
            [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
            public unsafe global::Com.Squareup.Moshi.Moshi.Builder? Add(global::Java.Lang.Reflect.IType type, global::Java.Lang.Class annotation, global::Com.Squareup.Moshi.JsonAdapter jsonAdapter)
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                    __args[0] = new JniArgumentValue((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object)type).Handle);
                    // The annotation class sits between type and adapter, so the three slots
                    // follow the Java order: type, annotation, jsonAdapter.
                    __args[1] = new JniArgumentValue((annotation == null) ? IntPtr.Zero : ((global::Java.Lang.Object)annotation).Handle);
                    __args[2] = new JniArgumentValue((jsonAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)jsonAdapter).Handle);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("add.(Ljava/lang/reflect/Type;Ljava/lang/Class;Lcom/squareup/moshi/JsonAdapter;)Lcom/squareup/moshi/Moshi$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Each of the three managed arguments stays reachable until the Java call has
                    // returned.
                    GC.KeepAlive(type);
                    GC.KeepAlive(annotation);
                    GC.KeepAlive(jsonAdapter);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.squareup.moshi']/class[@name='Moshi.Builder']/method[@name='build' and count(parameter)=0]"
            [global::Android.Runtime.Register("build", "()Lcom/squareup/moshi/Moshi;", "")]
            public unsafe global::Com.Squareup.Moshi.Moshi? Build()
            {
                try
                {
                    // Takes no arguments. The Java result is wrapped as Moshi through GetObject,
                    // which is how managed code obtains a Moshi, since Moshi's own constructor is
                    // internal.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod("build.()Lcom/squareup/moshi/Moshi;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Squareup.Moshi.Moshi>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

        }

    }
}
