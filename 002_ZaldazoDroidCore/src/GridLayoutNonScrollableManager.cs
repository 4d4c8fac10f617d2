/*
 * Grid layout manager whose vertical scrolling can be switched off at runtime; while scrolling is
 * enabled, the base manager decides.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class GridLayoutNonScrollableManager : GridLayoutManager
    {
        private bool isScrollEnabled = true;

        // constructor
        public GridLayoutNonScrollableManager(Context ctx, int colSpan, int orientation) : base(ctx, colSpan, 1, false)
        {
           

        }
        public void SetScrollEnabled(bool enabled)
        {
            isScrollEnabled = enabled;
        }

        public override bool CanScrollVertically()
        {
            // Both conditions must hold: disabling blocks scrolling, and enabling only defers to
            // the base manager.
            return isScrollEnabled && base.CanScrollVertically();
        }
    }
}
