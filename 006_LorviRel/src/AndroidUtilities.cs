/*
 * Holds shared display values and two helpers for layout math. Dp scales a value by the shared
 * density. GetViewInset reads a view's bottom stable inset through reflection on the view's attach
 * info and falls back to 0.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang.Reflect;
using Java.Security;
using Java.Text;
using Java.Util;
using Math = Java.Lang.Math;
using Object = Java.Lang.Object;

namespace LorviRel
{

    public class AndroidUtilities
    {
        /// <summary>
        /// Scale factor used by Dp; it starts at 1, so until it is assigned Dp only rounds its
        /// input up.
        /// </summary>
        public static float density = 1;
        /// <summary>
        /// Written by ChatBaseActivity.OnCreate from its StatusBarHeight property.
        /// </summary>
        public static int statusBarHeight = 0;
        public static Point displaySize = new Point();

        /// <summary>
        /// Rounds up rather than truncating, so with density 1.5 a value of 3 gives ceil(4.5) = 5
        /// pixels.
        /// </summary>
        public static int Dp(float value)
        {
            return (int)Math.Ceil((double)(density * value));
        }

        public static void CheckDisplaySize()
        {
           
        }

        public static int GetViewInset(View view)
        {
            if (view == null || Build.VERSION.SdkInt == BuildVersionCodes.Lollipop)
            {
                return 0;
            }

            try
            {
                // Reads the non-public View field mAttachInfo and then its mStableInsets Rect; any
                // Java exception from these lookups, such as a missing field, is swallowed and 0
                // is returned.
                Field mAttachInfoField = Java.Lang.Class.FromType(typeof(View)).GetDeclaredField("mAttachInfo");
                mAttachInfoField.Accessible = true;
                Object mAttachInfo = mAttachInfoField.Get(view);
                // When the view has no attach info the method skips the inset read and returns 0.
                if (mAttachInfo != null)
                {
                    Field mStableInsetsField = mAttachInfo.Class.GetDeclaredField("mStableInsets");
                    mStableInsetsField.Accessible = true;
                    var insets = (Rect)mStableInsetsField.Get(mAttachInfo);
                    return insets.Bottom;
                }
            }
            catch (Java.Lang.Exception)
            {
                //ignore
            }

            return 0;
        }




    }
}
