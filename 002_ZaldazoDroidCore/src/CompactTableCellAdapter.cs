/*
 * Shows a section's items as compact rows in a RecyclerView. The constructor casts every entry of
 * the section's ModelList to CompactItemVM and keeps that list. OnCreateViewHolder inflates a row,
 * sets its fonts and attaches one click handler. OnBindViewHolder copies one item's texts, status
 * colour, rating and image into the row each time it is shown. A tap passes the item at the
 * holder's current position, with the context and section model, to
 * DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public class CompactTableCellAdapter : RecyclerView.Adapter
    {
        private Context context;
        private string sectionSlug;
        private SectionViewModel sectionModel;
        /// <summary>
        /// Starts as an empty list so that ItemCount is 0 when the constructor's cast fails.
        /// </summary>
        private List<CompactItemVM> itemModelList = new List<CompactItemVM>();

        public CompactTableCellAdapter(SectionViewModel sectionModel, Context context)
        {
            try
            {
                this.sectionModel = sectionModel;
                // Cast is lazy, so a ModelList entry that is not a CompactItemVM throws
                // InvalidCastException during ToList; the catch logs it and the empty list from
                // the field initializer stays in place.
                itemModelList = sectionModel.ModelList.Cast<CompactItemVM>().ToList();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }

            this.context = context;
            sectionSlug = sectionModel.Slug;
        }

        public override int ItemCount
        {
            get
            {
                if (itemModelList == null)
                {
                    return 0;
                }

                return itemModelList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // The as-cast relies on OnCreateViewHolder having produced a
                // CompactTableCellViewHolder; any exception in this method is logged and leaves
                // the row only partly bound.
                CompactTableCellViewHolder viewHolder = holder as CompactTableCellViewHolder;
                viewHolder.TitleTextView.Text = itemModelList[position].TitleText;
                viewHolder.SubtitleTextView.Text = itemModelList[position].InfoText;
                viewHolder.InfoTextView.Text = itemModelList[position].SubtitleText;
                viewHolder.ReviewsCountTextView.Text = itemModelList[position].AdditionalInfoText;
                // An empty subtitle removes the info label's background drawable; a non-empty
                // value leaves whatever background the view currently has.
                if (string.IsNullOrEmpty(itemModelList[position].SubtitleText))
                {
                    viewHolder.InfoTextView.Background = null;
                }

                // AdditionalInfo2Text is parsed by Color.ParseColor, so "#4CAF50" gives an opaque
                // green; an empty value uses light gray, and an unparsable one throws, which skips
                // every step below for that row.
                if (string.IsNullOrEmpty(itemModelList[position].AdditionalInfo2Text))
                {
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Android.Graphics.Color.LightGray);
                }
                else
                {
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Android.Graphics.Color.ParseColor(itemModelList[position].AdditionalInfo2Text));
                }

                // Price and timing labels are collapsed with Gone rather than left blank when
                // their text is empty, so they take no space in the row.
                if (string.IsNullOrEmpty(itemModelList[position].ProductPriceTitle))
                {
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.PriceInfoTextView.Text = itemModelList[position].ProductPriceTitle;
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Visible;
                }

                if (string.IsNullOrEmpty(itemModelList[position].AdditionalInfo4Text))
                {
                    viewHolder.ConsultationTimingTxtView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.ConsultationTimingTxtView.Text = itemModelList[position].AdditionalInfo4Text;
                    viewHolder.ConsultationTimingTxtView.Visibility = ViewStates.Visible;
                }

                // Exactly one of the rating bar and the no-ratings label is visible; ShowRatingBar
                // true with RatingStars 4.5 shows the bar at 4.5, while false shows
                // AdditionalInfo3Text instead.
                if (itemModelList[position].ShowRatingBar)
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Gone;
                    float ratingStars = itemModelList[position].RatingStars;
                    viewHolder.RatingBar.Rating = ratingStars;
                }
                else
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Gone;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Text = itemModelList[position].AdditionalInfo3Text;
                }

                //for image
                ImageHelpers.LoadImage(itemModelList[position].MainImage, Resource.Drawable.empty_doctor, viewHolder.imgMain);

            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                // Inflating with attachToRoot false lets the RecyclerView add the row itself while
                // the parent's layout parameters still apply.
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_table_cell_layout, parent, false);
                CompactTableCellViewHolder viewHolder = new CompactTableCellViewHolder(itemView);
                // Fonts and ellipsizing are set once per holder here, not on every bind, since
                // they do not depend on the item.
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.PriceInfoTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.ReviewsCountTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.ConsultationTimingTxtView, "Regular");
                viewHolder.InfoTextView.Ellipsize = TextUtils.TruncateAt.Middle;
                DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
                ViewGroup.LayoutParams layoutParams = viewHolder.llReviewCompactCell.LayoutParameters;
                viewHolder.llReviewCompactCell.LayoutParameters = layoutParams;
                viewHolder.ItemView.Click -= delegate
                {
                    int adapterPosition = viewHolder.AdapterPosition;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[adapterPosition], context, sectionModel);
                };
                // The handler reads AdapterPosition at tap time instead of capturing the creation
                // position, so it stays right after the holder is reused; a negative value (no
                // position, e.g. while the row is being removed) makes the tap do nothing.
                viewHolder.ItemView.Click += delegate
                {
                    int adapterPosition = viewHolder.AdapterPosition;
                    if (adapterPosition < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(itemModelList[adapterPosition], context, sectionModel);
                };
                return viewHolder;
            }
            catch (Exception ex)
            {
                ex.LogException();
                return null;
            }
        }
    }
}
