/*
 * Section view model that every feed factory returns: header data such as titles, slugs, layout
 * and counts, plus the ordered ModelList of items. Copy gives a new section with the same header
 * fields and no items.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class SectionViewModel 
    {
        public int Id { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Starts as an empty list, but a factory's object initializer replaces it with null when
        /// its builder is missing or returns null.
        /// </summary>
        public List<SectionItemViewModel> ModelList { get; set; } = new List<SectionItemViewModel>();

        public string Title { get; set; }

        public int? SecondaryId { get; set; }

        public string Subtitle { get; set; }

        public string Info { get; set; }

        public string Description { get; set; }

        public string Title_En { get; set; }

        public bool IsSeeAllHidden { get; set; }

        public ItemLayoutType LayoutType { get; set; }

        public string Slug { get; set; }

        public SlugRenderType SlugDetailViewType { get; set; }

        public bool AddDivider { get; set; }

        public int? TotalCount { get; set; }

        public string SectionImage { get; set; }

        public string ParentSlug { get; set; }

        public int? ParentId { get; set; }

        public AdvancedSearchResultsLimiter[] AdvancedSearchResultsLimiters { get; set; }

        /// <summary>
        /// Copies fields one by one; strings are shared, ModelList comes back as a new empty list,
        /// and SecondaryId, ParentSlug, ParentId and AdvancedSearchResultsLimiters stay null in the
        /// copy.
        /// </summary>
        public SectionViewModel Copy()
        {
            return new SectionViewModel
            {
                Id = Id,
                Order = Order,
                Title = Title,
                Subtitle = Subtitle,
                Info = Info,
                Description = Description,
                Title_En = Title_En,
                IsSeeAllHidden = IsSeeAllHidden,
                LayoutType = LayoutType,
                Slug = Slug,
                SlugDetailViewType = SlugDetailViewType,
                AddDivider = AddDivider,
                TotalCount = TotalCount,
                SectionImage = SectionImage,
            };
        }
    }
}
