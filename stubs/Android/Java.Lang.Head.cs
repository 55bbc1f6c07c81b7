// Stands in for Android: Java.Lang.Object.Class and Class.Name of Mono.Android. A bound class has
// the Java name of its Register attribute; an app's own class the name its Java wrapper would have
// (lower-case namespace, then the class name).
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object
	{
		public Class Class => new Class (Class.JavaName (GetType ()));
	}

	public sealed partial class Class
	{
		internal Class (string name)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			Name = name;
		}

		public string Name { get; } = "";

		internal static string JavaName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (inherit: false);
			if (register != null)
				return register.Name.Replace ('/', '.');
			return (type.Namespace ?? "").ToLowerInvariant () + "." + type.Name;
		}
	}
}
