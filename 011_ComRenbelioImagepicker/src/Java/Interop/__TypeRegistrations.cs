/*
 * Holds the hook that registers Java packages with the type manager, plus a helper that maps a
 * Java type name to a managed Type.
 */
#pragma warning disable 1591
#pragma warning disable 8618
#pragma warning disable 0114

namespace Java.Interop {

	internal partial class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (new global::System.String[] {
			}, new global::System.Converter<global::System.String, global::System.Type>[] {
			});
		}
		/// <summary>
		/// Yields null when the mapping has no entry, or when Type.GetType cannot load the named
		/// type.
		/// </summary>
		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			string? assemblyQualifiedName = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			return assemblyQualifiedName == null ? null : global::System.Type.GetType (assemblyQualifiedName);
		}
	}
}
