/*
 * Shows or hides the numeric badge inside a tab's custom view and logs failures instead of
 * throwing.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Tabs;

namespace Zaldazo.Droid.Core
{

    public static class TabHelper
    {
        /// <summary>
        /// Finds the tab_badge view in the tab's custom view; a null tab, a tab without a custom
        /// view or a view without a badge is ignored.
        /// </summary>
        public static void UpdateTabBadge(TabLayout.Tab tab, int badgeNumber)
        {
            try
            {
                if (tab != null)
                {
                    if (tab.CustomView != null)
                    {
                        var badgeView = tab.CustomView.FindViewById(Resource.Id.tab_badge);
                        if (badgeView != null)
                        {
                            UpdateTabBadge((TextView)badgeView, badgeNumber);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Core.Logger.LogException(ex);
            }
        }

        /// <summary>
        /// A positive number is shown as text, for example 3 shows "3". Zero or a negative number
        /// hides the badge with Gone, so it takes no space.
        /// </summary>
        public static void UpdateTabBadge(TextView view, int badgeNumber)
        {
            try
            {
                if (view != null)
                {
                    if (badgeNumber > 0)
                    {
                        view.Visibility = ViewStates.Visible;
                        view.Text = badgeNumber.ToString();
                    }
                    else
                    {
                        view.Visibility = ViewStates.Gone;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Core.Logger.LogException(ex);
            }
        }
    }
}
