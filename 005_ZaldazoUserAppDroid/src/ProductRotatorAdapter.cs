/*
 * Supplies a pager with one fragment per product image, pairing each image with the title and
 * description at the same index and passing the shared display metrics to each fragment.
 */
using Android.Util;
using AndroidX.Fragment.App;
using Java.Lang;
using Zaldazo.UserApp.Droid.Fragments;

namespace Zaldazo.UserApp.Droid
{
    public class ProductRotatorAdapter : FragmentPagerAdapter
    {
        string[] Titles;
        string[] Descriptions;
        int[] Imgs;
        DisplayMetrics displayMetrics;

        public ProductRotatorAdapter(FragmentManager p0) : base(p0)
        {
        }

        public ProductRotatorAdapter(FragmentManager p0, string[] Titles, string[] Descriptions, int[] Imgs, DisplayMetrics displayMetrics) : base(p0)
        {
            this.Titles = Titles;
            this.Descriptions = Descriptions;
            this.Imgs = Imgs;
            this.displayMetrics = displayMetrics;
        }


        /// <summary>
        /// The page count comes from Imgs alone, so Titles and Descriptions must be at least as
        /// long.
        /// </summary>
        public override int Count => Imgs.Length;

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            // With three images but two titles, position 2 fails here.
            return ProductRotatorFragment.NewInstance(Imgs[position], Titles[position], Descriptions[position], displayMetrics);
        }
    }
}
