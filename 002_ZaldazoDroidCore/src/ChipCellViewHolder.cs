/*
 * Keeps the views of one chip cell, found by id once when the holder is built, so that binding can
 * set them directly.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    public class ChipCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public ImageView SupplementaryImageView;
        public LinearLayout ContainerCardView;

        public LinearLayout LinearLayoutContainer;
        public ChipCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SupplementaryImageView = itemView.FindViewById<ImageView>(Resource.Id.supplementaryImageView);

            LinearLayoutContainer = itemView.FindViewById<LinearLayout>(Resource.Id.linearLayoutContainer);
            // The 'as' cast yields null, not an exception, when the inflated root is not a
            // LinearLayout.
            ContainerCardView = itemView as LinearLayout;
        }
    }
}
