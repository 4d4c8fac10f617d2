/*
 * Caches the views of one condensed_cell row, looked up once by resource id so
 * CondensedCellAdapter can rebind them on reuse without new lookups. Field names follow the
 * adapter's use rather than the ids: TitleTextView comes from tvName, SubtitleTextView from
 * tvClassification, InfoTextView from tvSpecialty, AdditionalInfoTextView from tvCountry and
 * MainImageView from doctor_profileimage. The adapter toggles RatingBar against NoRatingsTextView,
 * colours OnlineStatusImageView and shows PriceInfoTextView only when a price title exists.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;

namespace Zaldazo.Droid.Core
{
    public class CondensedCellViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public TextView AdditionalInfoTextView;
        public TextView NoRatingsTextView;
        public TextView PriceInfoTextView;
        public ImageView MainImageView;
        public ImageView OnlineStatusImageView;
        public ImageView arrowNext;
        public LinearLayout RatingsStack;
        public AppCompatRatingBar RatingBar;

        /// <summary>
        /// FindViewById returns null for an id missing from the inflated layout, which leaves that
        /// field null.
        /// </summary>
        public CondensedCellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.tvName);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.tvClassification);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.tvSpecialty);
            AdditionalInfoTextView = itemView.FindViewById<TextView>(Resource.Id.tvCountry);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.doctor_profileimage);
            OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.imgViewStatus);
            RatingsStack = itemView.FindViewById<LinearLayout>(Resource.Id.llRatingsStack);
            RatingBar = itemView.FindViewById<AppCompatRatingBar>(Resource.Id.ratingBar);
            NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
            arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
            PriceInfoTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_priceInfoTextView);
        }

    }
}
