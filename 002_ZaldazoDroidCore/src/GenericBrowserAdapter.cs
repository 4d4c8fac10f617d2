/*
 * Shows a list of sections, one row per SectionViewModel. GetItemViewType turns each section's
 * LayoutType into a view-type number, and OnCreateViewHolder builds the matching holder for that
 * number. The generic holder hosts a child RecyclerView filled through DoctorBrowserHelpers.
 * OnBindViewHolder fills the holder and tracks section-view analytics. On generic and tabs rows
 * the See-All button stores its row index in Tag, which HandleSeeAllClick reads back.
 * SeeAllClicked then tracks the click and either opens another screen or raises OnSeeAllClicked
 * for a search screen.
 */
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using System.Collections.Generic;
using Android.Graphics;
using Android.Text.Style;
using System.Linq;
using Zaldazo.Droid.Core;
using AndroidX.AppCompat.View.Menu;
using System;
using Zaldazo.Droid.Core.Helpers;
using Com.Appsflyer;
using Java.Lang;
using Android.Text.Method;
using Android.Content;

namespace Zaldazo.Droid.Core
{
    public class GenericBrowserAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// One section per row. Adapter positions and the See-All Tag index straight into this
        /// list, so UpdateAdapter replacing it changes what every position means.
        /// </summary>
        private List<SectionViewModel> sectionDataList;
        private Context context;
        /// <summary>
        /// Shown only by the LargeTitleVH header row (view type 0). Set only when the constructor
        /// receives a non-empty large title, and null otherwise.
        /// </summary>
        private string largeTitle;
        private string largeSubtitle;
        /// <summary>
        /// Given to each generic row's child RecyclerView so nested lists share recycled item views
        /// across rows. When null, each child keeps its own pool.
        /// </summary>
        private RecyclerView.RecycledViewPool viewPool;

        /// <summary>
        /// Sent with See-All analytics and passed to navigation in SeeAllClicked. Defaults to 0.
        /// </summary>
        private int primaryEntityId;

        /// <summary>
        /// When true, See-All on clinic, program and Advanced sections raises OnSeeAllClicked with
        /// SearchString instead of opening a screen from here.
        /// </summary>
        public bool SearchResult { get; set; }

        public string SearchString { get; set; }

        /// <summary>
        /// When true, row 0 gets a rounded-top background and generic row titles use the Regular
        /// font instead of Medium.
        /// </summary>
        public bool HasDiscoveryHeader { get; set; }

        /// <summary>
        /// Raised from SeeAllClicked only while SearchResult is true. SearchString is passed as it
        /// stands, so it may be null.
        /// </summary>
        public delegate void SeeAllClickedEvent(SectionViewModel sectionViewModel, string searchString);
        public event SeeAllClickedEvent OnSeeAllClicked;
        /// <summary>
        /// Read only in OnCreateViewHolder: AdvancedSearch gives generic titles the Regular font,
        /// so changing it affects newly created holders only.
        /// </summary>
        public SearchType searchType { get; set; }

        /// <summary>
        /// A non-empty large title copies data into a new list and keeps the title, subtitle and
        /// pool. Otherwise the caller's list object is used itself and the pool argument is
        /// dropped.
        /// </summary>
        public GenericBrowserAdapter(List<SectionViewModel> data, Context context, string largeTitleText = "", string largeSubtitleText = "", RecyclerView.RecycledViewPool viewPool = null, int primaryEntityId = 0)
        {
            sectionDataList = new List<SectionViewModel>();

            if (!string.IsNullOrEmpty(largeTitleText))
            {
                sectionDataList.AddRange(data);
                largeTitle = largeTitleText;
                largeSubtitle = largeSubtitleText;
                this.viewPool = viewPool;
            }
            else
            {
                sectionDataList = data;
            }
            this.primaryEntityId = primaryEntityId;
            this.context = context;
        }

        /// <summary>
        /// No extra header row is added: the large-title header shows only if data holds a section
        /// whose layout maps to view type 0.
        /// </summary>
        public override int ItemCount => sectionDataList.Count;
        /// <summary>
        /// The numbers must match the branches in OnCreateViewHolder. For example, a TabsView
        /// section gives 2 and gets a TabsCellViewHolder. Any layout not listed, such as GridCell,
        /// gives 1 and gets the generic holder.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (sectionDataList[position].LayoutType == ItemLayoutType.InstantConsultationHeader)
            {
                return 0;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.TabsView)
            {
                return 2;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.SearchViewV2)
            {
                return 3;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.FooterLargeV2)
            {
                return 4;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.ForYou)
            {
                return 5;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.Rotator)
            {
                return 6;
            }

