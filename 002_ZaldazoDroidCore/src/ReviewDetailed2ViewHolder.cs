/*
 * Caches the child views of a detailed review cell whose root is a RelativeLayout. Each view is
 * looked up once when the holder is built, so binding code can reuse the references instead of
 * searching the view tree.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Humanizer;
using Square.Picasso;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Exposes its views as public fields for the binding code to fill. Fields with no lookup in
    /// the constructor, such as DoctorInfo and OnlinePresenceImageView, keep their default of null.
    /// </summary>
    public class ReviewDetailed2ViewHolder : RecyclerView.ViewHolder {
        public TextView DoctorTitle;
        public TextView DoctorSubTitle;
        public TextView DoctorInfo;
        public TextView ReviewsCount;
        public TextView NoRatings;
        public TextView UserReview;
        public TextView UserName;
        public TextView ReviewDateTime;
        public TextView UserAge;
        public ImageView UserMainImageView;
        public ImageView DoctorMainImageView;
        public ImageView OpenQuotesImageView;
        public ImageView OnlinePresenceImageView;
        public RelativeLayout CellView;
        public LinearLayout RatingsStack;
        public AppCompatRatingBar RatingBar;

        /// <summary>
        /// FindViewById returns null when an id is missing from the inflated layout, so every id
        /// looked up here is expected in the layout this holder is built from.
        /// </summary>
        public ReviewDetailed2ViewHolder(View itemView) : base(itemView) {
            DoctorTitle = itemView.FindViewById<TextView>(Resource.Id.doctor_titleTextView);
            DoctorSubTitle = itemView.FindViewById<TextView>(Resource.Id.doctor_subtitleTextView);
            ReviewsCount = itemView.FindViewById<TextView> (Resource.Id.reviewCountTextView);
            DoctorMainImageView = itemView.FindViewById<ImageView> (Resource.Id.doctor_profileimage);
            NoRatings = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
            UserReview = itemView.FindViewById<TextView> (Resource.Id.user_review);
            UserName = itemView.FindViewById<TextView> (Resource.Id.user_name);
            ReviewDateTime = itemView.FindViewById<TextView> (Resource.Id.user_review_date);
            UserMainImageView = itemView.FindViewById<ImageView> (Resource.Id.user_profilepic);
            UserAge = itemView.FindViewById<TextView> (Resource.Id.user_age);
            // CellView is typed as a RelativeLayout, so the view with this id must be a
            // RelativeLayout for the typed lookup to succeed. This differs from the LinearLayout
            // cell of the first detailed review holder.
            CellView = itemView.FindViewById<RelativeLayout> (Resource.Id.rlreviewdetailed2cell);
            RatingsStack = itemView.FindViewById<LinearLayout> (Resource.Id.llRatingsStack);
            RatingBar = itemView.FindViewById<AppCompatRatingBar> (Resource.Id.ratingBar);
        }
    }
}
