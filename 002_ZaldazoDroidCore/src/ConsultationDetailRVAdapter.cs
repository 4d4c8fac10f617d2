/*
 * Feeds a sticky-header RecyclerView with consultation rows from a list of section item view
 * models, choosing between two cell layouts and grouping rows under headers. GetItemViewType picks
 * the layout, OnCreateViewHolder inflates it and wires the shared click handler, and
 * OnBindViewHolder fills it and stores the row position in the item view's Tag. GetHeaderId and
 * OnBindHeaderViewHolder derive the same grouping key for each row: a month-and-year label, the
 * first character of the title, or AdditionalInfo3Text. The header library then merges rows with
 * equal ids under one header. A click reads the checked option of two segmented groups and hands
 * the row and both labels to the click-action helper.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Graphics;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Mobile.Foundation.CommonModels;
using SegmentedControl.Core;
using Lorletra.StickyHeadersRecyclerview;

namespace Zaldazo.Droid.Core
{
    public class ConsultationDetailRVAdapter : StickyRecyclerViewAdapterBase, IStickyRecyclerHeadersAdapter, IIndexedRecyclerViewAdapter
    {
        /// <summary>
        /// Used to read display metrics for the see-all margin, and passed to the click helper and
        /// to error alerts.
        /// </summary>
        Context context;

        /// <summary>
        /// Both groups are read on every click, and the text of their checked buttons is passed on
        /// as the state and type labels.
        /// </summary>
        SegmentedGroup sessionsStateSegmentedGroup;
        SegmentedGroup sessionsTypeSegmentedGroup;

        /// <summary>
        /// Handed to SetItems in the constructor and also indexed directly by ItemClicked, using
        /// the position stored in a row's Tag.
        /// </summary>
        List<SectionItemViewModel> sortedItemsList;
        /// <summary>
        /// Switches the adapter into see-all mode: only view type 0, headers keyed by the first
        /// character of the title, and the margin rule in OnCreateViewHolder.
        /// </summary>
        bool isSeeAllClick;
        string sectionSlug;
        /// <summary>
        /// Returned by GetMapIndex, and null when the caller passes no map.
        /// </summary>
        Dictionary<string, int> mapIndices;

        SectionViewModel sectionViewModel;

        /// <summary>
        /// Created on the first header request, then reused by both GetHeaderId and
        /// OnBindHeaderViewHolder.
        /// </summary>
        CultureInfo egyptianCulture;

        /// <summary>
        /// mapList and sectionSlug are optional, and sectionSlug defaults to an empty string, so
        /// the see-all margin rule applies only when a caller passes the matching slug.
        /// </summary>
        public ConsultationDetailRVAdapter(List<SectionItemViewModel> sortedItemsList, SectionViewModel sectionViewModel, Context context, bool isSeeAllClick, SegmentedGroup sessionsStateSegmentedGroup, SegmentedGroup sessionsTypeSegmentedGroup, Dictionary<string, int> mapList = null, string sectionSlug = "")
        {
            this.mapIndices = mapList;
            this.sectionSlug = sectionSlug;

            this.context = context;
            this.isSeeAllClick = isSeeAllClick;
            this.sessionsStateSegmentedGroup = sessionsStateSegmentedGroup;
            this.sessionsTypeSegmentedGroup = sessionsTypeSegmentedGroup;
            this.sortedItemsList = sortedItemsList;

            this.sectionViewModel = sectionViewModel;
            this.SetItems(this.sortedItemsList);
        }

        /// <summary>
        /// Binds according to mode. In see-all mode only view type 0 is filled, from either item
        /// model. Otherwise the item is treated as CompactInfo2ItemVM and its fields go into the
        /// layout GetItemViewType chose. Any exception, such as a failed cast or date parse, is
        /// logged and leaves the row partly bound.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var currentItem = GetItem(position);

                if (isSeeAllClick)
                {
                    if (holder.ItemViewType == 0)
                    {
                        CompactInfoCellViewHolder compactHolder = holder as CompactInfoCellViewHolder;
                        if (currentItem is CompactInfo2ItemVM)
                        {
                            var compactItem = currentItem as CompactInfo2ItemVM;
                            compactHolder.TitleTextView.Text = compactItem.TitleText;
                            compactHolder.SubtitleTextView.Text = compactItem.SubtitleText;
                            compactHolder.InfoTextView.Text = compactItem.InfoText;
                            // Cleared first, so a recycled holder never keeps the previous row's
                            // date when this row has none.
                            compactHolder.DateTextView.Text = string.Empty;
                            if (!string.IsNullOrEmpty(compactItem.AdditionalInfo2Text))
                            {
                                // Convert.ToDateTime parses with the current culture and throws on
                                // text it cannot read; the outer catch logs that, and the rest of
                                // this row is then not bound.
                                var dateTime = System.Convert.ToDateTime(compactItem.AdditionalInfo2Text);
                                // Invariant culture with dd/MM/yy gives a two-digit day, month and
                                // year joined by slashes, whatever the app language.
                                compactHolder.DateTextView.Text = dateTime.ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            ImageHelpers.LoadImage(currentItem.MainImage, Resource.Drawable.empty_user, compactHolder.MainImageView);
                            // ItemClicked reads this Tag back to find the row, so it is set on
                            // every bind because holders are reused at other positions.
                            compactHolder.ItemView.Tag = position;
                        }
                        else if (currentItem is CompactInfoItemVM)
                        {
                            var compactItem = currentItem as CompactInfoItemVM;
                            compactHolder.TitleTextView.Text = compactItem.TitleText;
                            compactHolder.SubtitleTextView.Text = compactItem.SubtitleText;
                            compactHolder.InfoTextView.Text = compactItem.InfoText;

                            compactHolder.DateTextView.Text = string.Empty;
                            if (!string.IsNullOrEmpty(compactItem.AdditionalInfo2Text))
                            {
                                var dateTime = System.Convert.ToDateTime(compactItem.AdditionalInfo2Text);
                                compactHolder.DateTextView.Text = dateTime.ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // Visibility is set in both branches, so a recycled holder does not
                            // keep the state of its previous row.
                            if (string.IsNullOrEmpty(compactItem.AdditionalInfo3Text))
                            {
                                compactHolder.InfoText2.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                compactHolder.InfoText2.Visibility = ViewStates.Visible;
                                // Shown as AdditionalInfo3Text, a spaced hyphen, then
                                // AdditionalInfo4Text; a null fourth value leaves the text ending
                                // in the hyphen.
                                compactHolder.InfoText2.Text = compactItem.AdditionalInfo3Text + " - " + compactItem.AdditionalInfo4Text;
                            }
                            ImageHelpers.LoadImage(currentItem.MainImage, Resource.Drawable.empty_user, compactHolder.MainImageView);
                            compactHolder.ItemView.Tag = position;
                        }
                    }
                }
                else
                {
                    // In this mode every row is expected to be a CompactInfo2ItemVM; any other
                    // type gives null here, and the first field access throws into the catch.
                    var compactInfoModel = currentItem as CompactInfo2ItemVM;
                    if (holder.ItemViewType == 0)
                    {
                        CompactInfoCellViewHolder compactHolder = holder as CompactInfoCellViewHolder;
                        compactHolder.TitleTextView.Text = compactInfoModel.TitleText;
                        compactHolder.SubtitleTextView.Text = compactInfoModel.SubtitleText;

                        compactHolder.DateTextView.Text = string.Empty;
                        if (!string.IsNullOrEmpty(compactInfoModel.AdditionalInfo2Text))
                        {
                            var dateTime = System.Convert.ToDateTime(compactInfoModel.AdditionalInfo2Text);
                            compactHolder.DateTextView.Text = dateTime.ToString("dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        compactHolder.InfoTextView.Text = compactInfoModel.InfoText;

                        if (string.IsNullOrEmpty(compactInfoModel.AdditionalInfo3Text))
                        {
                            compactHolder.InfoText2.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            compactHolder.InfoText2.Visibility = ViewStates.Visible;
                            compactHolder.InfoText2.Text = compactInfoModel.AdditionalInfo3Text + " - " + compactInfoModel.AdditionalInfo4Text;
                        }
                        ImageHelpers.LoadImage(currentItem.MainImage, Resource.Drawable.empty_user, compactHolder.MainImageView);
                        compactHolder.ItemView.Tag = position;
                    }
                    else if (holder.ItemViewType == 1)
                    {
                        CompactInfo2CellViewHolder compact2Holder = holder as CompactInfo2CellViewHolder;
                        compact2Holder.TitleTextView.Text = compactInfoModel.TitleText;
                        compact2Holder.SubtitleTextView.Text = compactInfoModel.SubtitleText;
                        compact2Holder.InfoTextView.Text = compactInfoModel.InfoText;
                        compact2Holder.AdditionalInfoTextView.Text = compactInfoModel.AdditionalInfoText;
                        ImageHelpers.LoadImage(currentItem.MainImage, Resource.Drawable.empty_user, compact2Holder.MainImageView);

                        if (isSeeAllClick)
                        {
                            // The container is null-checked before use, so a holder without it
                            // still binds.
                            if (compact2Holder.SecondaryImageContainer != null)
                            {
                                compact2Holder.SecondaryImageContainer.Visibility = ViewStates.Gone;
                            }
                        }
                        else
                        {
                            if (compact2Holder.SecondaryImageContainer != null)
                            {
                                compact2Holder.SecondaryImageContainer.Visibility = ViewStates.Visible;
                                ImageHelpers.LoadImage((currentItem as CompactInfo2ItemVM).SecondaryImage, Resource.Drawable.bundle_thumbnail, compact2Holder.SecondaryImageView);
                            }
                        }

                        compact2Holder.ItemView.Tag = position;

                    }
                }
            }
            catch (Exception ex)
            {
                // Binding errors are only logged, so one bad row does not stop the list from
                // drawing.
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Handler attached in OnCreateViewHolder to each row's item view. It reads the text of the
        /// checked button in each segmented group, recovers the row index from the clicked view's
        /// Tag, and passes the item, context, section and both labels to
        /// DoctorBrowserHelpers.ExecuteClickAction. If a group has no checked button, the lookup
        /// finds no view, the text access throws, and the catch shows a localized error alert.
        /// </summary>
        void ItemClicked(object sender, EventArgs e)
        {
            try
            {
                var radioButton = sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId);
                var radioButton2 = sessionsTypeSegmentedGroup.FindViewById<RadioButton>(sessionsTypeSegmentedGroup.CheckedRadioButtonId);
                string stateTitle = radioButton.Text;
                string typeTitle = radioButton2.Text;

                var clickedView = sender as View;
                // A sender that is not a View gives -1, which the list indexer rejects, so that
                // case also ends in the error alert.
                int selectedPosition = clickedView != null ? (int)clickedView.Tag : -1;
                DoctorBrowserHelpers.ExecuteClickAction(sortedItemsList[selectedPosition], context, sectionViewModel, stateTitle, typeTitle);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Returns 1 only outside see-all mode, when the item's AdditionalInfo3Text equals the
        /// localized FilterWellness string. Every other case, including a failed cast, gives 0.
        /// OnCreateViewHolder and OnBindViewHolder rely on these two values.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (!isSeeAllClick)
            {
                try
                {
                    // A null AdditionalInfo3Text becomes empty, so it can never match the
                    // localized string.
                    var titleStr = (GetItem(position) as CompactInfo2ItemVM).AdditionalInfo3Text ?? string.Empty;
                    if (titleStr == Globalization.LocalizedString("FilterWellness"))
                    {
                        return 1;
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    return 0;
                }
            }
            return 0;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                // Type 0 inflates compact_info_cell, and any other value falls through to
                // compact_info2_cell.
                if (viewType == 0)
                {
                    var compactVH = new CompactInfoCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_info_cell, parent, false));
                    FontHelper.SetCustomFont(compactVH.TitleTextView, "Button");
                    FontHelper.SetCustomFont(compactVH.SubtitleTextView, "Regular");
                    FontHelper.SetCustomFont(compactVH.InfoTextView, "Regular");
                    FontHelper.SetCustomFont(compactVH.DateTextView, "Regular");
                    FontHelper.SetCustomFont(compactVH.InfoText2, "Regular");
                    // This layout hides its arrow, while the type 1 layout keeps its arrow and
                    // mirrors it for Arabic.
                    compactVH.arrowNext.Visibility = ViewStates.Gone;
                    // Removing the handler before adding it keeps exactly one ItemClicked
                    // subscription on the view.
                    compactVH.ItemView.Click -= ItemClicked;
                    compactVH.ItemView.Click += ItemClicked;

                    // Only in see-all mode with this slug does the cell get a margin of a tenth of
                    // the screen width. With integer math, a 1080 px wide screen gives 1080 * 10 /
                    // 100 = 108 px.
                    if (this.isSeeAllClick && this.sectionSlug == "my_ptnts")
                    {
                        var metrics = context.Resources.DisplayMetrics;
                        var newLayout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                        // The margin goes on the left for Arabic and on the right otherwise.
                        if (Globalization.isArabic)
                        {
                            newLayout.SetMargins(metrics.WidthPixels * 10 / 100, 0, 0, 0);
                        }
                        else
                        {
                            newLayout.SetMargins(0, 0, metrics.WidthPixels * 10 / 100, 0);
                        }

                        compactVH.CellContainerView.LayoutParameters = newLayout;
                    }

                    return compactVH;
                }
                else
                {
                    var compact2VH = new CompactInfo2CellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.compact_info2_cell, parent, false));
                    FontHelper.SetCustomFont(compact2VH.TitleTextView, "Button");
                    FontHelper.SetCustomFont(compact2VH.SubtitleTextView, "Regular");
                    FontHelper.SetCustomFont(compact2VH.InfoTextView, "Regular");
                    FontHelper.SetCustomFont(compact2VH.AdditionalInfoTextView, "Regular");

                    // Rotating the arrow by 180 degrees makes it point the other way in Arabic.
                    compact2VH.arrowNext.Rotation = Globalization.isArabic ? 180 : 0;
                    compact2VH.ItemView.Click -= ItemClicked;
                    compact2VH.ItemView.Click += ItemClicked;

                    return compact2VH;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // RecyclerView receives null if inflation or setup throws.
                return null;
            }
        }

        /// <summary>
        /// Rows with equal ids share one sticky header, so this key must group rows exactly as
        /// OnBindHeaderViewHolder labels them. CompactInfoItemVM rows hash their month-and-year
        /// label, see-all rows use the first character of the title, and the rest hash
        /// AdditionalInfo3Text. Any exception returns 0.
        /// </summary>
        public long GetHeaderId(int position)
        {
            try
            {
                var currentItem = GetItem(position);

                if (currentItem is CompactInfoItemVM)
                {
                    // On unparseable or null text, TryParse leaves start at DateTime.MinValue, so
                    // the row groups under January of year 1.
                    DateTime.TryParse((currentItem as CompactInfoItemVM).AdditionalInfo2Text, out DateTime start);

                    if (this.egyptianCulture == null)
                    {
                        // ar-EG month names are used for the Arabic label, and the culture object
                        // is built once and cached in the field.
                        this.egyptianCulture = new System.Globalization.CultureInfo("ar-EG");
                    }

                    var culture = Globalization.isArabic ? this.egyptianCulture : Globalization.CurrentAppCulture;

                    string monthName = culture.DateTimeFormat.GetMonthName(start.Month);
                    int year = start.Year;

                    // The label is built exactly as in OnBindHeaderViewHolder. Math.Abs keeps the
                    // id non-negative and throws OverflowException for int.MinValue, which the
                    // catch turns into 0.
                    return Math.Abs((Globalization.isArabic ? monthName + ", " + Globalization.ConvertEnglishToArabicDigits(year) : $"{monthName}, {year}").GetHashCode());
                }
                else if (this.isSeeAllClick)
                {
                    // Titles that share a first character share a header; an empty title throws on
                    // the index, and the catch returns 0.
                    return currentItem.TitleText[0].GetHashCode();
                }

                // A null AdditionalInfo3Text throws here, so such rows get id 0.
                return Math.Abs(((currentItem as CompactInfo2ItemVM).AdditionalInfo3Text).GetHashCode());
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // 0.GetHashCode() is 0, the id shared by every row whose key could not be computed.
            return 0.GetHashCode();
        }

        /// <summary>
        /// Writes the label for the row's group, following the same three cases as GetHeaderId;
        /// rows of other types leave the header text unchanged.
        /// </summary>
        public void OnBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                StickyRecyclerViewVH stickyViewHolder = holder as StickyRecyclerViewVH;
                var currentItem = GetItem(position);
                if (currentItem is CompactInfoItemVM)
                {
                    DateTime.TryParse((currentItem as CompactInfoItemVM).AdditionalInfo2Text, out DateTime start);

                    if (this.egyptianCulture == null)
                    {
                        this.egyptianCulture = new System.Globalization.CultureInfo("ar-EG");
                    }

                    var culture = Globalization.isArabic ? this.egyptianCulture : Globalization.CurrentAppCulture;

                    string monthName = culture.DateTimeFormat.GetMonthName(start.Month);
                    int year = start.Year;

                    // In Arabic the year digits go through ConvertEnglishToArabicDigits; otherwise
                    // an unparsed date reads like "January, 1".
                    string titleStr = Globalization.isArabic ? monthName + ", " + Globalization.ConvertEnglishToArabicDigits(year) : $"{monthName}, {year}";

                    stickyViewHolder.TitleTextView.Text = titleStr;
                }
                else if (currentItem is CompactInfo2ItemVM)
                {
                    if (this.isSeeAllClick)
                    {
                        // An empty TitleText gives an empty header, as its header id is 0.
                        stickyViewHolder.TitleTextView.Text = string.IsNullOrEmpty(currentItem.TitleText) ? string.Empty : currentItem.TitleText[0].ToString();
                    }
                    else
                    {
                        stickyViewHolder.TitleTextView.Text = (currentItem as CompactInfo2ItemVM).AdditionalInfo3Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Header cells get a fixed background colour, a fixed text colour and the Button font,
        /// while StickyRecyclerViewVH sets the text alignment.
        /// </summary>
        public RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent)
        {
            try
            {
                var stickyViewHolder = new StickyRecyclerViewVH(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.sticky_recyclerview_header, parent, false));
                stickyViewHolder.ItemView.SetBackgroundColor(Color.ParseColor("#FAFAFA"));
                stickyViewHolder.TitleTextView.SetTextColor(Color.ParseColor("#202020"));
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
        /// A null map yields a new empty dictionary on each call, so callers never see null, but
        /// entries added to that dictionary are not kept.
        /// </summary>
        public Dictionary<string, int> GetMapIndex()
        {
            return this.mapIndices ?? new Dictionary<string, int>();
        }
    }
}
