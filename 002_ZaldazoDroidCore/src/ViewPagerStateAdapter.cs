using AndroidX.Fragment.App;
using Java.Lang;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    public class ViewPagerStateAdapter : FragmentStatePagerAdapter
    {
        private List<Fragment> mFragmentList = new List<Fragment>();
        private List<String> mFragmentTitleList = new List<String>();
        FragmentManager mFragmentManager = null;

        public ViewPagerStateAdapter(FragmentManager manager) : base(manager)
        {
            mFragmentManager = manager;
        }

        /// <summary>
        /// Positions at or past Count yield null rather than throwing.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            if (position < Count)
            {
                return mFragmentList[position];
            }
            return null;
        }

        public override int Count => mFragmentList.Count;

        /// <summary>
        /// PositionNone makes the pager treat every page as gone on each data-set change, so pages
        /// are rebuilt from GetItem instead of reused.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionNone;
        }

        public void AddFragment(Fragment fragment, String title = null)
        {
            mFragmentList.Add(fragment);
            mFragmentTitleList.Add(title);
        }

        /// <summary>
        /// Titles come from their own list by position; AddFragment adds one for each fragment,
        /// null when it is given none.
        /// </summary>
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return mFragmentTitleList[position];
        }

        /// <summary>
        /// Each fragment is removed in its own transaction. CommitAllowingStateLoss lets this run
        /// even after the activity has saved its state. The lists are emptied only after the manager
        /// has been told.
        /// </summary>
        public void ClearFragments()
        {
            for (int i = 0; i < mFragmentList.Count; i++)
            {
                mFragmentManager.BeginTransaction().Remove(mFragmentList[i]).CommitAllowingStateLoss();
            }
            mFragmentList.Clear();
            mFragmentTitleList.Clear();
        }
    }
}
