/*
 * Declares the platform-support attribute locally. Conditional("NEVER") drops every use of it at
 * compile time unless NEVER is defined, and the constructor ignores platformName.
 */
namespace System.Runtime.Versioning;

[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
[System.Diagnostics.Conditional ("NEVER")]
sealed class SupportedOSPlatformAttribute : Attribute
{
	public SupportedOSPlatformAttribute (string platformName)
	{
	}
}
