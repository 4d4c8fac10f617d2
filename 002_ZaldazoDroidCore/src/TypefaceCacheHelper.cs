/*
 * Caches Typefaces by asset name so each font file is loaded from the app's assets only once.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Zaldazo.Droid.Core
{

public static class TypeFaceCacheHelper
{
static Dictionary<string, Typeface> cache = new Dictionary<string, Typeface>();

public static Typeface GetTypeFace(Context c, string assetName)
{
if (!cache.ContainsKey(assetName))
{
try
{
Typeface t = Typeface.CreateFromAsset(c.Assets, assetName);
cache.Add(assetName, t);
}
catch (System.Exception ex)
{
// Failed loads are logged and not cached, so a later call retries; this caller gets null.
Logger.LogException(ex);
return null;
}
}
return cache.GetValueOrDefault(assetName);
}
}
}
