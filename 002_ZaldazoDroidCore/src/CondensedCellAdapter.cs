/*
 * Binds a caller-supplied list of CondensedItemVM items to condensed_cell rows in a RecyclerView.
 * The constructor keeps the given list reference rather than reading the section, so ItemCount and
 * binding see later changes made to that same list. OnCreateViewHolder inflates a row, sets fonts,
 * orients the arrow and wires a click handler. OnBindViewHolder fills the texts, price, status
 * colour, rating or its replacement text, and the image. Clicks pass the item at the holder's
 * current position to DoctorBrowserHelpers.ExecuteClickAction.
 */
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    public class CondensedCellAdapter : RecyclerView.Adapter
    {
        List<CondensedItemVM> itemList;
        Context context;
        SectionViewModel sectionViewModel;

        public CondensedCellAdapter(List<CondensedItemVM> list, Context context, SectionViewModel sectionViewModel)
        {
            this.sectionViewModel = sectionViewModel;
            itemList = list;
            this.context = context;
        }

        public override int ItemCount
        {
            get { return itemList.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                CondensedCellViewHolder viewHolder = holder as CondensedCellViewHolder;
                viewHolder.TitleTextView.Text = itemList[position].TitleText;
                // A null subtitle or info becomes a single space, while an empty string is kept as
                // is.
                viewHolder.SubtitleTextView.Text = itemList[position].SubtitleText ?? " ";
                viewHolder.InfoTextView.Text = itemList[position].InfoText ?? " ";
                viewHolder.AdditionalInfoTextView.Text = itemList[position].AdditionalInfoText;
                // A null or empty subtitle also drops the subtitle view's background.
                if (string.IsNullOrEmpty(itemList[position].SubtitleText))
                {
                    viewHolder.SubtitleTextView.Background = null;

                }
                if (string.IsNullOrEmpty(itemList[position].ProductPriceTitle))
                {
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    viewHolder.PriceInfoTextView.Visibility = ViewStates.Visible;
                    viewHolder.PriceInfoTextView.Text = itemList[position].ProductPriceTitle;
                }

                if (string.IsNullOrEmpty(itemList[position].AdditionalInfo2Text))
                {
                    // With no colour string, the status view is painted light grey.
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Color.LightGray);
                }
                else
                {
                    // AdditionalInfo2Text is read as a colour string such as "#4CAF50"; a string
                    // ParseColor cannot read throws, and the catch below logs it, so the rating
                    // and image steps that follow are not run for that row.
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(itemList[position].AdditionalInfo2Text));
                }

                // ShowRatingBar picks one of two exclusive views: the star bar set from
                // RatingStars, or NoRatingsTextView showing AdditionalInfo3Text. Each branch sets
                // both visibilities because a recycled holder may carry the other state.
                if (itemList[position].ShowRatingBar)
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Gone;
                    viewHolder.RatingBar.Rating = itemList[position].RatingStars;
                }
                else
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Gone;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Text = itemList[position].AdditionalInfo3Text;
                }
              
                ImageHelpers.LoadImage(itemList[position].MainImage, Resource.Drawable.empty_doctor, viewHolder.MainImageView);
               

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {

                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.condensed_cell, parent, false);
                CondensedCellViewHolder viewHolder = new CondensedCellViewHolder(itemView);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.PriceInfoTextView, "Regular", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.AdditionalInfoTextView, "Medium", string.Empty, false);
                FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular", string.Empty, false);
                // Rotated once per holder, the arrow is turned 180 degrees when
                // Globalization.isArabic is true, so it points the other way.
                viewHolder.arrowNext.Rotation = (Globalization.isArabic) ? 180 : 0;
                viewHolder.ItemView.Click += (sender, e) =>
                {
                    // Position is read when the click happens because holders are reused; a
                    // negative AdapterPosition means the row has no current item, and the click is
                    // dropped.
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    CondensedItemVM itemModel = itemList[position];

                    DoctorBrowserHelpers.ExecuteClickAction(itemModel, context, sectionViewModel);
                };

                return viewHolder;

            }
            catch (Exception ex)
            {

                Logger.LogException(ex);
                return null;

            }

        }

    }
}
