// Stands in for Android: Mono.Android's Android.Runtime collection wrappers (Java arrays, lists,
// sets, collections and maps). Only their conversions are here: without a Java VM a Java
// collection is always null, so FromJniHandle gives null and ToLocalJniHandle IntPtr.Zero.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public sealed partial class JavaArray<T> : Java.Lang.Object
	{
		/// <summary>
		/// Ignores the handle and transfer: even a nonzero handle gives null here, whereas
		/// Mono.Android wraps it and gives null only for IntPtr.Zero.
		/// </summary>
		public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		/// <summary>
		/// Mono.Android gives IntPtr.Zero only for a null list and otherwise a local reference to a
		/// Java array holding the items.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IList<T>? value) => IntPtr.Zero;
	}

	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public partial class JavaCollection : Java.Lang.Object
	{
		public static ICollection? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection? items) => IntPtr.Zero;
	}

	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public sealed partial class JavaCollection<T> : JavaCollection
	{
		public static new ICollection<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T>? items) => IntPtr.Zero;
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList : Java.Lang.Object
	{
		public static IList? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList? items) => IntPtr.Zero;
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public sealed partial class JavaList<T> : JavaList
	{
		public static new IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T>? items) => IntPtr.Zero;
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class JavaSet : Java.Lang.Object
	{
		public static ICollection? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection? items) => IntPtr.Zero;
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw = true)]
	public sealed partial class JavaSet<T> : JavaSet
	{
		public static new ICollection<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T>? items) => IntPtr.Zero;
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary? dictionary) => IntPtr.Zero;
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public sealed partial class JavaDictionary<K, V> : JavaDictionary
	{
		public static new IDictionary<K, V>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V>? dictionary) => IntPtr.Zero;
	}
}
