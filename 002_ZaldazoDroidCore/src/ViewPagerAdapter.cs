using System.Collections.Generic;
using Android.Views;
using AndroidX.Fragment.App;
using Java.Lang;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Pager adapter over a list of fragments, each put at its position with its tab title.
    /// </summary>
    public class ViewPagerAdapter<T> : FragmentPagerAdapter where T : Fragment
    {
        readonly List<T> mFragmentList = new List<T>();
        readonly List<ICharSequence> mFragmentTitleList = new List<ICharSequence>();
        readonly FragmentManager mFragmentManager;

        public ViewPagerAdapter(FragmentManager manager) : base(manager)
        {
            mFragmentManager = manager;
        }

        public override int Count => mFragmentList.Count;

        public override Fragment GetItem(int position)
        {
            return position < mFragmentList.Count ? mFragmentList[position] : null;
        }

        /// <summary>
        /// Keeps the list on the fragment the pager shows: after a restore the manager hands back
        /// its own instance under the page's tag instead of the one added here.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var shown = base.InstantiateItem(container, position);
            if (shown is T fragment && position < mFragmentList.Count)
                mFragmentList[position] = fragment;
            return shown;
        }

        /// <summary>
        /// Inserts the fragment at position (appends when position is past the end).
        /// </summary>
        public void AddFragment(T fragment, int position, ICharSequence title)
        {
            if (position < 0 || position > mFragmentList.Count)
                position = mFragmentList.Count;
            mFragmentList.Insert(position, fragment);
            mFragmentTitleList.Insert(position, title);
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return mFragmentTitleList[position];
        }

        /// <summary>
        /// Removes every fragment from the manager and empties the list.
        /// </summary>
        public void ClearFragments()
        {
            foreach (var fragment in mFragmentList)
            {
                mFragmentManager.BeginTransaction().Remove(fragment).CommitAllowingStateLoss();
            }
            mFragmentList.Clear();
            mFragmentTitleList.Clear();
            NotifyDataSetChanged();
        }
    }
}
