using Android.Views;
using AndroidX.ViewPager.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Makes a ViewPager page vertically: each page is moved back against the horizontal swipe
    /// and moved up or down by its own height instead.
    /// </summary>
    public class VerticalPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        public void TransformPage(View page, float position)
        {
            if (position < -1 || position > 1)
            {
                page.Alpha = 0;
            }
            else
            {
                page.Alpha = 1;
                page.TranslationX = page.Width * -position;
                page.TranslationY = position * page.Height;
            }
        }
    }
}
