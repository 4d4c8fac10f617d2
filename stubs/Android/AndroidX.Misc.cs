// Stand-in for Android: AndroidX.Annotations (DrawableResAttribute) and the AndroidX namespaces the code names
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
}

namespace AndroidX.AppCompat.Content.Res
{
}

namespace AndroidX.AppCompat.View.Menu
{
}

namespace AndroidX.Core.Content.PM
{
}

namespace AndroidX.Core.Graphics
{
}

namespace AndroidX.Transitions
{
}
