// Stand-in for the uCrop binding (namespace Yalantis.UCropLib): the builder that starts the crop screen for a
// source image and a destination, its options bundle, and the readers of the screen's result.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Uri = Android.Net.Uri;

namespace Yalantis.UCropLib
{
    public class UCrop : Java.Lang.Object
    {
        public const int RequestCrop = 69;
        public const int ResultError = 96;

        const string ExtraPrefix = "com.yalantis.ucrop";
        public const string ExtraInputUri = ExtraPrefix + ".InputUri";
        public const string ExtraOutputUri = ExtraPrefix + ".OutputUri";
        public const string ExtraError = ExtraPrefix + ".Error";

        readonly Intent cropIntent;
        readonly Bundle cropOptionsBundle;

        UCrop(Uri source, Uri destination)
        {
            cropIntent = new Intent();
            cropOptionsBundle = new Bundle();
            cropOptionsBundle.PutParcelable(ExtraInputUri, source);
            cropOptionsBundle.PutParcelable(ExtraOutputUri, destination);
        }

        public static UCrop Of(Uri source, Uri destination)
        {
            return new UCrop(source, destination);
        }

        public UCrop WithOptions(Options options)
        {
            cropOptionsBundle.PutAll(options.OptionBundle);
            return this;
        }

        /// <summary>Starts the crop screen; its result comes back to the activity's OnActivityResult with RequestCrop.</summary>
        public void Start(Activity activity)
        {
            cropIntent.SetClass(activity, typeof(UCropActivity));
            cropIntent.PutExtras(cropOptionsBundle);
            activity.StartActivityForResult(cropIntent, RequestCrop);
        }

        /// <summary>The cropped image's Uri from the result intent, or null.</summary>
        public static Uri GetOutput(Intent intent)
        {
            // A null intent gives null here, and the same holds for GetError below; uCrop's own
            // getOutput and getError expect a non-null intent and throw on null.
            return intent?.GetParcelableExtra(ExtraOutputUri) as Uri;
        }

        /// <summary>The error the crop screen reported, or null.</summary>
        public static Java.Lang.Throwable GetError(Intent result)
        {
            return result?.GetSerializableExtra(ExtraError) as Java.Lang.Throwable;
        }

        public class Options : Java.Lang.Object
        {
            public const string ExtraCompressionQuality = ExtraPrefix + ".CompressionQuality";
            public const string ExtraToolBarColor = ExtraPrefix + ".ToolbarColor";
            public const string ExtraStatusBarColor = ExtraPrefix + ".StatusBarColor";
            public const string ExtraUcropWidgetColorToolbar = ExtraPrefix + ".UcropToolbarWidgetColor";
            public const string ExtraUcropColorControlsWidgetActive = ExtraPrefix + ".UcropColorControlsWidgetActive";
            public const string ExtraUcropLogoColor = ExtraPrefix + ".UcropLogoColor";
            public const string ExtraUcropTitleTextToolbar = ExtraPrefix + ".UcropToolbarTitleText";
            public const string ExtraAspectRatioX = ExtraPrefix + ".AspectRatioX";
            public const string ExtraAspectRatioY = ExtraPrefix + ".AspectRatioY";
            public const string ExtraMaxSizeX = ExtraPrefix + ".MaxSizeX";
            public const string ExtraMaxSizeY = ExtraPrefix + ".MaxSizeY";

            public Options()
            {
                OptionBundle = new Bundle();
            }

            public Bundle OptionBundle { get; }

            public void SetCompressionQuality(int compressQuality)
            {
                OptionBundle.PutInt(ExtraCompressionQuality, compressQuality);
            }

            public void SetToolbarColor(int color)
            {
                OptionBundle.PutInt(ExtraToolBarColor, color);
            }

            public void SetStatusBarColor(int color)
            {
                OptionBundle.PutInt(ExtraStatusBarColor, color);
            }

            public void SetToolbarWidgetColor(int color)
            {
                OptionBundle.PutInt(ExtraUcropWidgetColorToolbar, color);
            }

            public void SetActiveControlsWidgetColor(int color)
            {
                OptionBundle.PutInt(ExtraUcropColorControlsWidgetActive, color);
            }

            public void SetLogoColor(int color)
            {
                OptionBundle.PutInt(ExtraUcropLogoColor, color);
            }

            public void SetToolbarTitle(string text)
            {
                OptionBundle.PutString(ExtraUcropTitleTextToolbar, text);
            }

            public void WithAspectRatio(float x, float y)
            {
                OptionBundle.PutFloat(ExtraAspectRatioX, x);
                OptionBundle.PutFloat(ExtraAspectRatioY, y);
            }

            public void WithMaxResultSize(int maxWidth, int maxHeight)
            {
                OptionBundle.PutInt(ExtraMaxSizeX, maxWidth);
                OptionBundle.PutInt(ExtraMaxSizeY, maxHeight);
            }
        }
    }
}
