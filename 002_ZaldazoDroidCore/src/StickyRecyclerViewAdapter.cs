/*
 * Feeds a sticky-header RecyclerView with section items of two shapes: CondensedItemVM rows use
 * the condensed cell, and every other item uses the compact cell. GetItemViewType chooses the
 * layout, OnCreateViewHolder inflates it and attaches ItemClicked, and OnBindViewHolder fills it
 * and stores the position in the item view's Tag for the click to read back. Headers group compact
 * rows by the month and year of their date and condensed rows by their InfoText. GetHeaderId and
 * OnBindHeaderViewHolder compute the same key.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Text.Style;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using Lorletra.StickyHeadersRecyclerview;

namespace Zaldazo.Droid.Core
{
    public class StickyRecyclerViewAdapter : StickyRecyclerViewAdapterBase, IStickyRecyclerHeadersAdapter
    {
        List<SectionItemViewModel> sortedItemsList;
        Context context;
        SectionViewModel sectionViewModel;

        public StickyRecyclerViewAdapter(List<SectionItemViewModel> sortedItemsList, Context context, SectionViewModel sectionViewModel)
        {
            // A null list becomes an empty one, so GetItem and the click indexer still work on an
            // empty adapter.
            this.sortedItemsList = sortedItemsList ?? new List<SectionItemViewModel>();
            this.context = context;
            this.sectionViewModel = sectionViewModel;
            this.SetItems(this.sortedItemsList);
        }

        /// <summary>
        /// Compact rows hash a month-and-year label built as in OnBindHeaderViewHolder, and other
        /// rows are cast to CondensedItemVM and hash InfoText. A null InfoText, another item type,
        /// or an OverflowException from Math.Abs on int.MinValue all land in the catch and give id
        /// 0.
        /// </summary>
        public long GetHeaderId(int position)
        {
            try
            {
                var currentItem = GetItem(position);
                if (currentItem is CompactInfoItemVM tempItem)
                {
                    // Unparseable text leaves start at DateTime.MinValue, so the label becomes
                    // January of year 1.
                    DateTime.TryParse(tempItem.AdditionalInfo2Text, out DateTime start);


                    // The month name comes from CurrentAppCulture in every language; only the year
                    // digits change for Arabic.
                    string monthName = Globalization.CurrentAppCulture.DateTimeFormat.GetMonthName(start.Month);
                    int year = start.Year;

                    return Math.Abs((Globalization.isArabic ? monthName + ", " + Globalization.ConvertEnglishToArabicDigits(year) : $"{monthName}, {year}").GetHashCode());
                }
                return Math.Abs(((currentItem as CondensedItemVM).InfoText).GetHashCode());
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return 0.GetHashCode();
            }
        }

        /// <summary>
        /// Binds by item type rather than by holder type, so the item must match the layout
        /// GetItemViewType chose; a mismatch throws and is logged.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var currentItem = GetItem(position);

                if (currentItem is CondensedItemVM)
                {
                    CondensedCellViewHolder condensedHolder = holder as CondensedCellViewHolder;
                    var condensedItem = currentItem as CondensedItemVM;
                    condensedHolder.TitleTextView.Text = condensedItem.TitleText;

                    // The Gone set on PriceInfoTextView below is undone when a later row has a
                    // price, so a recycled holder shows it again.
                    condensedHolder.RatingsStack.Visibility = ViewStates.Visible;
                    condensedHolder.SubtitleTextView.Text = condensedItem.SubtitleText;
                    condensedHolder.InfoTextView.Text = condensedItem.InfoText;
                    condensedHolder.AdditionalInfoTextView.Text = condensedItem.AdditionalInfoText;

                    //show price info
                    if (string.IsNullOrEmpty(condensedItem.ProductPriceTitle)) {
                        condensedHolder.PriceInfoTextView.Visibility = ViewStates.Gone;
                    }
                    else {
                        condensedHolder.PriceInfoTextView.Text = condensedItem.ProductPriceTitle;
                        condensedHolder.PriceInfoTextView.Visibility = ViewStates.Visible;
                    }

                    if (string.IsNullOrEmpty(condensedItem.SubtitleText)) {
                        condensedHolder.SubtitleTextView.Background = null;
                    }

                    if (string.IsNullOrEmpty(condensedItem.AdditionalInfo2Text))
                    {
                        // Empty colour text falls back to light gray. Otherwise Color.ParseColor
                        // reads it and throws on an unknown format, and the catch logs that before
                        // the rating and image are bound.
                        condensedHolder.OnlineStatusImageView.SetBackgroundColor(Color.LightGray);
                    }
                    else
                    {
                        condensedHolder.OnlineStatusImageView.SetBackgroundColor(Color.ParseColor(condensedItem.AdditionalInfo2Text));
                    }


                    // Either the star bar or the no-ratings text is visible, never both, and both
                    // are set on every bind so recycled holders stay consistent.
                    if (condensedItem.ShowRatingBar)
                    {
                        condensedHolder.RatingBar.Visibility = ViewStates.Visible;
                        condensedHolder.NoRatingsTextView.Visibility = ViewStates.Gone;
                        condensedHolder.RatingBar.Rating = condensedItem.RatingStars;
                    }
                    else
                    {
                        condensedHolder.RatingBar.Visibility = ViewStates.Gone;
                        condensedHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                        condensedHolder.NoRatingsTextView.Text = condensedItem.AdditionalInfo3Text;
                    }

                    ImageHelpers.LoadImage(condensedItem.MainImage, Resource.Drawable.empty_doctor, condensedHolder.MainImageView);

                    // ItemClicked turns this Tag back into an index into sortedItemsList.
                    condensedHolder.ItemView.Tag = position;

                }
                else if (currentItem is CompactInfoItemVM)
                {
                    CompactInfoCellViewHolder compactHolder = holder as CompactInfoCellViewHolder;
                    var compactItem = currentItem as CompactInfoItemVM;
                    compactHolder.TitleTextView.Text = compactItem.TitleText;
                    compactHolder.SubtitleTextView.Text = compactItem.SubtitleText;
                    compactHolder.InfoTextView.Text = compactItem.InfoText;
                    ImageHelpers.LoadImage(compactItem.MainImage, Resource.Drawable.empty_user, compactHolder.MainImageView);
                    compactHolder.ItemView.Tag = position;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Condensed rows show InfoText, or an empty string when it is null; compact rows show the
        /// same month-and-year label that GetHeaderId hashes.
        /// </summary>
        public void OnBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                StickyRecyclerViewVH stickyViewHolder = holder as StickyRecyclerViewVH;
                var currentItem = GetItem(position);

                if (currentItem is CondensedItemVM)
                {                 
                    stickyViewHolder.TitleTextView.Text = (currentItem as CondensedItemVM).InfoText ?? "";
                }
                else if (currentItem is CompactInfoItemVM)
                {
                    DateTime.TryParse((currentItem as CompactInfoItemVM).AdditionalInfo2Text, out DateTime start);
                    string monthName = Globalization.CurrentAppCulture.DateTimeFormat.GetMonthName(start.Month);
                    int year = start.Year;
                    string titleStr = Globalization.isArabic ? monthName + ", " + Globalization.ConvertEnglishToArabicDigits(year) : $"{monthName}, {year}";                   
                    stickyViewHolder.TitleTextView.Text = titleStr;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Anything that is not a CondensedItemVM, and any exception, maps to type 1, the compact
        /// layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            try
            {
                var currentItem = GetItem(position);
                if (currentItem is CondensedItemVM)
                {
                    return 0;
                }

                return 1;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return 1;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                if (viewType == 0)
                {
                    var condensedVH = new CondensedCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.condensed_cell, parent, false));
                    FontHelper.SetCustomFont(condensedVH.TitleTextView, "Button");
                    FontHelper.SetCustomFont(condensedVH.SubtitleTextView, "Regular");
                    FontHelper.SetCustomFont(condensedVH.InfoTextView, "Regular");
                    FontHelper.SetCustomFont(condensedVH.PriceInfoTextView, "Regular");
                    FontHelper.SetCustomFont(condensedVH.AdditionalInfoTextView, "Regular");
                    FontHelper.SetCustomFont(condensedVH.NoRatingsTextView, "Regular");

                    // Rotated 180 degrees in Arabic so the arrow points the mirrored way.
                    condensedVH.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;
                    // Detaching and then attaching keeps a single ItemClicked subscription.
                    condensedVH.ItemView.Click -= ItemClicked;
                    condensedVH.ItemView.Click += ItemClicked;
                    return condensedVH;
                }
                else
                {
                    var compactVH = new CompactInfoCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_info_cell, parent, false));
                    FontHelper.SetCustomFont(compactVH.TitleTextView, "Button");
                    FontHelper.SetCustomFont(compactVH.SubtitleTextView, "Regular");
                    FontHelper.SetCustomFont(compactVH.InfoTextView, "Regular");

                    compactVH.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;
                    compactVH.ItemView.Click -= ItemClicked;
                    compactVH.ItemView.Click += ItemClicked;

                    return compactVH;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Headers get a fixed background colour and the Button font, while the title alignment
        /// comes from StickyRecyclerViewVH.
        /// </summary>
        public RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent)
        {
            try
            {
                var stickyViewHolder = new StickyRecyclerViewVH(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.sticky_recyclerview_header, parent, false));
                stickyViewHolder.ItemView.SetBackgroundColor(Color.ParseColor("#FAFAFA"));
                FontHelper.SetCustomFont(stickyViewHolder.TitleTextView, "Button");
                return stickyViewHolder;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the row index from the clicked view's Tag and passes the item, context and section
        /// to DoctorBrowserHelpers.ExecuteClickAction. Any failure, including a sender that is not
        /// a View and so indexes -1, shows a localized error alert.
        /// </summary>
        void ItemClicked(object sender, EventArgs e)
        {
            try
            {
                var clickedView = sender as View;
                int selectedPosition = clickedView != null ? (int)clickedView.Tag : -1;
                DoctorBrowserHelpers.ExecuteClickAction(sortedItemsList[selectedPosition], context, sectionViewModel);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
    }
}
