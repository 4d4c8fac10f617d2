/*
 * Converts backend section and item records into client view-model lists for the mobile UI, and
 * supplies small lookup helpers for gender, age, consultation type and state, and name masking.
 * MapToClientSectionViewModels walks the sections sorted by Order, forces a layout for three
 * reserved slugs, drops sections that have nothing to show, and builds each section view model
 * through FeedFactory. It hands the factory a callback that runs MapToClientSectionItemViewModels
 * over the section's items. The item mapper switches on the layout to pick one concrete item
 * view-model class, choosing every localized text by AppSupportedLanguage with the En field used
 * for any value other than Ar or Tr; one layout also maps nested items through
 * MapToClientSectionInnerItemViewModels. Each mapper catches its own exceptions, reports them only
 * when a callback is given, and returns whatever it had built so far. The only state is the two
 * public gender word arrays that GetGender reads on every call.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Mobile.Foundation.Helpers
{
    /// <summary>
    /// All members are static, and maleArray and femaleArray are the only fields.
    /// MapToClientSectionViewModels is an extension method on List&lt;BrowserSectionDto&gt;, so it
    /// can be written as sections.MapToClientSectionViewModels(language), while the two item
    /// mappers take their item list as an ordinary first argument and can also be called directly
    /// for a single layout.
    /// </summary>
    public static class CommonHelpers
    {
        /// <summary>CommonHelpers.MapToClientSectionViewModels</summary>
        /// <returns>System.Collections.Generic.List&lt;Zaldazo.Mobile.Foundation.CommonModels.SectionViewModel&gt;</returns>
        public static List<SectionViewModel> MapToClientSectionViewModels(this List<BrowserSectionDto> sections,
            AppSupportedLanguage currentAppLanguage,
            Action<Exception> logExceptionCallBack = null, string parentSlug = null, int? parentId = null)
        {
            // Builds the ordered list of SectionViewModel objects for a set of sections. The list
            // is created here and returned on every path, never null: it is empty when nothing
            // qualifies or when the first step fails, and partial when a later section throws. The
            // optional callback is the only way failures become visible to the caller; with the
            // default null they are dropped. parentSlug and parentId are copied unchanged onto
            // every section built in this call.
            var list = new List<SectionViewModel>();
            // A single try surrounds the whole loop. If sections is null, OrderBy throws
            // ArgumentNullException before any section is visited, the callback receives it when
            // one was given, and an empty list is returned. Because the catch sits outside the
            // loop, an exception in one section also stops every section after it, while sections
            // already added stay in the result.
            try
            {
                // OrderBy is a stable sort, so sections with equal Order keep their incoming
                // relative order, and ToList takes a snapshot of the sorted sequence before the
                // loop starts. Sections are appended in the order visited, so the output follows
                // the sort. Example: input Orders 3, 1, 3 are visited as the section with 1, then
                // the first 3, then the second 3.
                foreach (var section in sections.OrderBy(sectionData => sectionData.Order).ToList())
                {
                    // The three slug checks write LayoutType on the caller's DTO object, so the
                    // input list is changed as a side effect and any later pass over the same
                    // sections sees the forced layouts. The comparisons are exact and
                    // case-sensitive. They run before the empty-items test below, which matters
                    // because that test and the factory choice both read the overridden
                    // LayoutType.
                    if (section.Slug == "rcnt_Jnd")
                    {
                        // Sections with slug rcnt_Jnd use ForYouLayout whatever layout came from
                        // the server; in the item mapper that layout maps to ForYouItemVM and has
                        // its own null check on the item list.
                        section.LayoutType = ItemLayoutType.ForYouLayout;
                    }
                    if (section.Slug == "qck_lnks")
                    {
                        // Sections with slug qck_lnks are switched to QuickLinksCardsLayout, which
                        // the item mapper turns into FeatureSimpleItemVM objects exactly as it
                        // does for FeatureCardSimple. This layout has no exemption in the
                        // empty-items test, so a quick-links section without items is still
                        // dropped.
                        section.LayoutType = ItemLayoutType.QuickLinksCardsLayout;
                    }
                    // Forcing FooterCardsLayout here, before the empty-items test, is what lets a
                    // footer section survive with no items; when it does have items they become
                    // PlainItemVM objects.
                    if (section.Slug == "footer")
                    {
                        section.LayoutType = ItemLayoutType.FooterCardsLayout;
                    }

                    // A section is skipped when Items is null or empty, unless its layout is
                    // SimpleConsultationLayout, SearchHistory or FooterCardsLayout; those three go
                    // on to the factory even without items. Example: a section with zero items and
                    // CompactCard layout is dropped here, while the same section with
                    // SearchHistory layout continues. The same three layouts are exempted again in
                    // the final inclusion test, so both lists must be kept in step.
                    if ((section.Items == null || section.Items.Count == 0) && section.LayoutType != ItemLayoutType.SimpleConsultationLayout
                        && section.LayoutType != ItemLayoutType.SearchHistory
                        && section.LayoutType != ItemLayoutType.FooterCardsLayout)
                    {
                        // Skipped sections never reach the factory, produce no output and invoke
                        // no callback; the loop moves on to the next section.
                        continue;
                    }

                    // The factory is chosen from LayoutType after any slug override. When
                    // GetFeedFactory returns null the section is left out quietly: nothing is
                    // added and the callback is not invoked, so an unsupported layout simply
                    // disappears from the result.
                    var feedFactory = FeedFactory.GetFeedFactory(section.LayoutType);
                    if (feedFactory != null)
                    {

                        //CreateFeedViewModel
                        var sectionViewModel = feedFactory.CreateFeedViewModel(cellType =>
                        {
                            //Map Section Items
                            try
                            {
                                // When invoked, the callback maps section.Items with the section's
                                // own LayoutType. A null Items list returns null instead of
                                // calling the mapper; only the three item-optional layouts can
                                // reach this point with null Items, since the test above filtered
                                // out all others. An empty but non-null list still goes through
                                // the mapper and yields an empty list.
                                if (section.Items != null)
                                {
                                    // No callback is passed to the item mapper, so exceptions
                                    // raised while mapping items are caught inside it without
                                    // being reported, and the items mapped before the failure are
                                    // returned as the section's items.
                                    return MapToClientSectionItemViewModels(section.Items,
                                        section.LayoutType, currentAppLanguage);
                                }
                                return null;
                            }
                            catch (Exception ex)
                            {
                                // An exception that arrives here is reported through the
                                // section-level callback, when present, and replaced by an empty
                                // list so that building the section view model can continue.
                                logExceptionCallBack?.Invoke(ex);
                                return new List<SectionItemViewModel>();
                            }
                        });
                        // The assignments that follow copy section data onto the view model after
                        // CreateFeedViewModel has returned, so they take precedence over any value
                        // the factory placed in these properties.
                        sectionViewModel.Id = section.Id;
                        sectionViewModel.Order = section.Order;
                        // Each localized text takes the _Ar field for Ar, the _Tr field for Tr and
                        // the _En field for every other language value. There is no fallback when
                        // the chosen field is null or empty. Example: with Tr selected and
                        // Title_Tr null, Title is null even when Title_En holds text.
                        sectionViewModel.Title = currentAppLanguage == AppSupportedLanguage.Ar ? section.Title_Ar :
                            currentAppLanguage == AppSupportedLanguage.Tr ? section.Title_Tr : section.Title_En;
                        // Description, Info and Subtitle use the same three-way choice, each from
                        // its own _Ar, _Tr and _En fields, so a change to the language rule has to
                        // be made in all four chains and in the item mapper as well.
                        sectionViewModel.Description = currentAppLanguage == AppSupportedLanguage.Ar ? section.Description_Ar :
                            currentAppLanguage == AppSupportedLanguage.Tr ? section.Description_Tr : section.Description_En;
                        sectionViewModel.Info = currentAppLanguage == AppSupportedLanguage.Ar ? section.Info_Ar :
                            currentAppLanguage == AppSupportedLanguage.Tr ? section.Info_Tr : section.Info_En;
                        sectionViewModel.Subtitle = currentAppLanguage == AppSupportedLanguage.Ar ? section.Subtitle_Ar :
                            currentAppLanguage == AppSupportedLanguage.Tr ? section.Subtitle_Tr : section.Subtitle_En;
                        // IsSeeAllHidden, AddDivider, TotalCount and SectionImage below are copied
                        // as they are, with no language selection.
                        sectionViewModel.IsSeeAllHidden = section.IsSeeAllHidden;
                        //Cells Type
                        sectionViewModel.LayoutType = section.LayoutType;
                        //ViewAll Type
                        sectionViewModel.SlugDetailViewType = section.RenderType;
                        sectionViewModel.Slug = section.Slug;

                        // Title_En is copied in addition to the localized Title, so the En title
                        // stays available on the view model whatever the current language is.
                        sectionViewModel.Title_En = section.Title_En;
                        sectionViewModel.AddDivider = section.AddDivider;
                        sectionViewModel.TotalCount = section.TotalCount;
                        sectionViewModel.SectionImage = section.SectionImage;
                        sectionViewModel.AdvancedSearchResultsLimiters = section.AdvancedSearchResultsLimiters;
                        // parentSlug and parentId are the same for every section produced by one
                        // call and stay null when the caller omits them.
                        sectionViewModel.ParentSlug = parentSlug;
                        sectionViewModel.ParentId = parentId;
                        // SecondaryId comes from the section DTO; Id and Order were set earlier,
                        // so the view model's Order equals the key the loop sorted by.
                        sectionViewModel.SecondaryId = section.SecondaryId;
                        // Final inclusion test, read after the factory call: a section is added
                        // when its ModelList is non-null and non-empty, or when its layout is
                        // SimpleConsultationLayout, SearchHistory or FooterCardsLayout. A section
                        // that passed the first filter but ends with an empty ModelList, for
                        // instance because item mapping failed at its first item, is therefore
                        // still dropped here.
                        if ((sectionViewModel.ModelList != null && sectionViewModel.ModelList.Count > 0) ||
                        (section.LayoutType == ItemLayoutType.SimpleConsultationLayout ||
                        section.LayoutType == ItemLayoutType.SearchHistory ||
                        section.LayoutType == ItemLayoutType.FooterCardsLayout))
                        {
                            //add sectionviewmodels to main list
                            list.Add(sectionViewModel);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Reached when a section-level step throws, for example a null sections list or a
                // null view model from the factory, which fails at the Id assignment. The loop
                // ends at that section and the sections already added are returned.
                logExceptionCallBack?.Invoke(ex);
            }
            return list;
        }

        /// <summary>
        /// Maps backend items to item view models for one layout. The switch picks one concrete
        /// class per group of layouts and copies the shared navigation and styling fields plus a
        /// layout-specific set of texts. A layout with no case, SearchHistory among them, matches
        /// nothing and returns an empty list. Items keep their input order; nothing is sorted here,
        /// and ItemOrder simply copies each item's Order. For every case except ForYouLayout a null
        /// items list makes the foreach throw.
        /// </summary>
        public static List<SectionItemViewModel> MapToClientSectionItemViewModels(List<BrowserSectionItemDto> items,
            ItemLayoutType forLayoutType, AppSupportedLanguage currentAppLanguage,
            Action<Exception> logExceptionCallback = null)
        {
            // modelList is the single result object. Creating it before the try lets both the
            // normal path and the catch return the same list, including whatever was added before
            // a failure.
            var modelList = new List<SectionItemViewModel>();

            // Any exception, such as a null items list in a case without a null check, a null
            // element, or a nested object read without a check, ends mapping at that item. The
            // callback is invoked when given, and the list returned holds only the items that were
            // mapped before it.
            try
            {
                // Several layouts share one case body, so adding a layout to an existing group
                // only needs another case label; a layout with no label at all produces no items,
                // and its section is then dropped by the inclusion test in
                // MapToClientSectionViewModels unless it is one of the three item-optional
                // layouts.
                switch (forLayoutType)
                {
                    ///<Summary>Big Picture</Summary>
                    case ItemLayoutType.BigPictureCard:
                        foreach (var item in items)
                        {
                            // BigPictureItemVM receives the widest text set of the big-picture
                            // cards: localized title, subtitle, info and all three AdditionalInfo
                            // texts, plus AdvancedSearchResultsLimiters. Each text follows the
                            // same Ar, Tr, otherwise En choice as the section titles, with no
                            // fallback for empty fields.
                            modelList.Add(new BigPictureItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                Info = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                    currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                    currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                    currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En
                            });
                        }
                        break;

                    ///<Summary>Big Picture With Divider</Summary>
                    case ItemLayoutType.BigPictureCardWithDivider:
                        foreach (var item in items)
                        {
                            // BigPicture2ItemVM gets only the localized title as text; subtitle,
                            // info and additional texts are not copied, and
                            // AdvancedSearchResultsLimiters is not set for this layout.
                            modelList.Add(new BigPicture2ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;

                    ///<Summary>Big Picture Line</Summary>
                    case ItemLayoutType.BigPictureCardLine:
                    case ItemLayoutType.BigPictureCardLineWithDivider:
                        foreach (var item in items)
                        {
                            // Both line layouts share BigPicture3ItemVM, so they produce identical
                            // items. Info here is always taken from Info_En, whatever
                            // currentAppLanguage is, while the title and WebUrl still follow the
                            // language. AdvancedSearchResultsLimiters is not set.
                            modelList.Add(new BigPicture3ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                MainImage = item.PrimaryImage,
                                Info = item.Info_En,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;

                    ///<Summary>Comfortable</Summary>
                    case ItemLayoutType.ComfortableCard:
                        foreach (var item in items)
                        {
                            // ComfortableItemVM copies the localized title and subtitle only; no
                            // info or additional texts and no price title are set.
                            modelList.Add(new ComfortableItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,

                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Comfortable 2</Summary>
                    case ItemLayoutType.ComfortableCard2:
                    case ItemLayoutType.ComfortableCard2White:
                    case ItemLayoutType.ComfortableCard2NoImage:
                        foreach (var item in items)
                        {
                            // The three Comfortable2 layouts produce identical Comfortable2ItemVM
                            // objects; the variants differ only in the layout value kept on the
                            // section. AdditionInfo is filled from the AdditionalInfo3 fields, and
                            // ProductPriceTitle goes through GetProductPriceTitle, which gives an
                            // empty string when the item has no price titles.
                            modelList.Add(new Comfortable2ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                AdditionInfo = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                    currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En
                            });
                        }
                        break;

                    ///<Summary>Condensed</Summary>
                    case ItemLayoutType.CondensedCard:
                    case ItemLayoutType.CondensedCardWithDivider:
                        foreach (var item in items)
                        {
                            // CardItemVM carries IsVideoOverlayVisible, which only this case and
                            // VideoCard copy, but it is not given a SecondaryId, so that property
                            // keeps whatever value CardItemVM starts with for both condensed
                            // layouts.
                            modelList.Add(new CardItemVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                MainImage = item.PrimaryImage,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                IsVideoOverlayVisible = item.IsVideoOverlayVisible,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Header</Summary>
                    case ItemLayoutType.HeaderLayout:
                        foreach (var item in items)
                        {
                            // HeaderVM items carry the localized title and subtitle, the primary
                            // image and the navigation and styling fields, including SecondaryId,
                            // but no AdvancedSearchResultsLimiters and no info texts.
                            modelList.Add(new HeaderVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                MainImage = item.PrimaryImage,
                                SecondaryId = item.SecondaryId,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En
                            });
                        }
                        break;

                    ///<Summary>Simple</Summary>
                    case ItemLayoutType.SimpleCard:
                    case ItemLayoutType.SimpleCardWithDivider:
                        foreach (var item in items)
                        {
                            // SimpleCard and SimpleCardWithDivider map only the localized title as
                            // text. SimpleWithDividerCard and SimpleImageCard further down reuse
                            // SimpleItemVM but also fill SubtitleText and SecondaryImage, so items
                            // of the same class differ by layout.
                            modelList.Add(new SimpleItemVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                SecondaryId = item.SecondaryId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                MainImage = item.PrimaryImage,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                            });
                        }
                        break;

                    ///<Summary>Compact</Summary>
                    case ItemLayoutType.CompactCard:
                    case ItemLayoutType.CompactCardWithDivider:
                    case ItemLayoutType.CardLayout:
                    case ItemLayoutType.CardLayoutWithDivider:
                    case ItemLayoutType.CardLayoutWithButton:
                        foreach (var item in items)
                        {
                            // Five layouts share CompactItemVM, the only item class here that
                            // copies IconColor and the two badge colors. It takes every localized
                            // text up to AdditionalInfo4Text, copies the rating fields as they
                            // are, sets ReviewsCount from TotalReviewsCount and computes
                            // ProductPriceTitle; it does not set SecondaryId.
                            modelList.Add(new CompactItemVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                AdditionalInfo4Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo4_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo4_Tr : item.AdditionalInfo4_En,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                ReviewsCount = item.TotalReviewsCount,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                IconColor = item.IconColor,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                BadgeTextColor = item.BadgeTextColor,
                                BadgeBackgroundColor = item.BadgeBackgroundColor,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,

                            });
                        }
                        break;

                    ///<Summary>Compact 2</Summary>
                    case ItemLayoutType.Compact2Card:
                        foreach (var item in items)
                        {
                            // Compact2ItemVM follows CompactItemVM's text and rating mapping up to
                            // AdditionalInfo3Text, but has no AdditionalInfo4Text, icon color or
                            // badge colors, and unlike CompactItemVM it does set SecondaryId.
                            modelList.Add(new Compact2ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                ReviewsCount = item.TotalReviewsCount,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;
                    ///<Summary>Compact With Number</Summary>
                    case ItemLayoutType.CompactCardWithNumber:
                        foreach (var item in items)
                        {
                            // CompactNumberedItemVM takes title, subtitle and info texts with the
                            // usual navigation fields; no number is computed here, and ItemOrder
                            // copies the item's Order as in the other cases.
                            modelList.Add(new CompactNumberedItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;
                    ///<Summary>Plain</Summary>
                    case ItemLayoutType.PlainCard:
                    case ItemLayoutType.CategoryCard:
                    case ItemLayoutType.CategoryCard2:
                    case ItemLayoutType.FooterCardsLayout:
                        foreach (var item in items)
                        {
                            // Plain, both category layouts and FooterCardsLayout share
                            // PlainItemVM. The subtitle goes into SecondaryText rather than
                            // SubtitleText, no image is copied, and both SearchResultsLimiter and
                            // AdvancedSearchResultsLimiters are carried over.
                            modelList.Add(new PlainItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SecondaryText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                SearchResultsLimiter = item.SearchResultsLimiter,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;

                    ///<Summary>Category Support</Summary>
                    case ItemLayoutType.CategoryCardSupport:
                        foreach (var item in items)
                        {
                            // CategoryCardSupport builds the same PlainItemVM fields, from the
                            // same sources, as the Plain group above, through its own case.
                            modelList.Add(new PlainItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SecondaryText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                SearchResultsLimiter = item.SearchResultsLimiter,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;

                    ///<Summary>ProductCustomIconText Card</Summary>
                    case ItemLayoutType.ProductCustomIconTextCard:
                        foreach (var item in items)
                        {
                            // Same PlainItemVM mapping as the Plain group plus InnerItems, built
                            // by passing item.InnerItems to MapToClientSectionInnerItemViewModels
                            // with this layout. That call gets no callback; when item.InnerItems
                            // is null its foreach throws inside the inner mapper, is caught there,
                            // and InnerItems becomes an empty list rather than null.
                            modelList.Add(new PlainItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SecondaryText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                SearchResultsLimiter = item.SearchResultsLimiter,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                InnerItems = MapToClientSectionInnerItemViewModels(item.InnerItems,
                                    ItemLayoutType.ProductCustomIconTextCard, currentAppLanguage),
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;

                    ///<Summary>Feature Card Condensed</Summary>
                    case ItemLayoutType.FeatureCardCondensed:
                        foreach (var item in items)
                        {
                            // FeatureItemVM, used only by FeatureCardCondensed, gets the localized
                            // title, subtitle and info with the primary image, but no VideoUrl.
                            modelList.Add(new FeatureItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Feature Card</Summary>
                    case ItemLayoutType.FeatureCardSimple:
                    case ItemLayoutType.QuickLinksCardsLayout:
                        foreach (var item in items)
                        {
                            // FeatureCardSimple and QuickLinksCardsLayout, which
                            // MapToClientSectionViewModels forces for the qck_lnks slug, both map
                            // to FeatureSimpleItemVM with localized title and subtitle, the
                            // primary image and no info text or VideoUrl.
                            modelList.Add(new FeatureSimpleItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                MainImage = item.PrimaryImage,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                            });
                        }
                        break;

                    ///<Summary>Compact With Info</Summary>
                    case ItemLayoutType.CompactInfoCard:
                        foreach (var item in items)
                        {
                            // CompactInfoItemVM takes every localized text up to
                            // AdditionalInfo4Text and copies SortParameterInt1 into
                            // SortParameterInt. It sets no ItemOrder and no VideoUrl, unlike most
                            // cases.
                            modelList.Add(new CompactInfoItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                AdditionalInfo4Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo4_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo4_Tr : item.AdditionalInfo4_En,
                                SortParameterInt = item.SortParameterInt1,
                                MainImage = item.PrimaryImage,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;
                    ///<Summary>Compact With Info2</Summary>
                    case ItemLayoutType.CompactInfoCard2:
                        foreach (var item in items)
                        {
                            // CompactInfo2ItemVM repeats the CompactInfoCard mapping and adds
                            // SecondaryImage; ItemOrder is again not set.
                            modelList.Add(new CompactInfo2ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                AdditionalInfo4Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo4_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo4_Tr : item.AdditionalInfo4_En,
                                SortParameterInt = item.SortParameterInt1,
                                MainImage = item.PrimaryImage,
                                SecondaryImage = item.SecondaryImage,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Review Compact Card</Summary>
                    case ItemLayoutType.ReviewCompactCard:
                        foreach (var item in items)
                        {
                            // ReviewCompactItemVM takes the full text range up to
                            // AdditionalInfo4Text along with the rating fields, ReviewsCount from
                            // TotalReviewsCount, VideoUrl and the price title.
                            modelList.Add(new ReviewCompactItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                AdditionalInfo4Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo4_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo4_Tr : item.AdditionalInfo4_En,
                                ReviewsCount = item.TotalReviewsCount,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Review Compact</Summary>
                    case ItemLayoutType.ReviewCompact1Card:
                    case ItemLayoutType.ReviewCompact2Card:
                    case ItemLayoutType.CondensedListNew:
                        foreach (var item in items)
                        {
                            // ReviewCompact1Card, ReviewCompact2Card and CondensedListNew share
                            // CondensedItemVM: localized texts up to AdditionalInfo3Text, rating
                            // fields, ReviewsCount from TotalReviewsCount, VideoUrl and the price
                            // title.
                            modelList.Add(new CondensedItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                MainImage = item.PrimaryImage,
                                ReviewsCount = item.TotalReviewsCount,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });

                        }
                        break;

                    ///<Summary>New Reviews Condensed</Summary>
                    case ItemLayoutType.ReviewDetailed1Card:
                        foreach (var item in items)
                        {
                            // ReviewDetailed1ItemVM shifts content across the AdditionalInfo
                            // slots: slot 2 holds Review.TopReview, slot 3 the localized
                            // AdditionalInfo2, slot 4 Review.User.Gender as raw text and slot 5
                            // the localized AdditionalInfo4. item.Review and item.Review.User are
                            // read without null checks, so an item lacking either throws and stops
                            // the loop with only earlier items mapped. SecondaryInfoText gets the
                            // user name exactly as stored, and TimeStamp2 the raw BirthDate.
                            modelList.Add(new ReviewDetailed1ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                ReviewsCount = item.TotalReviewsCount,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = item.Review.TopReview,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo4Text = item.Review.User.Gender,
                                AdditionalInfo5Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo4_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo4_Tr : item.AdditionalInfo4_En,
                                SecondaryImage = item.Review.User.ProfileImage,
                                TimeStamp = item.Review.TimeStamp,
                                TimeStamp2 = item.Review.User.BirthDate,
                                SecondaryInfoText = item.Review.User.Name,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                ProductPriceTitle = GetProductPriceTitle(item.ProductPriceTitles, currentAppLanguage),
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>New Reviews Detailed</Summary>
                    case ItemLayoutType.ReviewDetailed2Card:
                        foreach (var item in items)
                        {
                            // Same slot arrangement as ReviewDetailed1Card except that slot 5
                            // takes the AdditionalInfo3 fields, and SecondaryInfoText passes the
                            // user name through GetMaskedName, so only the first letters of the
                            // first and last words remain visible. The same requirement that
                            // Review and Review.User be non-null applies.
                            modelList.Add(new ReviewDetailed2ItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                ReviewsCount = item.TotalReviewsCount,
                                Rating = item.Rating,
                                RatingStars = item.RatingStars,
                                ShowRatingBar = item.ShowRatingBar,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En,
                                AdditionalInfo2Text = item.Review.TopReview,
                                AdditionalInfo3Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En,
                                AdditionalInfo4Text = item.Review.User.Gender,
                                AdditionalInfo5Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo3_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo3_Tr : item.AdditionalInfo3_En,
                                SecondaryImage = item.Review.User.ProfileImage,
                                TimeStamp = item.Review.TimeStamp,
                                TimeStamp2 = item.Review.User.BirthDate,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                SecondaryInfoText = GetMaskedName(item.Review.User.Name),
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                            });
                        }
                        break;

                    ///<Summary>Simple With divider</Summary>
                    case ItemLayoutType.SimpleWithDividerCard:
                    case ItemLayoutType.SimpleImageCard:
                        foreach (var item in items)
                        {
                            // SimpleWithDividerCard and SimpleImageCard build SimpleItemVM with
                            // localized title and subtitle, both primary and secondary images,
                            // VideoUrl and AdvancedSearchResultsLimiters.
                            modelList.Add(new SimpleItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                MainImage = item.PrimaryImage,
                                SecondaryImage = item.SecondaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Video</Summary>
                    case ItemLayoutType.VideoCard:
                        foreach (var item in items)
                        {
                            // VideoItemVM gets the localized title only, plus
                            // IsVideoOverlayVisible, the primary image and VideoUrl.
                            modelList.Add(new VideoItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                IsVideoOverlayVisible = item.IsVideoOverlayVisible,
                                MainImage = item.PrimaryImage,
                                VideoUrl = item.VideoUrl,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                BackgroundColor = item.BackgroundColor,
                                InAppNavigationLink = item.InAppNavigationLink,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>For You</Summary>
                    case ItemLayoutType.ForYouLayout:
                        // ForYouLayout is the only case that checks items for null itself; a null
                        // list yields an empty result here instead of an exception and a callback
                        // call. MapToClientSectionViewModels also forces this layout for the
                        // rcnt_Jnd slug.
                        if (items != null)
                        {
                            foreach (var item in items)
                            {
                                // MainImage comes from SecondaryImage rather than PrimaryImage,
                                // and WebUrl, VideoUrl, TextColor, Icon and ShowNavigationBtn are
                                // not copied for this layout.
                                modelList.Add(new ForYouItemVM
                                {
                                    Id = item.Id,
                                    SecondaryId = item.SecondaryId,
                                    PrimaryEntityId = item.PrimaryEntityId,
                                    TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                          currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                    SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                          currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                    MainImage = item.SecondaryImage,
                                    ItemOrder = item.Order,
                                    ClickActionType = item.ClickActionType,
                                    BackgroundColor = item.BackgroundColor,
                                    InAppNavigationLink = item.InAppNavigationLink,
                                    AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                                });
                            }
                        }
                        break;

                    ///<Summary>Gradient</Summary>
                    case ItemLayoutType.GradientCard:
                        foreach (var item in items)
                        {
                            // LinearGradientItemVM gets the localized title and info text with the
                            // primary image; it sets no SecondaryId and no Icon.
                            modelList.Add(new LinearGradientItemVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                MainImage = item.PrimaryImage,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                BackgroundColor = item.BackgroundColor,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                TextColor = item.TextColor,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters
                            });
                        }
                        break;

                    ///<Summary>Organization</Summary>
                    case ItemLayoutType.OrganizationLayout:
                        foreach (var item in items)
                        {
                            // OrganizationItemVM gets the localized title, info and first
                            // additional text with the primary image; like the gradient card it
                            // sets no SecondaryId and no Icon.
                            modelList.Add(new OrganizationItemVM
                            {
                                Id = item.Id,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                InfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Info_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Info_Tr : item.Info_En,
                                MainImage = item.PrimaryImage,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                BackgroundColor = item.BackgroundColor,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                TextColor = item.TextColor,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                AdditionalInfoText = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo_Tr : item.AdditionalInfo_En
                            });
                        }
                        break;

                    ///<Summary>Simple Consultation</Summary>
                    case ItemLayoutType.SimpleConsultationLayout:
                        foreach (var item in items)
                        {
                            // SimpleConsultationLayout sections can pass the section filter with
                            // an empty Items list, which gives an empty result here; a null list
                            // does not reach this case from the section mapper, whose callback
                            // returns null first. Of the additional texts only AdditionalInfo2 is
                            // copied, into AdditionalInfo2Text.
                            modelList.Add(new SimpleConsultationItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SubtitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                MainImage = item.PrimaryImage,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                InAppNavigationLink = item.InAppNavigationLink,
                                VideoUrl = item.VideoUrl,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                BackgroundColor = item.BackgroundColor,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                TextColor = item.TextColor,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                AdditionalInfo2Text = currentAppLanguage == AppSupportedLanguage.Ar ? item.AdditionalInfo2_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.AdditionalInfo2_Tr : item.AdditionalInfo2_En
                            });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reports the failure only when a callback was passed; the calls made from
                // MapToClientSectionViewModels and from the ProductCustomIconTextCard case pass
                // none, so their failures only shorten the returned list.
                logExceptionCallback?.Invoke(ex);
            }
            // The result is never null: it is the full list, an empty list for a layout without a
            // case, or a partial list after an exception.
            return modelList;
        }
        /// <summary>
        /// Maps nested items for layouts that contain inner items. Only ProductCustomIconTextCard
        /// has a case; any other layout returns an empty list. The mapping mirrors the outer
        /// PlainItemVM case but sets neither BackgroundColor nor InnerItems, so nesting stops at
        /// one level and inner items carry no background color.
        /// </summary>
        public static List<SectionItemViewModel> MapToClientSectionInnerItemViewModels(List<BrowserSectionItemDto> items,
            ItemLayoutType forLayoutType, AppSupportedLanguage currentAppLanguage,
            Action<Exception> logExceptionCallback = null)
        {
            var modelList = new List<SectionItemViewModel>();

            // A null items list makes the foreach throw inside this try, so the method returns an
            // empty list rather than null; the ProductCustomIconTextCard case relies on this when
            // an item has no InnerItems.
            try
            {
                switch (forLayoutType)
                {
                    ///<Summary>Plain</Summary>
                    case ItemLayoutType.ProductCustomIconTextCard:
                        foreach (var item in items)
                        {
                            modelList.Add(new PlainItemVM
                            {
                                Id = item.Id,
                                SecondaryId = item.SecondaryId,
                                PrimaryEntityId = item.PrimaryEntityId,
                                TitleText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Title_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Title_Tr : item.Title_En,
                                SecondaryText = currentAppLanguage == AppSupportedLanguage.Ar ? item.Subtitle_Ar :
                                      currentAppLanguage == AppSupportedLanguage.Tr ? item.Subtitle_Tr : item.Subtitle_En,
                                WebUrl = currentAppLanguage == AppSupportedLanguage.Ar ? item.WebUrl_Ar :
                                        currentAppLanguage == AppSupportedLanguage.Tr ? item.WebUrl_Tr : item.WebUrl_En,
                                ItemOrder = item.Order,
                                ClickActionType = item.ClickActionType,
                                SearchResultsLimiter = item.SearchResultsLimiter,
                                AdvancedSearchResultsLimiters = item.AdvancedSearchResultsLimiters,
                                ShowNavigationBtn = item.ShowNavigationBtn,
                                TextColor = item.TextColor,
                                Icon = item.Icon,
                                InAppNavigationLink = item.InAppNavigationLink
                            });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {

                // The callback is optional and defaults to null; a failure here ends mapping at
                // the failing item and the items mapped before it are still returned.
                logExceptionCallback?.Invoke(ex);
            }
            return modelList;
        }

        #region Private Methods

        /// <summary>
        /// Picks the price title for the language: Ar takes ProductPriceTitle_Ar, Tr takes
        /// ProductPriceTitle_Tr and any other value falls to ProductPriceTitle_En. A present
        /// container whose field for that language is null returns null, with no fallback to
        /// another language.
        /// </summary>
        static string GetProductPriceTitle(ProductPriceTitles productPriceTitles, AppSupportedLanguage currentAppLanguage)
        {
            // A missing container gives an empty string rather than null, so items without price
            // titles get "" in ProductPriceTitle.
            if (productPriceTitles == null)
                return "";
            switch (currentAppLanguage)
            {
                case AppSupportedLanguage.Ar:
                    return productPriceTitles.ProductPriceTitle_Ar;
                case AppSupportedLanguage.Tr:
                    return productPriceTitles.ProductPriceTitle_Tr;
                default:
                    return productPriceTitles.ProductPriceTitle_En;
            }
        }
        #endregion

        #region API Lookup Related 
        /// <summary>
        /// Words GetGender treats as male. Input is lowercased before the lookup, so an entry
        /// containing uppercase letters could never match. The field is public, static and not
        /// readonly, and GetGender reads it on every call, so any change made to it changes
        /// matching immediately.
        /// </summary>
        public static string[] maleArray = new[] { "ذكر", "male" };
        /// <summary>
        /// Words GetGender treats as female; this array is consulted only after maleArray gives no
        /// match, so a word present in both arrays would resolve to Male.
        /// </summary>
        public static string[] femaleArray = new[] { "أنثى", "female" };

        /// <summary>
        /// Maps free-text gender to Gender. Null or empty input gives Notspec. Otherwise the text
        /// is lowercased with the current culture and compared by exact ordinal equality, first
        /// against maleArray, then femaleArray. Nothing is trimmed, so text with surrounding spaces
        /// or an abbreviation falls through to Notspec. Example: "Female" becomes "female", is not
        /// in maleArray, is in femaleArray, and gives Female.
        /// </summary>
        public static Gender GetGender(string gender)
        {
            if (string.IsNullOrEmpty(gender))
            {
                return Gender.Notspec;
            }
            else
            {
                if (maleArray.Contains(gender.ToLower()))
                    return Gender.Male;
                else if (femaleArray.Contains(gender.ToLower()))
                    return Gender.Female;
                // Reached for any non-empty text that neither array contains, so unknown spellings
                // are reported as Notspec rather than as an error.
                return Gender.Notspec;
            }
        }

        /// <summary>
        /// Returns whole years between birthDate and DateTime.Today, which is the local date. It
        /// first takes the difference of calendar years and then subtracts one if the birthday has
        /// not yet arrived in the current year. The time of day in birthDate is ignored through
        /// .Date.
        /// </summary>
        public static int GetAgeFromDate(DateTime birthDate)
        {
            // Example: born 15 June of some year Y, today 1 March of Y+30. The year difference is
            // 30; today moved back 30 years is 1 March of Y; 15 June of Y is later, so the next
            // line lowers the result to 29.
            int age = DateTime.Today.Year - birthDate.Year;
            // Moving today back by age years rather than comparing month and day handles the leap
            // day: for a 29 February birth date, AddYears lands on 28 February in non-leap years,
            // so the birth date counts as later and the age rises only on 1 March. A birthDate
            // after today gives a negative age, since nothing clamps the result.
            if (birthDate.Date > DateTime.Today.AddYears(-age)) age--;
            return age;
        }

        /// <summary>
        /// Maps a consultation type label to ConsultationTypeFilter by comparing it with three
        /// accepted spellings per value. String == is an ordinal, case-sensitive comparison, so
        /// casing, spacing and accents must match the literals exactly; some literals start in
        /// lowercase, and a capitalised version of those does not match. Tests run top to bottom
        /// and the first match wins.
        /// </summary>
        public static ConsultationTypeFilter ConvertToConsultationTypeEnum(string type)
        {
            if (type == "Wellness" || type == "برامج العناية بالصحة" || type == "Sağlık")
            {
                return ConsultationTypeFilter.Wellness;
            }
            if (type == "Instant" || type == "فورية" || type == "anlık")
            {
                return ConsultationTypeFilter.Instant;
            }
            if (type == "Specialized" || type == "متخصصة" || type == "Uzmanlaşmış")
            {
                return ConsultationTypeFilter.Specialized;
            }
            // These spellings map to the member named Other, singular, although the first literal
            // is plural.
            if (type == "Others" || type == "أخرى" || type == "Diğerleri")
            {
                return ConsultationTypeFilter.Other;
            }
            if (type == "Insurance" || type == "تأمين" || type == "sigorta")
            {
                return ConsultationTypeFilter.Insurance;
            }
            // Fallback for null, empty and every unmatched label, so an unrecognised label selects
            // the combined WellnessAndSInstant filter instead of failing.
            return ConsultationTypeFilter.WellnessAndSInstant;
        }

        /// <summary>
        /// Maps a consultation state label to ConsultationStateFilter with the same exact,
        /// case-sensitive scheme as the type mapping: New, Open and Closed each accept three
        /// spellings, checked in that order.
        /// </summary>
        public static ConsultationStateFilter ConvertToConsultationStateEnum(string state)
        {
            if (state == "New" || state == "جديدة" || state == "Yeni")
            {
                return ConsultationStateFilter.New;
            }
            if (state == "Open" || state == "مفتوحة" || state == "Açık")
            {
                return ConsultationStateFilter.Open;
            }
            if (state == "Closed" || state == "مغلقة" || state == "Kapalı")
            {
                return ConsultationStateFilter.Closed;
            }
            // Null, empty and unmatched labels fall back to the combined NewAndOpen filter.
            return ConsultationStateFilter.NewAndOpen;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Masks a display name: it keeps the first letter of the first and last space-separated
        /// words, turns the rest of each into asterisks and drops any middle words. Example: "Ab
        /// Cde Fg" splits into three words and becomes "A* F**"; a single word "Abc" becomes "A**".
        /// Null or empty input gives an empty string, and any failure also gives an empty string.
        /// </summary>
        public static string GetMaskedName(string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                    return string.Empty;
                // Split on a single space keeps empty entries, so extra inner spaces are harmless,
                // but a leading or trailing space makes the first or last word empty; taking [0]
                // of it throws and the catch returns an empty string. Example: "Ab " splits into
                // "Ab" and "", and the result is "".
                var names = name.Split(' ');
                // With two or more words only the first and last are used; every word between them
                // is left out of the result.
                if (names.Length > 1)
                {
                    // Each masked word keeps its length: its first character followed by Length -
                    // 1 asterisks, so "Cde" becomes "C**" and a one-letter word stays as that
                    // letter.
                    var firstName = names[0][0] +
                                    new string('*', names[0].Length - 1);
                    var lastName = names[names.Length - 1][0] +
                                   new string('*', names[names.Length - 1].Length - 1);
                    // The two masked words are joined by one space, so multiple spaces in the
                    // input collapse to one in the output.
                    return firstName + " " + lastName;
                }

                // Single-word path: the whole name keeps its first character and masks the rest,
                // so a one-character name is returned unchanged.
                return name[0] + new string('*', name.Length - 1);
            }
            catch (Exception)
            {
                // Any exception yields an empty string instead of propagating, so the
                // ReviewDetailed2Card mapping gets empty text for an unusable name rather than
                // stopping its loop.
                return string.Empty;
            }
        } 
        #endregion
    }
}
