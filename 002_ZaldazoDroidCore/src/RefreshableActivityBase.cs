using AndroidX.SwipeRefreshLayout.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Base for activities with swipe-to-refresh. Subclasses assign PullToRefresh and then call
    /// ConfigureSwipeRefresh; a swipe calls OnRefresh.
    /// </summary>
    public class RefreshableActivityBase : BaseActivity, SwipeRefreshLayout.IOnRefreshListener
    {
        public SwipeRefreshLayout PullToRefresh { get; set; }

        public void ConfigureSwipeRefresh()
        {
            int[] cc = Resources.GetIntArray(Resource.Array.google_colors);
            PullToRefresh?.SetColorSchemeColors(cc);
            PullToRefresh?.SetOnRefreshListener(this);
        }

        public virtual void OnRefresh()
        {
        }
    }
}
