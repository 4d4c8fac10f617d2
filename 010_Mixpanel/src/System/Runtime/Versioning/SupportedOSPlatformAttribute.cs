/*
 * Defines an internal platform-support attribute that can be applied repeatedly to most kinds of
 * code element and is not inherited.
 */
namespace System.Runtime.Versioning;

[System.AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
[System.Diagnostics.Conditional("NEVER")]
internal sealed class SupportedOSPlatformAttribute : System.Attribute
{
    /// <summary>
    /// The platform name is accepted but not stored.
    /// </summary>
    public SupportedOSPlatformAttribute(string platformName) { }
}
