/*
 * Backs a RecyclerView list of condensed result cells that can be headed by one large title row.
 * The constructor builds the row list, putting a title-only item first when a title is given, and
 * GetItemViewType uses the hasLargeTitleCell flag so that row 0 gets a plain TextView holder while
 * other rows inflate condensed_cell. Binding fills each cell with its texts, a reviews count, an
 * online-status colour and either a rating bar or a no-ratings text. A tap on a condensed row
 * passes the item to DoctorBrowserHelpers.ExecuteClickAction and then tracks an analytics event
 * built from the search request fields.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Java.Util;
using ServiceStack;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using Android.Util;
using Android.Graphics;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Droid.Core;

public class DeepLinkRecyclerViewAdapter : RecyclerView.Adapter
{
    /// <summary>
    /// Rows in display order. With a large title, index 0 is the synthetic title item, so every
    /// caller item sits one index later than in itemList.
    /// </summary>
    List<CondensedItemVM> sortedItemsList;
    Context context;
    bool hasLargeTitleCell;
    SectionViewModel sectionViewModel;
    BrowserSearchData requestModel;

    public DeepLinkRecyclerViewAdapter(Context context, List<CondensedItemVM> itemList, string largeTitle, SectionViewModel sectionViewModel, BrowserSearchData searchRequestModel)
    {
        this.sortedItemsList = new List<CondensedItemVM>();
        this.requestModel = searchRequestModel;
        if (!string.IsNullOrEmpty(largeTitle))
        {
            // Example: a title "Cardiology" and 3 items give 4 rows, with the title at 0 and the
            // items at 1 to 3.
            var largeTextVM = new CondensedItemVM { TitleText = largeTitle };
            this.sortedItemsList.Add(largeTextVM);
            this.sortedItemsList.AddRange(itemList);
            this.hasLargeTitleCell = true;
        }
        else
        {
            // Without a title, the adapter keeps the caller's list object rather than a copy, so
            // later changes to that list change the rows and ItemCount.
            this.sortedItemsList = itemList;
            this.hasLargeTitleCell = false;
        }

        this.sectionViewModel = sectionViewModel;
        this.context = context;
    }

    public override int ItemCount => sortedItemsList.Count;

    public override int GetItemViewType(int position)
    {
        // Only row 0 can be the title row, and only when a title was supplied.
        if (hasLargeTitleCell && position == 0)
        {
            return (int)CondensedCellItem.LargeText;
        }

        return (int)CondensedCellItem.CondensedItem;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        try
        {
            if (holder is CondensedCellViewHolder)
            {
                var viewHolder = (holder as CondensedCellViewHolder);
                viewHolder.TitleTextView.Text = sortedItemsList[position].TitleText;
                viewHolder.SubtitleTextView.Text = sortedItemsList[position].SubtitleText ?? " ";
                viewHolder.InfoTextView.Text = sortedItemsList[position].InfoText ?? " ";
                // The localized "ReviewsCount" text is used as a format string, and the count is
                // converted to Arabic digits when the Arabic language is active.
                viewHolder.AdditionalInfoTextView.Text = string.Format(Globalization.LocalizedString("ReviewsCount"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(sortedItemsList[position].ReviewsCount) : sortedItemsList[position].ReviewsCount.ToString());

                if (string.IsNullOrEmpty(sortedItemsList[position].SubtitleText))
                {
                    // The subtitle background is removed only when the subtitle is empty.
                    viewHolder.SubtitleTextView.Background = null;
                }

                if (string.IsNullOrEmpty(sortedItemsList[position].AdditionalInfo2Text))
                {
                    // AdditionalInfo2Text holds a colour string for Color.ParseColor. A malformed
                    // value throws here, and the catch below logs it, so the rating and image
                    // steps for that cell are skipped.
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Android.Graphics.Color.LightGray);
                }
                else
                {
                    viewHolder.OnlineStatusImageView.SetBackgroundColor(Android.Graphics.Color.ParseColor(sortedItemsList[position].AdditionalInfo2Text));
                }

                if (sortedItemsList[position].ShowRatingBar)
                {
                    // The rating bar and the no-ratings text are toggled as a pair, so exactly one
                    // of them shows.
                    viewHolder.RatingBar.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Gone;
                    viewHolder.RatingBar.Rating = sortedItemsList[position].RatingStars;
                }
                else
                {
                    viewHolder.RatingBar.Visibility = ViewStates.Gone;
                    viewHolder.NoRatingsTextView.Visibility = ViewStates.Visible;
                    viewHolder.NoRatingsTextView.Text = sortedItemsList[position].AdditionalInfo3Text;
                }

                // The empty_user drawable is passed as the fallback image.
                ImageHelpers.LoadImage(sortedItemsList[position].MainImage, Resource.Drawable.empty_user, viewHolder.MainImageView);
            }
            else if (holder is LargeTextViewVH)
            {
                var viewHolder = (holder as LargeTextViewVH);
                // The title holder wraps a bare TextView created in code, so all of its font,
                // colour, size and layout settings are applied here on every bind.
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                viewHolder.TitleTextView.TextSize = 20f;
                viewHolder.TitleTextView.Text = sortedItemsList[position].TitleText;
                viewHolder.TitleTextView.SetTextColor(Android.Graphics.Color.ParseColor("#202020"));
                viewHolder.TitleTextView.SetMaxLines(2);
                viewHolder.TitleTextView.Gravity = GravityFlags.Center;
                viewHolder.TitleTextView.SetBackgroundResource(Resource.Drawable.border_bottom);
                LinearLayout.LayoutParams titleTextParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                titleTextParams.Gravity = GravityFlags.Center;
                // The bottom margin of 15 dp is converted to pixels using the display density; at
                // density 2.0 that gives 30 px.
                titleTextParams.SetMargins(0, 0, 0, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15, context.Resources.DisplayMetrics));
                viewHolder.TitleTextView.LayoutParameters = titleTextParams;
                // The padding is 15 dp left, 30 dp top, 15 dp right and 25 dp bottom, each
                // converted to pixels the same way.
                viewHolder.TitleTextView.SetPadding((int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15, context.Resources.DisplayMetrics), (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 30, context.Resources.DisplayMetrics), (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15, context.Resources.DisplayMetrics), (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 25, context.Resources.DisplayMetrics));
            }
        }
        catch (Exception e)
        {
            // Binding errors are logged and not rethrown, so one bad item does not crash the list.
            Logger.LogException(e);
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        try
        {
            if (viewType == (int)CondensedCellItem.LargeText)
            {
                // This TextView gets its layout params during binding, not here.
                var largeTextView = new TextView(context);
                var largeTextViewHolder = new LargeTextViewVH(largeTextView);
                return largeTextViewHolder;
            }
            else
            {
                // attachToRoot is false because RecyclerView attaches item views itself.
                var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.condensed_cell, parent, false);
                var viewHolder = new CondensedCellViewHolder(view);
                FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.InfoTextView, "Regular");
                FontHelper.SetCustomFont(viewHolder.AdditionalInfoTextView, "Medium");
                FontHelper.SetCustomFont(viewHolder.NoRatingsTextView, "Regular");
                // The arrow is turned 180 degrees for Arabic so that it points in the
                // right-to-left direction.
                viewHolder.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;

                EventHandler itemClick = (sender, e) =>
                {
                    // The position is read when the tap happens, not when the holder is created,
                    // so a recycled holder reports the row it currently shows. A negative value
                    // means the holder is not bound to any row, and the tap is ignored.
                    int position = viewHolder.AdapterPosition;
                    if (position < 0)
                        return;
                    DoctorBrowserHelpers.ExecuteClickAction(sortedItemsList[position], context, sectionViewModel, "", "");

                    #region Mixpanel
                    // Doctor Search Deep Link Analytics
                    var eventName = "Clicked Browser Search Deep Link Result";
                    var props = new Dictionary<string, object>();

                    // The request fields go through null-conditional access, so a missing request
                    // model records null values instead of throwing.
                    props.Add("Search Tag", requestModel?.SearchTag);
                    props.Add("Search Text", requestModel?.SearchText);
                    props.Add("Requested CountryId", requestModel?.RequestedCountryId);
                    props.Add("Requested OrganizationId", requestModel?.OrganizationId);
                    // This uses the same position as the click action, so the logged Id matches
                    // the item that was opened.
                    props.Add("Doctor Id", sortedItemsList[position].Id.ToString());
                    Analytics.Track(eventName, props);
                    #endregion
                };
                viewHolder.ItemView.Click -= itemClick;
                viewHolder.ItemView.Click += itemClick;
                return viewHolder;
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            // On failure the method returns null to RecyclerView.
            return null;
        }
    }
}
