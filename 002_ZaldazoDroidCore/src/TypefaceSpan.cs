using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Java.Lang;
using Amazon.Runtime.Internal.Util;

namespace Zaldazo.Droid.Core
{

/**
 * Style自体に{@link Typeface}を設定する.
 */
public class TypefaceSpan : MetricAffectingSpan
{
private Typeface mTypeface;
/// <summary>
/// Shared across spans and holds at most 12 typefaces, evicting the least recently used.
/// </summary>
private static LruCache<string, Typeface> sTypefaceCache = new LruCache<string, Typeface>(12);

public TypefaceSpan(Context context, string typefaceName)
{
sTypefaceCache.TryGetValue(typefaceName, out mTypeface);
if (mTypeface == null)
{
// Application context is used so a cached typeface does not keep an activity alive.
mTypeface = Typeface.CreateFromAsset(context.ApplicationContext.Assets,typefaceName);
sTypefaceCache.AddOrUpdate(typefaceName, mTypeface);
}
}

/// <summary>
/// Both measuring and drawing must use the same typeface or text widths will not match what is
/// drawn.
/// </summary>
public override void UpdateMeasureState(TextPaint p)
{
p.SetTypeface(mTypeface);

    // Note: This flag is required for proper typeface rendering
p.Flags |= PaintFlags.SubpixelText;
}

public override void UpdateDrawState(TextPaint tp)
{
tp.SetTypeface(mTypeface);

    // Note: This flag is required for proper typeface rendering
tp.Flags |= PaintFlags.SubpixelText;
}

}
}