            if (sectionDataList[position].LayoutType == ItemLayoutType.FloatingInstantConsultationCard)
            {
                return 7;
            }

            return 1;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var dataModel = sectionDataList[position];

                // With recycling off, this holder stays with row 0, so the rounded-top background
                // is never reused for a row further down.
                if (HasDiscoveryHeader && position == 0)
                {
                    if (holder?.ItemView != null)
                    {
                        holder.IsRecyclable = false;
                        holder.ItemView.SetBackgroundResource(Resource.Drawable.discovery_recycler_rounded_top);
                    }


                }

                //Generic
                if (holder is GenericBrowserViewHolder)
                {
                    var genericBrowserViewHolder = holder as GenericBrowserViewHolder;

                    // The title is built as a spannable so AppendCollectionCountToTitle can add a
                    // styled count after it. The font span here covers only the title characters.
                    SpannableStringBuilder text = new SpannableStringBuilder();
                    if (!string.IsNullOrEmpty(dataModel.Title))
                    {
                        try
                        {
                            text.Append(dataModel.Title);
                            text.SetSpan(TypeFaceCacheHelper.GetTypeFace(context, FontHelper.MainMediumFontName), 0, text.Length(), SpanTypes.ExclusiveExclusive);
                            genericBrowserViewHolder.TitleTextView.Visibility = ViewStates.Visible;
                            genericBrowserViewHolder.TitleTextView.TextFormatted = text;
                        }
                        catch (System.Exception ex)
                        {
                            ex.LogException(memberName: nameof(OnBindViewHolder));
                        }
                    }
                    else
                    {
                        // Hidden rather than left alone, because a reused holder may still carry
                        // another section's title.
                        genericBrowserViewHolder.TitleTextView.Visibility = ViewStates.Gone;
                    }

                    if (!string.IsNullOrEmpty(dataModel.Subtitle))
                    {
                        genericBrowserViewHolder.SubtitleTextView.Visibility = ViewStates.Visible;
                        genericBrowserViewHolder.SubtitleTextView.Text = dataModel.Subtitle;
                    }
                    else
                    {
                        genericBrowserViewHolder.SubtitleTextView.Visibility = ViewStates.Gone;
                    }


                    // The count suffix appears only for totals above 0; null or 0 leaves the plain
                    // title. The call writes the whole builder back to TitleTextView.
                    if (dataModel.TotalCount.HasValue)
                    {
                        if (dataModel.TotalCount.Value > 0)
                        {
                            AppendCollectionCountToTitle(text, genericBrowserViewHolder.TitleTextView, dataModel.Title, dataModel.TotalCount.Value);
                        }
                    }

                    // A null IsSeeAllHidden counts as not hidden, so the button shows.
                    if (dataModel.IsSeeAllHidden == true)
                    {
                        genericBrowserViewHolder.SeeAllButton.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        genericBrowserViewHolder.SeeAllButton.Visibility = ViewStates.Visible;
                        genericBrowserViewHolder.SeeAllButton.Text = Zaldazo.Droid.Core.Globalization.LocalizedString("SeeAll");
                    }

                    // The child list is reloaded with this section's items on every bind,
                    // including when a holder is reused.
                    DoctorBrowserHelpers.LoadRecyclerView(genericBrowserViewHolder.ChildRecyclerView, dataModel, context);

                    // HandleSeeAllClick reads this index back to find the tapped section.
                    genericBrowserViewHolder.SeeAllButton.Tag = position;
                }
                else if (holder is LargeTitleVH)
                {
                    var largeTextBrowserViewHolder = holder as LargeTitleVH;

                    largeTextBrowserViewHolder.TitleTextView.Text = largeTitle;

                    // Header rows reuse the adapter-level title fields, not dataModel, so every
                    // view-type 0 row shows the same text.
                    largeTextBrowserViewHolder.ItemView.SetBackgroundResource(Resource.Drawable.border_bottom);

                    if (!string.IsNullOrEmpty(largeSubtitle))
                    {
                        largeTextBrowserViewHolder.SubtitleTextView.Visibility = ViewStates.Visible;
                        largeTextBrowserViewHolder.SubtitleTextView.Text = largeSubtitle;
                        // Turns web addresses, emails, phone numbers and map addresses in the
                        // subtitle into tappable links.
                        global::Android.Text.Util.Linkify.AddLinks(largeTextBrowserViewHolder.SubtitleTextView, global::Android.Text.Util.MatchOptions.All);
                    }
                    else
                    {
                        largeTextBrowserViewHolder.SubtitleTextView.Visibility = ViewStates.Gone;
                    }
                }
                else if (holder is TabsCellViewHolder)
                {
                    ((TabsCellViewHolder)holder).seelAllBtn.Tag = position;
                    ((TabsCellViewHolder)holder).BindTabsViewHolder(dataModel);
                }
                else if (holder is SearchCellViewHolder)
                {
                    ((SearchCellViewHolder)holder).BindSearchCellViewHolder(dataModel);
                }
                else if (holder is FooterV2CellViewHolder)
                {
                    ((FooterV2CellViewHolder)holder).BindFooterV4CellViewHolder(dataModel);
                }
                else if (holder is ForYouCellViewHolder)
                {
                    ((ForYouCellViewHolder)holder).BindForYouCellViewHolder(dataModel.ModelList.FirstOrDefault() as ForYouItemVM);
                }
                else if (holder is RotatorCellViewHolder)
                {
                    ((RotatorCellViewHolder)holder).BindRotatorCellViewHolder(dataModel);
                }
                else if (holder is FooterV3CellViewHolder)
                {
                    ((FooterV3CellViewHolder)holder).SetData(dataModel);
                }

