// Stands in for Android: Mono.Android's Android.Runtime.JNIEnv, the raw JNI calls.
// There is no Java VM here: every handle made or returned is IntPtr.Zero (Java's null), reads
// give null or the default, and calls, copies and deletes do nothing.
using System;

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		public static IntPtr NewString (string? text) => IntPtr.Zero;
		public static string? GetString (IntPtr value, JniHandleOwnership transfer) => null;

		public static IntPtr NewGlobalRef (IntPtr jobject) => IntPtr.Zero;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }
		public static IntPtr ToLocalJniHandle (IJavaObject? value) => IntPtr.Zero;

		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		/// <summary>
		/// Gives the text "null" for every handle, even a non-zero one, while Mono.Android gives
		/// the Java class name of the object.
		/// </summary>
		public static string GetClassNameFromInstance (IntPtr jobject) => "null";
		/// <summary>As in JNI, a null reference is an instance of every class.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => obj == IntPtr.Zero;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters) { }

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => default;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => default;
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => default;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => default;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;

		public static IntPtr NewArray (byte[]? array) => IntPtr.Zero;
		public static IntPtr NewArray (string[]? array) => IntPtr.Zero;
		public static IntPtr NewArray<T> (T[]? array) => IntPtr.Zero;
		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

		public static void CopyArray (byte[] src, IntPtr dest) { }
		public static void CopyArray (IntPtr src, byte[] dest) { }
		public static void CopyArray (IntPtr src, string[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
	}
}
