/*
 * Holds filter and sorting criteria for an advanced doctor search: optional scalars, integer id
 * arrays for multi-select filters, rating and language filter arrays, and experience ranges.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class DoctorAdvancedSearchCriteria
    {
        public int? DoctorId { get; set; }
        public int? TenantId { get; set; }

        public int? NationalityId { get; set; }

        public bool? Featured { get; set; }

        public Gender? Gender { get; set; }
        /// <summary>
        /// التخصص
        /// </summary>
        public int[] Specilities { get; set; }
        public int[] MedicalCategories { get; set; }

        public int[] Caretypes { get; set; }
        public int[] Categories { get; set; }

        public int[] Availability { get; set; }
        public int[] PricingTier { get; set; }

        public int[] ClassificationId { get; set; }
        public bool DoctorHasPhoto { get; set; }

        public RatingFilter[] DoctorRate { get; set; }
        /// <summary>
        /// Both bounds are plain ints, so unset bounds read 0.
        /// </summary>
        public int ReviewCountStart { get; set; }
        public int ReviewCountEnd { get; set; }
        public LanguagesBrowserFilter[] DoctorLanguages { get; set; }
        public List<ExperienceRange> ExperienceRanges { get; set; }

        /// <summary>
        /// New instances start sorted by BestResults descending, but both properties are nullable,
        /// so a caller can still set null and consumers must handle that case.
        /// </summary>
        public SortingOption? OrderBy { get; set; } = SortingOption.BestResults;
        public SortingDir? OrderDir { get; set; } = SortingDir.Desc;
    }
}
