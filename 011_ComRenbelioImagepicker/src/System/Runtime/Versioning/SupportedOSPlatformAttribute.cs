/*
 * Declares a SupportedOSPlatform attribute that takes a platform name and discards it. Because the
 * class is Conditional on the symbol NEVER, uses of it are dropped from compiled metadata unless
 * NEVER is defined.
 */
namespace System.Runtime.Versioning {

	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// platformName is neither stored nor checked.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
