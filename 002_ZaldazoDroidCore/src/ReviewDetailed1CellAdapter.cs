/*
 * Shows a section's detailed review items in a RecyclerView, each cell pairing a doctor's details
 * with one user's review. The constructor casts the section's model list once, and the culture is
 * read once when the adapter is built. OnCreateViewHolder inflates the cell and sets its fonts,
 * the localized static label, the arrow direction and a width of 88% of the screen, then wires the
 * tap. OnBindViewHolder fills every field for a position, choosing the user's picture from
 * built-in drawables by age band and gender. Counts and ages use ConvertEnglishToArabicDigits when
 * the app language is Arabic, and the review time is shown as relative text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using Humanizer;
using Square.Picasso;

namespace Zaldazo.Droid.Core
{
    public class ReviewDetailed1CellAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        Context context;

        string sectionSlug;
        SectionViewModel sectionModel;
        /// <summary>
        /// Starts empty, so ItemCount returns 0 if the constructor's cast fails. The list is a
        /// separate copy built by ToList.
        /// </summary>
        List<ReviewDetailed1ItemVM> itemModelList = new List<ReviewDetailed1ItemVM>();

        /// <summary>
        /// Captured once when the adapter is built. A later change of app culture only affects the
        /// relative review times of a newly created adapter.
        /// </summary>
        readonly CultureInfo appCulture = Globalization.CurrentAppCulture;

        public ReviewDetailed1CellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Every element must be a ReviewDetailed1ItemVM. Any other element makes the cast
                // throw, which is logged, and the list stays empty.
                itemModelList = sectionModel.ModelList.Cast<ReviewDetailed1ItemVM>().ToList();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;

            sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount {
            get {
                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) {
            try
            {
                ReviewDetailed1ViewHolder viewHolder = holder as ReviewDetailed1ViewHolder;
                // AdditionalInfoText is parsed as a color for the presence indicator, and the
                // fixed fallback color string is used when it is null. Text that Color.ParseColor
                // cannot read throws, which stops the rest of this bind and is logged.
                viewHolder.OnlinePresenceImageView.SetBackgroundColor(Color.ParseColor(itemModelList[position].AdditionalInfoText ?? "#d3d3d3"));
                viewHolder.DoctorTitle.Text = itemModelList[position].TitleText;
                viewHolder.DoctorSubTitle.Text = itemModelList[position].SubtitleText;

                // With no info text, the background and any text from an earlier item are cleared.
                if (string.IsNullOrEmpty(itemModelList[position].InfoText))
                {
                    viewHolder.DoctorInfo.Background = null;
                    viewHolder.DoctorInfo.Text = string.Empty;
                }
                else
                {
                    viewHolder.DoctorInfo.Text = itemModelList[position].InfoText;
                }
                // The price line is hidden when empty and made visible otherwise, since a recycled
                // cell may have hidden it for an earlier item.
                if (string.IsNullOrEmpty(itemModelList[position].ProductPriceTitle))
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Gone;
                else
                {
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Visible;
                    viewHolder.PriceInfoTextView.Text = itemModelList[position].ProductPriceTitle;
                }

                // The localized ReviewsCount format receives the count as text. That text comes
                // from ConvertEnglishToArabicDigits when the app language is Arabic and from
                // ToString otherwise.
                viewHolder.ReviewsCount.Text = string.Format(Globalization.LocalizedString("ReviewsCount"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(itemModelList[position].ReviewsCount) : itemModelList[position].ReviewsCount.ToString());
                viewHolder.UserName.Text = itemModelList[position].SecondaryInfoText;
                viewHolder.UserReview.Text = itemModelList[position].AdditionalInfo2Text;
                // The review time is converted to local time and humanized against the current
                // local time in the adapter's culture. The false argument tells Humanizer the
                // value is not UTC.
                viewHolder.ReviewDateTime.Text = itemModelList[position].TimeStamp.ToLocalTime().Humanize(false, null, appCulture);

                // The age is computed from TimeStamp2. A result of 0 is shown as "-" instead of a
                // localized age, and it still falls into the youngest picture band below.
                int age = CommonHelpers.GetAgeFromDate(itemModelList[position].TimeStamp2.ToLocalTime());
                viewHolder.UserAge.Text = age == 0 ? "-" : string.Format(Globalization.LocalizedString("UserAge"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(age) : age.ToString());

                // Gender is only compared with Male below, so any other result selects the female
                // pictures.
                var gender = CommonHelpers.GetGender(itemModelList[position].AdditionalInfo4Text);

                //Rating bars
                if (itemModelList[position].ShowRatingBar)
                {
                    // After each bind exactly one of the rating bar and the no-ratings text is
                    // visible. When there is no bar, the text comes from AdditionalInfo5Text.
                    viewHolder.RatingBar.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Gone;
                    viewHolder.RatingBar.Rating = itemModelList[position].RatingStars;
                }
                else
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Gone;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Text = itemModelList[position].AdditionalInfo5Text;
                }

                // Doctor images use the empty_doctor drawable as their placeholder rather than the
                // generic placeholder.
                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, viewHolder.DoctorMainImageView);


                // The four age checks form disjoint bands: under 16, 16 to 29, 30 to 49, and 50
                // and over, so exactly one picture is set. For example, age 34 with Gender.Male
                // passes only the third check and gives male_adult, while age 34 with any other
                // gender gives female_adult.
                if (age < 16)
                {

                    if (gender == Gender.Male)
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.male_child);

                    }
                    else
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.female_child);

                    }
                }
                if (age >= 16 && age < 30)
                {

                    if (gender == Gender.Male)
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.male_young_adult);

                    }
                    else
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.female_young_adult);

                    }
                }
                if (age >= 30 && age < 50)
                {

                    if (gender == Gender.Male)
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.male_adult);

                    }
                    else
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.female_adult);

                    }
                }
                if (age >= 50)
                {

                    if (gender == Gender.Male)
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.male_senior);

                    }
                    else
                    {
                        viewHolder.UserMainImageView.SetImageResource(Resource.Drawable.female_senior);

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
            try
            {
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.review_detailed1_cell, parent, false);
                ReviewDetailed1ViewHolder viewHolder = new ReviewDetailed1ViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.DoctorTitle, "Button");
                FontHelper.SetCustomFont(viewHolder.DoctorSubTitle, "Regular");
                FontHelper.SetCustomFont(viewHolder.DoctorInfo, "Regular");
                FontHelper.SetCustomFont(viewHolder.ReviewsCount, "Regular");
                FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.PriceInfoTextView, "Regular");

                FontHelper.SetCustomFont(viewHolder.UserName, "Button");
                FontHelper.SetCustomFont(viewHolder.ReviewDateTime, "Medium");
                FontHelper.SetCustomFont(viewHolder.UserReview, "Regular");
                FontHelper.SetCustomFont(viewHolder.TopReviewStaticLabel, "Button");
                FontHelper.SetCustomFont(viewHolder.UserAge, "Medium");

                // The static label and the arrow depend only on the language, so they are set once
                // when the cell is created rather than on every bind.
                viewHolder.TopReviewStaticLabel.Text = Globalization.LocalizedString("TopReview");
                // Rotating the arrow 180 degrees points it the other way when the language is
                // Arabic.
                viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;

                DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                var lp = viewHolder.CellView.LayoutParameters;
                // The cell takes 88% of the screen width in pixels, multiplied first and then
                // truncated by integer division. A 1080-pixel-wide screen gives 1080 * 88 / 100 =
                // 950.
                lp.Width = displayMetrics.WidthPixels * 88 / 100;
                viewHolder.CellView.LayoutParameters = lp;

                viewHolder.ItemView.Click -= (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                viewHolder.ItemView.Click += (sender, e) => {
                    int position = viewHolder.AdapterPosition;
                    // A negative adapter position means the holder has no current position, so the
                    // tap is ignored. Otherwise the position is used as an index into the list.
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };

                return viewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // Reached only after an exception while inflating or configuring the cell.
            return null;
        }
    }

    /// <summary>
    /// Caches the review cell's child views once per inflated cell. CellView is the row whose width
    /// OnCreateViewHolder sets, and arrowNext is the image it rotates for Arabic.
    /// </summary>
    public class ReviewDetailed1ViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder {
        public TextView DoctorTitle;
        public TextView DoctorSubTitle;
        public TextView DoctorInfo;
        public TextView ReviewsCount;
        public TextView TopReviewStaticLabel;
        public TextView NoRatingsTextView;
        public TextView PriceInfoTextView;
        public TextView UserReview;
        public TextView UserName;
        public TextView ReviewDateTime;
        public TextView UserAge;
        public ImageView UserMainImageView;
        public ImageView DoctorMainImageView;
        public ImageView OpenQuotesImageView;
        public ImageView OnlinePresenceImageView;
        public ImageView arrowNext;
        public LinearLayout CellView;


        public LinearLayout RatingsStack;
        public AppCompatRatingBar RatingBar;

        public ReviewDetailed1ViewHolder(View itemView) : base(itemView) {
            DoctorTitle = itemView.FindViewById<TextView>(Resource.Id.doctor_titleTextView);
            DoctorSubTitle = itemView.FindViewById<TextView>(Resource.Id.doctor_subtitleTextView);
            DoctorInfo = itemView.FindViewById<TextView>(Resource.Id.doctor_infoTextView);
            ReviewsCount = itemView.FindViewById<TextView>(Resource.Id.reviewCountTextView);
            DoctorMainImageView = itemView.FindViewById<ImageView>(Resource.Id.doctor_profileimage);
            OnlinePresenceImageView = itemView.FindViewById<ImageView>(Resource.Id.onlineImageView);
            TopReviewStaticLabel = itemView.FindViewById<TextView>(Resource.Id.topReviewTextView);
            NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
            UserReview = itemView.FindViewById<TextView>(Resource.Id.user_review);
            UserName = itemView.FindViewById<TextView>(Resource.Id.user_name);
            ReviewDateTime = itemView.FindViewById<TextView>(Resource.Id.user_review_date);
            UserMainImageView = itemView.FindViewById<ImageView>(Resource.Id.user_profilepic);
            UserAge = itemView.FindViewById<TextView>(Resource.Id.user_age);
            CellView = itemView.FindViewById<LinearLayout>(Resource.Id.llreviewdetailed1cell);
            RatingsStack = itemView.FindViewById<LinearLayout>(Resource.Id.llRatingsStack);
            RatingBar = itemView.FindViewById<AppCompatRatingBar>(Resource.Id.ratingBar);
            arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
            PriceInfoTextView = itemView.FindViewById<TextView>(Resource.Id.doctor_priceInfoTextView);
        }
    }
}