                // Checked separately from the chain above, because a holder bound there can also
                // be a PagesViewHolder. For example, a Rotator with 3 items calls ShowPages(0, 3,
                // true). A single item or a null list hides the pages.
                if (holder is PagesViewHolder)
                {
                    var pagedViewHolder = holder as PagesViewHolder;
                    if (
                        (
                            dataModel.LayoutType == ItemLayoutType.Rotator || dataModel.LayoutType == ItemLayoutType.GoalDiscoveryCard)
                        &&
                        (dataModel.ModelList != null && dataModel.ModelList?.Count > 1)
                        )
                    {
                        pagedViewHolder.ShowPages(0, (int)dataModel.ModelList?.Count, true);
                    }
                    else
                    {
                        pagedViewHolder.HidePages();
                    }
                }

                // Runs on every bind, so a section scrolled back into view is tracked again. Only
                // the first matching layout and slug pair fires.
                if (dataModel.LayoutType == ItemLayoutType.MedicalInsurances && dataModel.Slug == "insp_doc")
                {
                    Analytics.Track(AnalyticsEvent.ViewedInsuranceProvidersSection.Description());
                }
                else if (dataModel.LayoutType == ItemLayoutType.GridCell && dataModel.Slug == "for_you_fv_docs")
                {
                    Analytics.Track(AnalyticsEvent.ViewedForYouClinicSection.Description());
                }
                else if ((dataModel.LayoutType == ItemLayoutType.ProgramListSmall) && dataModel.Slug == "for_you_wllnss_Pgrms")
                {
                    Analytics.Track(AnalyticsEvent.ViewedForYouProgramsSection.Description());
                }
                else if (dataModel.LayoutType == ItemLayoutType.ProgramListSmall && dataModel.Slug == "for_you_bunl")
                {
                    Analytics.Track(AnalyticsEvent.ViewedForYouBundlesSection.Description());
                }
                else if (dataModel.LayoutType == ItemLayoutType.TabsView && dataModel.Slug == "usecases")
                {
                    Analytics.Track(AnalyticsEvent.ViewedUsecaseSection.Description());
                }
                else if (dataModel.LayoutType == ItemLayoutType.MedicalInsurances && dataModel.Slug == "clnc_hosp")
                {
                    Analytics.Track(AnalyticsEvent.ViewedForYouClinicSection.Description());
                }
                else if (dataModel.LayoutType == ItemLayoutType.QuickLinksList && dataModel.Slug == "qck_lnks")
                {
                    Analytics.Track(AnalyticsEvent.ViewedQuickLinksSection.Description());
                }



            }
            catch (System.Exception ex)
            {
                // Any failure leaves the holder as far as it got, and the remaining rows still
                // bind.
                ex.LogException(memberName: nameof(OnBindViewHolder));
            }

        }
        /// <summary>
        /// Appends the formatted count after the title inside the same builder and styles only the
        /// appended part. It relies on the builder holding exactly the title, so the offsets start
        /// at title.Length.
        /// </summary>
        private void AppendCollectionCountToTitle(SpannableStringBuilder spannedTitleTxt, TextView txtView, string title, int count)
        {
            try
            {
                // The leading space separates the count from the title. The localized format
                // receives count as its argument.
                string name = System.String.Format(" " + Globalization.LocalizedString("ResultsCountHeader"), count);
                spannedTitleTxt.Append(name);

                var foregroundSpan = new ForegroundColorSpan(Color.ParseColor("#AEAEB2"));
                // The second argument true makes 14 a dip size, not pixels.
                var fontSize = new AbsoluteSizeSpan(14, true);
                // For example, a 7-character title and an 11-character suffix give spans from 7 to
                // 18. The title keeps its own span from OnBindViewHolder.
                spannedTitleTxt.SetSpan(TypeFaceCacheHelper.GetTypeFace(context, FontHelper.MainMediumFontName), title.Length, title.Length + name.Length, SpanTypes.ExclusiveExclusive);
                spannedTitleTxt.SetSpan(foregroundSpan, title.Length, title.Length + name.Length, SpanTypes.ExclusiveExclusive);
                spannedTitleTxt.SetSpan(fontSize, title.Length, title.Length + name.Length, SpanTypes.ExclusiveExclusive);
                txtView.TextFormatted = spannedTitleTxt;
            }
            catch (System.Exception ex)
            {
                ex.LogException(memberName: nameof(AppendCollectionCountToTitle));
            }
        }

        private void HandleSeeAllClick(object sender, System.EventArgs e)
        {
            // Tag holds the row index set in OnBindViewHolder. A sender that is not a View gives
            // -1.
            int position = (sender as View) != null ? (int)(sender as View).Tag : -1;

            try
            {
                // Indexing the current list means a stale Tag after UpdateAdapter can point at a
                // different section. An out-of-range index lands in the catch and shows an error
                // alert.
                SeeAllClicked(sectionDataList[position]);
            }
            catch (System.Exception ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), ex.HandleExceptionAndGetErrorMsg(memberName: nameof(HandleSeeAllClick)));
            }
        }
        /// <summary>
        /// Each branch returns the holder type that OnBindViewHolder expects for that view-type
        /// number. Any number not listed, including 1, builds the generic holder.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                //INSTANT CONSULT HEADER VIEW
                if (viewType == 0)
                {
                    // Built in code instead of inflated. The title must be added at index 0 and
                    // the subtitle at 1, because LargeTitleVH reads its text views by those child
                    // indexes.
                    var layout = new LinearLayout(context)
                    {
                        Orientation = Orientation.Vertical,
                    };
                    layout.SetGravity(GravityFlags.CenterHorizontal);

                    var titleTextView = new TextView(context);
                    FontHelper.SetCustomFont(titleTextView, "Button");
                    titleTextView.TextSize = 25;
                    titleTextView.SetTextColor(Color.ParseColor("#202020"));
                    titleTextView.SetMaxLines(2);
                    titleTextView.Gravity = GravityFlags.Center;

                    var subtitleTextView = new TextView(context);
                    FontHelper.SetCustomFont(subtitleTextView, "Regular");
                    subtitleTextView.TextSize = 15;
                    subtitleTextView.SetTextColor(Color.ParseColor("#202020"));
                    subtitleTextView.Gravity = GravityFlags.Center;

                    layout.AddView(titleTextView, 0);
                    layout.AddView(subtitleTextView, 1);

                    var params1 = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    // 5dp is converted to pixels for the screen density. For example, density 2.0
                    // gives a 10-pixel gap below the title.
                    params1.SetMargins(0, 0, 0, (int)TypedValue.ApplyDimension(
                        ComplexUnitType.Dip, 5f, context.Resources.DisplayMetrics));

                    titleTextView.LayoutParameters = params1;

                    var layoutParams = new ViewGroup.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    layout.LayoutParameters = layoutParams;
                    // 15dp of padding on each side, scaled the same way, for example 30 pixels at
                    // density 2.0.
                    layout.SetPadding(
                        (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15f, context.Resources.DisplayMetrics),
                        (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15f, context.Resources.DisplayMetrics),
                        (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15f, context.Resources.DisplayMetrics),
                        (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 15f, context.Resources.DisplayMetrics));

                    LargeTitleVH LargeTitleVH = new LargeTitleVH(layout);
                    return LargeTitleVH;
                }
                else if (viewType == 2)
                {
                    TabsCellViewHolder holder = new TabsCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.tabs_discovery_layout, parent, false));
                    // Removing before adding keeps exactly one handler on the button, so one tap
                    // runs SeeAllClicked once.
                    holder.seelAllBtn.Click -= HandleSeeAllClick;
                    holder.seelAllBtn.Click += HandleSeeAllClick;

                    return holder;

                }
                else if (viewType == 3)
                {
                    SearchCellViewHolder holder = new SearchCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.search_discovery_cell_layout, parent, false));
                    return holder;
                }
                else if (viewType == 4)
                {
                    FooterV2CellViewHolder holder = new FooterV2CellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.footer_discovery_cell, parent, false));
                    return holder;
                }
                else if (viewType == 5)
                {
                    ForYouCellViewHolder holder = new ForYouCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.foryou_discovery_cell, parent, false));
                    return holder;
                }
                else if (viewType == 6)
                {
                    RotatorCellViewHolder holder = new RotatorCellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.rotator_discovery_cell, parent, false));
                    return holder;
                }
                else if (viewType == 7)
                {
                    FooterV3CellViewHolder holder = new FooterV3CellViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.floating_instant_consultation_card, parent, false));
                    return holder;
                }
                else
                {
                    GenericBrowserViewHolder holder = new GenericBrowserViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.browser_listing_cell, parent, false));
                    // The font is fixed at creation, so toggling HasDiscoveryHeader or searchType
                    // later affects only holders created after the change.
                    if (HasDiscoveryHeader || searchType == SearchType.AdvancedSearch)
                    {
                        FontHelper.SetCustomFont(holder.TitleTextView, "Regular");
                    }
                    else
                    {
                        FontHelper.SetCustomFont(holder.TitleTextView, "Medium");
                    }
                    FontHelper.SetCustomFont(holder.SubtitleTextView, "Regular");
                    FontHelper.SetCustomFont(holder.SeeAllButton, "Regular");
                    // A null transformation removes the button's default text transformation, so
                    // the localized See-All text shows as written.
                    holder.SeeAllButton.TransformationMethod = null;
                    if (viewPool != null)
                    {
                        // Set before any items load so the child list draws its views from the
                        // shared pool from the start.
                        holder.ChildRecyclerView.SetRecycledViewPool(viewPool);
                    }

                    holder.SeeAllButton.Click -= HandleSeeAllClick;
                    holder.SeeAllButton.Click += HandleSeeAllClick;

                    // Adjusts the child list's scroll handling so the nested list and the outer
                    // list each keep their own scroll direction.
                    DoctorBrowserHelpers.EnforceSingleScrollDirection(holder.ChildRecyclerView);
                    return holder;
                }
            }
            catch (System.Exception ex)
            {
                ex.LogException(memberName: nameof(OnCreateViewHolder));
                // The failure is logged and null is returned in place of a holder.
                return null;
            }
        }

        /// <summary>
        /// Tracks the See-All tap, then routes it by the section's SlugDetailViewType. Render types
        /// not handled in the switch only get the tracking.
        /// </summary>
        private void SeeAllClicked(SectionViewModel sectionViewModel)
        {
            try
            {
                string eventString = "Clicked Browser Section See-All";
                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("SourceSlug", sectionViewModel.Slug);
                param.Add("SourceTitle", sectionViewModel.Title);
                param.Add("SourceInfo", sectionViewModel.Info);
                param.Add("PrimaryEntityId", primaryEntityId);
                // Insurance and country IDs are read from app preferences at click time, so they
                // reflect the current selection.
                param.Add("SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId"));
                param.Add("SelectedTenantCountryId", AppPreferencesHelper.GetInt("CurrentTenantCountryId"));
                Analytics.Track(eventString, param);
                // Kept in its own try so an AppsFlyer failure does not skip the navigation that
                // follows.
                try
                {
                    AppsFlyerLib.Instance.LogEvent(context, "af_list_view", new Dictionary<string, Java.Lang.Object>
                                    {
                                        {"af_content_id",primaryEntityId},
                                        {"af_content_type",sectionViewModel.Slug},
                                        {"af_description",sectionViewModel.Title},
                                        {"af_customer_user_id",CurrentUser.UserId}
                                    });
                }
                catch (System.Exception ex)
                {
                    ex.LogException(memberName: nameof(SeeAllClicked));
                }

                bool isSeeAllClicked = false;
                switch (sectionViewModel.SlugDetailViewType)
                {
                    case SlugRenderType.DoctorSearch:
                        // isSeeAllClicked stays false here, while DoctorGroupSearch passes true
                        // when it falls to the same dynamic-render screen.
                        isSeeAllClicked = false;
                        DoctorBrowserHelpers.NavigateToDynamicRenderActivity(context, sectionViewModel, isSeeAllClicked, primaryEntityId);
                        break;
                    case SlugRenderType.DoctorGroupSearch:

                        DoctorBrowserHelpers.TrackClickEvents(sectionViewModel, null, context, true);
                        // General Section with multiple types
                        isSeeAllClicked = true;
                        // Inside DoctorGroupSearch, the layout picks the screen: sticky list,
                        // consultation detail, search callback, or dynamic render by default.
                        switch (sectionViewModel.LayoutType)
                        {
                            case ItemLayoutType.GridCell:
                            case ItemLayoutType.ShowcaseCellCompact:
                            case ItemLayoutType.ListCell:
                                DoctorBrowserHelpers.NavigateToStickyRecyclerViewActivity(context, sectionViewModel);
                                break;
                            case ItemLayoutType.ConsultionShowcaseCellCompact:
                            case ItemLayoutType.ShowcaseCellWide:
                                DoctorBrowserHelpers.NavigateToConsultationDetailActivity(context, sectionViewModel);
                                break;
                            case ItemLayoutType.ClinicGridCell:
                            case ItemLayoutType.ClinicShowcaseCellCompact:
                            case ItemLayoutType.ProgramListSmall:
                                // Outside search results, these three layouts do nothing further
                                // on See-All.
                                if (SearchResult)
                                {
                                    OnSeeAllClicked?.Invoke(sectionViewModel, SearchString);
                                }
                                break;
                            default:
                                DoctorBrowserHelpers.NavigateToDynamicRenderActivity(context, sectionViewModel, isSeeAllClicked, primaryEntityId);
                                break;
                        }
                        break;
                    case SlugRenderType.Advanced:
                        // A search answer's section: the search screen's handler opens its see-all with the text and filters.
                        if (SearchResult) { OnSeeAllClicked?.Invoke(sectionViewModel, SearchString); break; }
                        // The filter model is built from the section alone. When it comes back
                        // null, the click is tracked but no screen opens.
                        AdvancedSearchDataModel advancedSearchDataModel = SearchFiltersHelper.GetAdvancedSearchModel<SectionItemViewModel>(null, sectionViewModel, false);
                        DoctorBrowserHelpers.TrackClickEvents(sectionViewModel, null, context, true);
                        if (advancedSearchDataModel != null)
                        {
                            BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(context, advancedSearchDataModel);
                        }
                        break;
                }

            }
            catch (System.Exception ex)
            {
                ex.LogException(memberName: nameof(SeeAllClicked));
            }
        }
        /// <summary>
        /// Replaces the list by reference and rebinds every row. The header texts, the pool and the
        /// font choices of existing holders stay as they were.
        /// </summary>
        public void UpdateAdapter(List<SectionViewModel> sections)
        {
            try
            {
                this.sectionDataList = sections;
                this.NotifyDataSetChanged();
            }
            catch (System.Exception ex)
            {
                ex.LogException(memberName: nameof(UpdateAdapter));
            }

        }
    }
}
