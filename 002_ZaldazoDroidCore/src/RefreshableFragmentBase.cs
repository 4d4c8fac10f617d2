/*
 * Base fragment that wires a SwipeRefreshLayout to itself. Subclasses assign PullToRefresh, call
 * ConfigureSwipeRefresh, and override OnRefresh to reload their data. On every OnStart it calls
 * IntercomDelegate.ShowIntercomLauncher with false.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

namespace Zaldazo.Droid.Core
{
    public class RefreshableFragmentBase : AndroidX.Fragment.App.Fragment, SwipeRefreshLayout.IOnRefreshListener

    {
        /// <summary>
        /// Public so other code can toggle Refreshing, for example before a background reload
        /// starts.
        /// </summary>
        public SwipeRefreshLayout PullToRefresh;
        protected LinearLayout mContentContainer;
        protected View rootView;

        public RefreshableFragmentBase() { }

        public RefreshableFragmentBase(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }

        public void ConfigurePtrRefresh()
        {

        }

        /// <summary>
        /// Must run after PullToRefresh is assigned. Until then the null-conditional calls do
        /// nothing and swipes never reach OnRefresh.
        /// </summary>
        public void ConfigureSwipeRefresh()
        {
            int[] cc = Resources.GetIntArray(Resource.Array.google_colors);
            PullToRefresh?.SetColorSchemeColors(cc);
            PullToRefresh?.SetOnRefreshListener(this);
        }

        /// <summary>
        /// Called by SwipeRefreshLayout after a swipe; the base version does nothing.
        /// </summary>
        public virtual void OnRefresh()
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            IntercomDelegate.ShowIntercomLauncher(false);
        }
    }
}
