/*
 * Registers an empty set of Java package mappings with the type manager. Lookup maps a Java type
 * name to a .NET type name and loads that type, giving null when no mapping exists.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages(new string[]{}, new global::System.Converter <string, global::System.Type> [] {
			});
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var g = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (g is null)
				return null;
			return global::System.Type.GetType (g);
		}
	}
}

#pragma warning restore 1591
