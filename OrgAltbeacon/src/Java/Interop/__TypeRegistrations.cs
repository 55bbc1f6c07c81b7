/*
 * Hands TypeManager empty lists of Java packages and lookups, so no package mappings are added,
 * and resolves a Java type name through a mapping array to a managed Type or null.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(
				new string[]{ },
				new Converter<string, System.Type> [] { });
		}

		private static System.Type? Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return System.Type.GetType (managedType);
		}
	}
}
