/*
 * Looks up the plain cell's title, arrow, card container and outer layout once by id.
 * PlainCellAdapter can then set the text, arrow image, rotation and card width without searching
 * the view tree again.
 */
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    public class PlainCellViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public ImageView ArrowImageView;
        public AndroidX.CardView.Widget.CardView ContainerView;
        public LinearLayout llPlainCell;

        public PlainCellViewHolder(Android.Views.View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            ContainerView = itemView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.containerCardView);
            ArrowImageView = itemView.FindViewById<ImageView>(Resource.Id.arrowImageView);
            llPlainCell = itemView.FindViewById<LinearLayout>(Resource.Id.llplaincell);
        }
    }
}
