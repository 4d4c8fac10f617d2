/*
 * Base item view model; every ItemVM class and HeaderVM derive from it and add their own fields.
 * It holds the identifiers, texts, colors and navigation data common to all layouts, and items can
 * nest through InnerItems.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class SectionItemViewModel
    {
        public int Id { get; set; }

        public int SecondaryId { get; set; }

        public int PrimaryEntityId { get; set; }

        public string TitleText { get; set; }

        public string MainImage { get; set; }

        public string WebUrl { get; set; }

        public ClickActionType ClickActionType { get; set; }

        public SearchResultsLimiter SearchResultsLimiter { get; set; }

        public AdvancedSearchResultsLimiter[] AdvancedSearchResultsLimiters { get; set; }

        /// <summary>
        /// Colors default to Background and FourthText so an item left unset still has a color;
        /// IconColor is nullable and can be cleared to null.
        /// </summary>
        public CardBackgroundColor BackgroundColor { get; set; } = CardBackgroundColor.Background;

        public CardTextColor TextColor { get; set; } = CardTextColor.FourthText;

        public CardTextColor? IconColor { get; set; } = CardTextColor.FourthText;

        public InAppNavigationType InAppNavigationLink { get; set; }

        public string VideoUrl { get; set; }

        /// <summary>
        /// Icon starts as Icon.None unless a caller sets another value.
        /// </summary>
        public Icon Icon { get; set; } = Icon.None;

        public int ItemOrder { get; set; }

        public string SubtitleText { get; set; }

        public string ProductPriceTitle { get; set; }

        public bool ShowTabbyPromoBanner { get; set; }

        public string PromoBannerImage { get; set; }

        public bool ShowNavigationBtn { get; set; }

        /// <summary>
        /// Null unless a caller sets it; no list is created by default, unlike
        /// SectionViewModel.ModelList.
        /// </summary>
        public List<SectionItemViewModel> InnerItems { get; set; }
        /// <summary>
        /// Badge colors are nullable with no default, so null means no value was given.
        /// </summary>
        public CardTextColor? BadgeTextColor { get; set; }
        public CardBackgroundColor? BadgeBackgroundColor { get; set; }
        
        public CardBackgroundColor? NavigationBtnColor { get; set; }
    }
}
