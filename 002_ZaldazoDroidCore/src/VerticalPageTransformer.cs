using Android.Views;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Page transformer of the doctor browser's vertical pager: the pages next to the centre one
    /// fade with their distance from it, and pages out of view are hidden.
    /// </summary>
    public class VerticalPageTransformer : Java.Lang.Object, Com.Ryanharter.Viewpager.ViewPager.IPageTransformer
    {
        public void TransformPage(View page, float position)
        {
            if (position < -1 || position > 1)
            {
                page.Alpha = 0;
            }
            else
            {
                page.Alpha = 1 - System.Math.Abs(position) / 2;
            }
        }
    }
}
