/*
 * Applies the app's bundled fonts to Android text: action bar and toolbar titles, progress and
 * alert dialogs, menu items and single TextViews. File names depend on the script. When
 * Globalization.isArabic is set, every family maps to the DIN Next set; otherwise an isNew flag
 * picks DMSans over EkMukta. Span-based methods wrap the text in a TypefaceSpan over its whole
 * length. SetCustomFont and ApplyFontIcon instead load typefaces through TypeFaceCacheHelper and
 * set them on the view directly.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using Java.Lang;

namespace Zaldazo.Droid.Core
{

public static class FontHelper
{
/// <summary>
/// The font tags SetCustomFont understands, by name.
/// </summary>
public enum FontNames
{
TextView,
EditText,
RadioButton,
Regular,
Medium,
Button
}


/// <summary>
/// Light weight for body text; the Arabic name matches NewMainFontName, so isNew only matters
/// outside Arabic.
/// </summary>
public static string MainFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Light.ttf";
}
return "EkMuktaLight.ttf";
}
}

public static string MainRegularFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Regular.ttf";
}
return "EkMuktaRegular.ttf";
}
}

public static string MainMediumFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Medium.ttf";
}
return "EkMuktaMedium.ttf";
}
}

public static string MainBoldFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Bold.ttf";
}
return "EkMuktaBold.ttf";
}
}

public static string NewMainFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Light.ttf";
}
return "DMSans-Light.ttf";
}
}

public static string NewMainRegularFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Regular.ttf";
}
return "DMSans-Regular.ttf";
}
}

public static string NewMainMediumFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Medium.ttf";
}
return "DMSans-Medium.ttf";
}
}

public static string NewMainBoldFontName
{
get
{
if (Globalization.isArabic)
{
return "DINNextLTW23Bold.ttf";
}
return "DMSans-Bold.ttf";
}
}

public static string FontAwesomeFontName
{
get
{
return "FontAwesome.ttf";
}
}

public static void ApplyFontForActionBarTitle(string tabText, AppCompatActivity context)
{
var s = new SpannableString(tabText);
// The span runs from 0 to the full length, so the whole title is drawn in the light font.
s.SetSpan(new TypefaceSpan(context, MainFontName), 0, s.Length(), SpanTypes.ExclusiveExclusive);
context.SupportActionBar.TitleFormatted = s;
}

public static void ApplyFontForProgressDialogMessage(string message, ProgressDialog dialog)
{
var s = new SpannableString(message);
s.SetSpan(new TypefaceSpan(dialog.Context, MainFontName), 0, s.Length(), SpanTypes.ExclusiveExclusive);
dialog.SetMessage(s);
}

public static void ApplyFontForProgressDialogTitle(string title, ProgressDialog dialog)
{
var s = new SpannableString(title);
s.SetSpan(new TypefaceSpan(dialog.Context, MainFontName), 0, s.Length(), SpanTypes.ExclusiveExclusive);
dialog.SetTitle(s);
}

public static void ApplyFontForMenuItemTitle(Context context, IMenuItem item, Color color = default(Color))
{
var s = new SpannableString(item.TitleFormatted);
s.SetSpan(new TypefaceSpan(context, MainBoldFontName), 0, s.Length(), SpanTypes.ExclusiveExclusive);

// A Color equal to default (all channels zero) counts as no color passed, so only the bold
// typeface span is applied.
if (color != default(Color))
{
s.SetSpan(new ForegroundColorSpan(color), 0, s.Length(), SpanTypes.ExclusiveExclusive);
}

item.SetTitle(s);
}

public static void ApplyFontForAlertDialog(Context context, AndroidX.AppCompat.App.AlertDialog dialog)
{
// Message is the framework message TextView, and Button1 and Button2 are the positive and negative
// buttons; any that are absent from this dialog are skipped.
var textView = dialog.FindViewById<TextView> (Android.Resource.Id.Message);
var positiveButton = dialog.FindViewById<Button> (Android.Resource.Id.Button1);
var negativeButton = dialog.FindViewById<Button> (Android.Resource.Id.Button2);

if (textView != null) 
{
SetCustomFont (textView, "TextView", "", false);
}

if (positiveButton != null) 
{
SetCustomFont (positiveButton, "Button", "", false);
}

if (negativeButton != null) 
{
SetCustomFont (negativeButton, "Button", "", false);
}
}

public static void SetCustomFont(this TextView sender, string tag, string asset = "", bool isNew = false)
{
Typeface tf = null;
if (string.IsNullOrEmpty(asset))
{
// With no explicit asset, the tag picks the weight: text tags get light, Regular and Medium get
// their own weights, and Button gets bold. For example, tag "Medium" with isNew true outside
// Arabic gives "DMSans-Medium.ttf".
if (tag == "EditText" || tag == "TextView" || tag == "RadioButton")
{
asset = isNew ? NewMainFontName : MainFontName;
}
else if (tag == "Regular")
{
asset = isNew ? NewMainRegularFontName : MainRegularFontName;
}
else if (tag == "Medium")
{
asset = isNew ? NewMainMediumFontName : MainMediumFontName;
}
else if (tag == "Button")
{
asset = isNew ? NewMainBoldFontName : MainBoldFontName;
}
}


try
{
tf = TypeFaceCacheHelper.GetTypeFace(sender.Context, asset);
}
catch (System.Exception ex)
{
// The tag doubles as the log tag; on failure the view keeps its current typeface.
Log.Error(tag, string.Format("Could not get Typeface: {0} Error: {1}", asset, ex));
return;
}

if (tf == null)
return;

// Keeps the view's existing style, such as bold or italic, so only the family changes.
var stylee = TypefaceStyle.Normal;
if (sender.Typeface != null)
stylee = sender.Typeface.Style;

sender.SetTypeface(tf, stylee);
}

public static void ApplyFontForToolbarTitle(Activity context)
{
AndroidX.AppCompat.Widget.Toolbar toolbar = context.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.action_bar);
if (toolbar != null)
{
// The title TextView is found by matching its text to the toolbar's title; only the first match is
// styled.
for (int i = 0; i < toolbar.ChildCount; i++)
{
Android.Views.View view = toolbar.GetChildAt(i);
if (view is TextView)
{
TextView tv = (TextView)view;
if (tv.Text.Equals(toolbar.Title))
{
SetCustomFont(tv, "TextView");
break;
}
}
}
}
}

public static void ApplyGradientTextColor(TextView textView)
{
try
{
// The gradient runs vertically from y 0 to the text size, and Clamp extends the end colors beyond
// that range.
var textShader = new LinearGradient(0, 0, 0, textView.TextSize, Color.ParseColor("#09B3CE"), Color.ParseColor("#036271"), Shader.TileMode.Clamp);
textView.Paint.SetShader(textShader);
}
catch (System.Exception ex)
{
Logger.LogException(ex);
}
}

public static void ApplyFontIcon(Activity context, TextView textView)
{
try
{
Typeface tf = TypeFaceCacheHelper.GetTypeFace(context, FontAwesomeFontName);
textView.SetTypeface(tf, TypefaceStyle.Normal);
}
catch (System.Exception ex)
{
Logger.LogException(ex);
}
}
}
}
