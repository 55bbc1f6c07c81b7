// Stands in for Android: the Android.Runtime types (Mono.Android) that the Java bindings call.
// There is no Java VM here: JNI calls do nothing and return their type's default value, and
// every JNI handle is IntPtr.Zero (Java's null).
using System;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	/// <summary>A managed object that wraps a Java object.</summary>
	public partial interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>Ties a managed type or member to the Java name and JNI signature it binds.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
	public sealed partial class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; set; }
		public string? Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	/// <summary>Names the Java annotation that a managed attribute stands for.</summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed partial class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName)
		{
			JavaName = javaName;
		}

		public string JavaName { get; }
	}

	/// <summary>Marks an int parameter or result that the binding turned into an enum.</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed partial class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>The member table of one Java class, as Mono.Android's bindings make it.</summary>
	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	/// <summary>
	/// Wraps the handler that Java calls into managed code through. Nothing calls back from Java
	/// here, so the handler is handed back as it is.
	/// </summary>
	public static partial class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>One JNI call argument.</summary>
	public partial struct JValue
	{
		readonly long value;
		readonly double d;

		public JValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JValue (int value) { this.value = value; d = 0; }
		public JValue (long value) { this.value = value; d = 0; }
		public JValue (double value) { this.value = 0; d = value; }
		public JValue (IntPtr value) { this.value = (long) value; d = 0; }
		public JValue (IJavaObject? value) { this.value = value == null ? 0 : (long) value.Handle; d = 0; }
	}
}
