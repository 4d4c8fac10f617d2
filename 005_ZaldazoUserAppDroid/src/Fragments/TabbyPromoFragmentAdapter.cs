/*
 * Feeds a fixed list of fragments to a ViewPager through FragmentStatePagerAdapter. Count is the
 * length of the list, or zero when the list is null, and GetItem returns the fragment at the
 * requested index.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;

namespace Zaldazo.UserApp.Droid.Fragments
{
    public class TabbyPromoFragmentAdapter : FragmentStatePagerAdapter
    {
        private List<Fragment> tabbyFragments;

        public TabbyPromoFragmentAdapter(FragmentManager fragmentManager, List<Fragment> tabbyFragments) : base(fragmentManager)
        {
            // Keeps the caller's list reference, so fragments the caller adds later also show up
            // in Count.
            this.tabbyFragments = tabbyFragments;
        }

        public override int Count
        {
            get { return this.tabbyFragments == null ? 0 : this.tabbyFragments.Count; }
        }

        public override Fragment GetItem(int position)
        {
            return this.tabbyFragments.ElementAt(position);
        }
    }
}
