/*
 * Two view holders that keep direct references to their text views, so binding code can set text
 * without looking up views.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class LargeTextViewVH : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public LargeTextViewVH(TextView itemView) : base(itemView)
        {
            TitleTextView = itemView;
        }
    }
    public class LargeTitleVH : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public LargeTitleVH(LinearLayout itemView) : base(itemView)
        {
            // Child order must match the layout built for view type 0, with the title at index 0
            // and the subtitle at 1. A non-TextView child leaves the field null.
            TitleTextView = itemView.GetChildAt(0) as TextView;
            SubtitleTextView = itemView.GetChildAt(1) as TextView;
        }
    }
}
