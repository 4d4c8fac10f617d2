/*
 * Switches the activity's status bar between a light color and the theme color as a list scrolls,
 * re-checking the top offset of the list's first attached child on each scroll callback. A static
 * flag, shared by every instance, records whether the light color is applied, so that color is set
 * only once per switch.
 */
using System;
using Android.App;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class DiscoveryRecyclerScrollListener : RecyclerView.OnScrollListener
    {
        private Activity ctx;
        private int appThemeColor = Resource.Color.theme_light_color;
        private int lightColor = Resource.Color.my_white;
        public static bool isStatusBarLight;
        RecyclerView recyclerView;
        public DiscoveryRecyclerScrollListener(Activity ctx, RecyclerView recyclerView)
        {
            this.ctx = ctx;
            this.recyclerView = recyclerView;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            try
            {
                base.OnScrolled(recyclerView, dx, dy);
                UpdateStatusBarColor();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void UpdateStatusBarColor()
        {
            try
            {
                // GetChildAt(0) is the first attached child, not necessarily adapter item zero.
                // With no list or no children the value is null, and the theme color branch runs.
                var firstRowTopPosition = recyclerView?.GetChildAt(0)?.Top;
                if (firstRowTopPosition != null && firstRowTopPosition < 0)
                {
                    if (!isStatusBarLight)
                    {
                        isStatusBarLight = true;
                        UIHelpers.UpdateStatusBarColors(ctx, lightColor, true);
                    }
                }
                else
                {
                    isStatusBarLight = false;
                    UIHelpers.UpdateStatusBarColors(ctx, appThemeColor, false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
