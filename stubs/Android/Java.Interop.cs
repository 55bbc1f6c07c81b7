// Stands in for Android: the Java.Interop types (Java.Interop.dll) that the Java bindings call.
// There is no Java VM here: no reference ever names a Java object, every JNI member call returns
// its type's default value, and every handle is IntPtr.Zero.
using System;

namespace Java.Interop
{
	public partial interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public partial struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public partial struct JniArgumentValue
	{
		/// <summary>
		/// Here a bool, int, long or handle goes in value and a double in d, held side by side,
		/// while Java.Interop's JniArgumentValue puts every kind at one offset in eight bytes, like
		/// JNI's jvalue.
		/// </summary>
		readonly long value;
		readonly double d;

		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; d = 0; }
		public JniArgumentValue (int value) { this.value = value; d = 0; }
		public JniArgumentValue (long value) { this.value = value; d = 0; }
		public JniArgumentValue (double value) { this.value = 0; d = value; }
		public JniArgumentValue (IntPtr value) { this.value = (long) value; d = 0; }
	}

	/// <summary>A Java class. Without a Java VM its reference is always null.</summary>
	public partial class JniType
	{
		public JniType (string name)
		{
			Name = name;
		}

		public string Name { get; }

		public JniObjectReference PeerReference => default;
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed partial class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string[] TypeParameters { get; }
	}

	/// <summary>
	/// The member table of one Java class. encodedMember is "name.signature"; every call returns
	/// the default of its result type, since there is no Java object to run it on.
	/// </summary>
	public partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		public sealed partial class JniInstanceMethods
		{
			internal JniInstanceMethods (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

			public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

			public unsafe void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		}

		public sealed partial class JniStaticMethods
		{
			internal JniStaticMethods (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => default;
			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => default;
			public unsafe long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => default;
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
		}

		/// <summary>Java instance fields. Reads give the default; writes are dropped.</summary>
		public sealed partial class JniInstanceFields
		{
			internal JniInstanceFields (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => default;
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => default;
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => default;
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;

			public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		}

		/// <summary>Java static fields. Reads give the default; writes are dropped.</summary>
		public sealed partial class JniStaticFields
		{
			internal JniStaticFields (JniPeerMembers members)
			{
				Members = members;
			}

			public JniPeerMembers Members { get; }

			public bool GetBooleanValue (string encodedMember) => default;
			public int GetInt32Value (string encodedMember) => default;
			public long GetInt64Value (string encodedMember) => default;
			public JniObjectReference GetObjectValue (string encodedMember) => default;

			public void SetValue (string encodedMember, bool value) { }
			public void SetValue (string encodedMember, int value) { }
			public void SetValue (string encodedMember, long value) { }
			public void SetValue (string encodedMember, JniObjectReference value) { }
		}
	}

	/// <summary>
	/// The Java-to-managed type map that generated __TypeRegistrations classes fill. Without a Java
	/// VM no Java type ever needs mapping, so registrations are not kept.
	/// </summary>
	public static partial class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type?>[] lookups)
		{
		}

		/// <summary>mappings holds "java/type/Name:Managed.Type" entries.</summary>
		public static string? LookupTypeMapping (string[] mappings, string javaType)
		{
			// Each entry is checked in turn, so the array may be in any order, while Mono.Android
			// binary-searches mappings and needs them sorted. Example: for entry "a/B:X.B" and
			// javaType "a/B", the colon is at 3, which is the length of "a/B", and the prefix
			// matches, giving "X.B". An entry "a/Bc:X.Bc" is skipped because its colon is at 4.
			foreach (var m in mappings) {
				int c = m.IndexOf (':');
				if (c == javaType.Length && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (c + 1);
			}
			return null;
		}
	}
}
