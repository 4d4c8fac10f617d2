/*
 * Holds the views of one banner carousel cell for the adapter to size and style: the image found
 * by id, and the root view cast to CardView. That cast gives null when the inflated root is not a
 * CardView.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using Square.Picasso;

namespace Zaldazo.Droid.Core
{
    public class BannerCarouselCellViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public ImageView MainImageView;
        public CardView ContainerCardview;

        public BannerCarouselCellViewHolder(View itemView) : base(itemView)
        {
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            ContainerCardview = itemView as CardView;
        }
    }
}
