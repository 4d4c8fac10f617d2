/*
 * Adds space below the last adapter item of a RecyclerView and none around any other item. Each
 * item's offset is chosen from its adapter position and the current item count.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class BottomOffsetRVItemDecoration : RecyclerView.ItemDecoration
    {
        private int mBottomOffset;
        public BottomOffsetRVItemDecoration(int mBottomOffset)
        {
            this.mBottomOffset = mBottomOffset;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            int itemCount = state.ItemCount;

            int itemPosition = parent.GetChildAdapterPosition(view);
            // With 10 items, only position 9 gets the bottom offset. A view whose adapter position
            // is NoPosition (-1) never matches, and an empty list matches nothing.
            if(itemCount > 0 && itemPosition == (itemCount - 1)) {
                outRect.Set(0, 0, 0, mBottomOffset);
            } else {
                outRect.Set(0, 0, 0, 0);
            }
        }

    }

}
