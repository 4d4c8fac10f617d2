/*
 * Shows one section's items as fixed-width compact cards. Each card has a title, two text lines, a
 * reviews count, either a rating or a no-ratings message, an online status color and an image. The
 * constructor casts the section's model list to Compact2ItemVM once. OnCreateViewHolder builds and
 * styles each card and wires its tap, and OnBindViewHolder fills it from the item at the given
 * position. Taps go to DoctorBrowserHelpers.ExecuteClickAction with the item and the section.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Android.Graphics;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Linq;
using Android.Util;
using AndroidX.AppCompat.Widget;

namespace Zaldazo.Droid.Core
{
    /* The Adapter for (Top Doctors, Latest Cases) type sections. */

    public class Compact2CellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        /// <summary>
        /// Stays as this empty list if the cast in the constructor throws, which makes ItemCount
        /// zero.
        /// </summary>
        List<Compact2ItemVM> itemModelList = new List<Compact2ItemVM>();
        public Compact2CellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
       
                this.sectionModel = sectionModel;
                // Cast throws on the first element that is not a Compact2ItemVM; the exception is
                // logged and no rows are shown.
                itemModelList = sectionModel.ModelList.Cast<Compact2ItemVM>().ToList();
            }
             catch(Exception ex)
            {
                Logger.LogException(ex);
            }

            this.context = context;
            this.sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount { get { return itemModelList.Count; } }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var myHolder = holder as Compact2CellViewHolder;
                myHolder.TitleTextView.Text = itemModelList[position].TitleText;
                myHolder.InfoTextView.Text = itemModelList[position].SubtitleText;
                myHolder.SubtitleTextView.Text = itemModelList[position].InfoText;
                myHolder.ReviewsCountTextView.Text = itemModelList[position].AdditionalInfoText;
                // Both branches set the visibility of the rating bar and of the no-ratings text,
                // because a recycled holder may still show the other state from a previous item.
                if (itemModelList[position].ShowRatingBar == true)
                {
                    myHolder.RatingBar.Visibility = ViewStates.Visible;
                    myHolder.NoRatingsTextView.Visibility = ViewStates.Gone;

                    myHolder.RatingBar.Rating = itemModelList[position].RatingStars;
                }
                else
                {
                    myHolder.RatingBar.Visibility = ViewStates.Gone;
                    myHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                    myHolder.NoRatingsTextView.Text = itemModelList[position].AdditionalInfo3Text;

                }

                // A null or empty color string falls back to light gray; otherwise
                // Color.ParseColor reads it. A malformed value throws, the catch below logs it,
                // and the image for this row is not loaded.
                if (String.IsNullOrEmpty(itemModelList[position].AdditionalInfo2Text))
                {
                    myHolder.OnlineStatusImageView.SetBackgroundColor(Color.LightGray);
                }
                else
                {
                    myHolder.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(itemModelList[position].AdditionalInfo2Text));
                }

                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, myHolder.MainImageView); // normal resource
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            try
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact2_cell, parent, false);
                Compact2CellViewHolder viewHolder = new Compact2CellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.ReviewsCountTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");
                // The arrow is turned 180 degrees when Globalization.isArabic is true and reset to
                // 0 otherwise.
                viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0; 
                DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                ViewGroup.LayoutParams layoutParams = viewHolder.CellView.LayoutParameters;
                // Cards are 45 percent of the screen width; on a 1080 px screen, 1080 * 45 / 100 =
                // 486 px.
                layoutParams.Width = displayMetrics.WidthPixels * 45 / 100;
                viewHolder.CellView.LayoutParameters = layoutParams;
                // Reads the position at tap time because this holder is reused for other items. A
                // negative AdapterPosition means the holder has no current adapter position, and
                // the tap is ignored.
                viewHolder.ItemView.Click += delegate(object sender, EventArgs e) {
                    var position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[position], context, sectionModel);
                };
                return viewHolder;
            } catch(Exception ex)
            {
                Logger.LogException(ex);
                // Any exception while inflating or styling is logged and null is returned to
                // RecyclerView.
                return null;
            }
        }
    }

    /// <summary>
    /// Finds each card's child views once by id. CellView is the LinearLayout the adapter resizes,
    /// and RatingBar and NoRatingsTextView are the two alternatives toggled on bind.
    /// </summary>
    public class Compact2CellViewHolder : RecyclerView.ViewHolder
    {
        // Declare the UI element(s) modeled by each row:
        public TextView TitleTextView;
        public TextView SubtitleTextView;
        public TextView InfoTextView;
        public TextView ReviewsCountTextView;
        public TextView NoRatingsTextView;
        public ImageView MainImageView;
        public ImageView OnlineStatusImageView;
        public ImageView arrowNext;
        public LinearLayout CellView;
        public AppCompatRatingBar RatingBar;


        public Compact2CellViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            InfoTextView = itemView.FindViewById<TextView>(Resource.Id.infoTextView);
            SubtitleTextView = itemView.FindViewById<TextView>(Resource.Id.subtitleTextView);
            ReviewsCountTextView = itemView.FindViewById<TextView>(Resource.Id.reviewsCountTextView);
            NoRatingsTextView = itemView.FindViewById<TextView>(Resource.Id.noRatingsTextView);
            MainImageView = itemView.FindViewById<ImageView>(Resource.Id.mainImageView);
            OnlineStatusImageView = itemView.FindViewById<ImageView>(Resource.Id.onlineImageView);
            CellView = itemView.FindViewById<LinearLayout>(Resource.Id.llcompact2cell);
            RatingBar = itemView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRatingBar>(Resource.Id.ratingBar);
            arrowNext = itemView.FindViewById<ImageView>(Resource.Id.arrowNext);
        }
    }

}
