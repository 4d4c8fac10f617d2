/*
 * Caches screen metrics for the running app. The static constructor reads the display density from
 * the application's resources and fills displaySize from the default display, so Dp and
 * displaySize hold real values as soon as the class is first touched. This requires
 * MainApplicationBase.App to already be a usable Context at that moment. GetViewInset reads a
 * view's stable bottom inset through reflection.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Java.Lang;
using Java.Lang.Reflect;
using Display = Android.Views.Display;

namespace Zaldazo.Droid.Core
{
    public class AndroidUtilities
    {
        static AndroidUtilities()
        {
            density = ((Context)MainApplicationBase.App).Resources.DisplayMetrics.Density;
            CheckDisplaySize();
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this 1 is replaced
        /// by the real density on first use.
        /// </summary>
        public static float density = 1;
        public static int statusBarHeight = 0;
        public static Point displaySize = new Point();

        public static int Dp(float value)
        {
            // Rounds up, so a density of 2.625 and a value of 10 give 26.25, which becomes 27
            // pixels.
            return (int)System.Math.Ceiling((double)(density * value));
        }

        /// <summary>
        /// Overwrites the shared displaySize point in place. Any exception is swallowed, leaving
        /// the previous values, which are 0,0 if it has never succeeded.
        /// </summary>
        public static void CheckDisplaySize()
        {
            try
            {
                var manager = (IWindowManager)((Context)MainApplicationBase.App).GetSystemService(Context.WindowService);
                if (manager != null)
                {
                    Display display = manager.DefaultDisplay;
                    if (display != null)
                    {
                        if ((int)Build.VERSION.SdkInt < 13)
                        {
                            // Below API level 13 the display's Width and Height properties are
                            // used, because GetSize needs API 13 or later.
                            displaySize.Set(display.Width, display.Height);
                        }
                        else
                        {
                            display.GetSize(displaySize);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        public static int GetViewInset(View view)
        {
            // Returns 0 for a null view and on exactly the Lollipop API level, without attempting
            // reflection.
            if (view == null || Build.VERSION.SdkInt == BuildVersionCodes.Lollipop)
            {
                return 0;
            }
            try
            {
                // Reads the private View field mAttachInfo. It is null while the view is not
                // attached, and that case falls through to return 0.
                Field mAttachInfoField = Java.Lang.Class.FromType(typeof(View)).GetDeclaredField("mAttachInfo");
                mAttachInfoField.Accessible = true;
                Java.Lang.Object mAttachInfo = mAttachInfoField.Get(view);
                if (mAttachInfo != null)
                {
                    Field mStableInsetsField = mAttachInfo.Class.GetDeclaredField("mStableInsets");
                    mStableInsetsField.Accessible = true;
                    // Only the Bottom edge of the stable insets is returned. Any reflection
                    // failure lands in the catch and yields 0.
                    return ((Rect)mStableInsetsField.Get(mAttachInfo)).Bottom;
                }
            }
            catch (System.Exception) { }
            return 0;
        }
    }
}
