// Stand-in for Android: AndroidX.Annotations (DrawableResAttribute), AndroidX.ViewBinding (IViewBinding) and the AndroidX namespaces the code names
// without using a type from them (AndroidX.Annotation, AndroidX.AppCompat.Content.Res, AndroidX.AppCompat.View.Menu,
// AndroidX.Core.Content.PM, AndroidX.Core.Graphics, AndroidX.Transitions).
using System;

namespace AndroidX.Annotations
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.ReturnValue)]
    public sealed class DrawableResAttribute : Attribute
    {
    }
}

namespace AndroidX.Annotation
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.AppCompat.Content.Res
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.AppCompat.View.Menu
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.Core.Content.PM
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.Core.Graphics
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.Transitions
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace AndroidX.ViewBinding
{
    public interface IViewBinding : Android.Runtime.IJavaObject, IDisposable
    {
        Android.Views.View Root { get; }
    }
}
