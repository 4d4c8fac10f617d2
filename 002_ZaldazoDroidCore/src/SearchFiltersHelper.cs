/*
 * Builds the advanced-search filter screen and converts between the user's filter choices and the
 * backend search request. GetFilters creates one filter group per SearchFilterOption. Groups whose
 * options come from the server get fetch handlers, and those handlers share one lookup object that
 * SyncLookupsAsync loads into a static field. GetRequestModel reads the selected options into a
 * BrowserAdvancedSearchData and counts how many groups were applied. SelectAdvancedSearchOptions
 * goes the other way and ticks options to match an existing request. Both directions use
 * ShouldShowFilter, which decides which groups apply to the chosen result types. CopyRequest and
 * CopyFilter make deep copies through a JSON round trip, and CopyFilter then re-attaches the fetch
 * handlers on the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack;
using ServiceStack.Text;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Static helper with process-wide cached state: the lookup object and the three
    /// per-result-type option lists below are shared by every caller and every filter container.
    /// </summary>
    public static class SearchFiltersHelper
    {
        /// <summary>
        /// Server lookups that feed every remote option list. Only SyncLookupsAsync assigns it, and
        /// only while it is null. Once loaded, the same object serves every later fetch; the
        /// per-language titles are still chosen on each fetch.
        /// </summary>
        private static DoctorBrowserAdvanceSearchLookupsDto doctorBrowserAdvanceSearchLookups;
        /// <summary>
        /// Filter groups that apply when Doctors is among the result types. This and the next two
        /// lists are built together on the first call to ShouldShowFilter with a non-empty limiter
        /// array, guarded only by this field being null.
        /// </summary>
        private static IList<SearchFilterOption> doctorFilterOptions;
        /// <summary>
        /// Filter groups that apply when Bundles or WellnessPrograms is among the result types.
        /// </summary>
        private static IList<SearchFilterOption> wellnessProgramsFilterOptions;
        /// <summary>
        /// Filter groups that apply when Labs is among the result types; Home4Areas is present only
        /// here.
        /// </summary>
        private static IList<SearchFilterOption> homeLabsFilterOptions;

        /// <summary>
        /// Returns an independent deep copy made by serializing to JSON and reading it back, so
        /// edits to the copy do not reach the original request. A null request gives null.
        /// </summary>
        public static BrowserAdvancedSearchData CopyRequest(BrowserAdvancedSearchData request)
        {
            if (request == null)
            {
                return null;
            }

            // Serializes against the declared type BrowserAdvancedSearchData, so the copy is built
            // from the properties of that type.
            var json = JsonSerializer.SerializeToString(request, typeof(BrowserAdvancedSearchData));
            return JsonSerializer.DeserializeFromString<BrowserAdvancedSearchData>(json);
        }

        /// <summary>
        /// Writes the filter container's current selections into the request and returns it.
        /// ServicesType is read first because every later group checks request.SearchResultsLimiter
        /// to decide whether it applies. For each group that ShouldShowFilter allows, the matching
        /// request field is cleared and then refilled from the selected options, so deselected
        /// groups do not keep stale values. Groups that ShouldShowFilter hides are left untouched,
        /// which keeps values preset by GetAdvancedSearchModel.
        /// </summary>
        public static BrowserAdvancedSearchData GetRequestModel(string searchText, FilterContainer filterContainer, AdvancedSearchDataModel searchDataModel, BrowserAdvancedSearchData request, out int appliedFiltersCount)
        {
            // The out count must be set before the try block so it is defined on every return,
            // including the null returned after an exception. It counts groups, not options.
            appliedFiltersCount = 0;
            try
            {
                // The caller's request object is modified in place and returned. Callers that need
                // the original unchanged should pass a copy from CopyRequest.
                if (request == null)
                {
                    request = new BrowserAdvancedSearchData();
                }
                // The search text is always overwritten, even when the new value is null or empty.
                request.SearchText = searchText;

                // Guarantees the doctor criteria object exists, so the group blocks below can
                // assign its fields without their own null checks.
                if (request.DoctorAdvancedSearch == null)
                {
                    request.DoctorAdvancedSearch = new DoctorAdvancedSearchCriteria();
                }

                if (filterContainer != null && filterContainer.Filters != null)
                {
                    // Filter keys are SearchFilterOption names, as CategoryFilter sets them, so
                    // each lookup compares against the enum's ToString().
                    var type = filterContainer.Filters.Where(f => f.Key == SearchFilterOption.ServicesType.ToString()).FirstOrDefault() as CategoryFilterModel;
                    if (ShouldShowFilter(searchDataModel, type))
                    {
                        // While the ServicesType group applies, the limiter is rebuilt only from
                        // the current selection. With nothing selected it stays null, and null
                        // means no restriction on result types for every check below.
                        request.SearchResultsLimiter = null;
                        if (type.SubFilter.Filters != null)
                        {
                            // Each sub-item is cast to SelectionFilterModel, so ServicesType
                            // options must all be selection models. Their keys come from
                            // GetAdvancedResultLimitorsAsync as numeric ids.
                            var appliedTypes = type.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).Select(f => f.Key).ToArray<string>();
                            if (appliedTypes != null && appliedTypes.Length > 0)
                            {
                                // One count per group, however many options are selected. For
                                // example, two service types plus three languages add 2 in total,
                                // not 5.
                                appliedFiltersCount += 1;
                                // Enum.Parse accepts numeric strings, so an id key such as "2"
                                // parses to the AdvancedSearchResultsLimiter member with value 2.
                                request.SearchResultsLimiter = appliedTypes.Select(a => (AdvancedSearchResultsLimiter)Enum.Parse(typeof(AdvancedSearchResultsLimiter), a)).ToArray<AdvancedSearchResultsLimiter>();
                            }
                        }
                    }
                    foreach (IFilterModel filterItem in filterContainer.Filters)
                    {
                        // The Availability group is written only when the limiter is null or
                        // contains Doctors. The field is reset to null first, so a reused request
                        // loses an availability the user has since cleared.
                        if (filterItem.Key == SearchFilterOption.Availability.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.Availability = null;
                            var availabiltyFilterModel = filterItem as CategoryFilterModel;
                            if (availabiltyFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedAvailabilities = availabiltyFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedAvailabilities != null && appliedAvailabilities.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        var test = appliedAvailabilities[0];

                                        // Availability keys come from EnumToSelectionFilters,
                                        // which stores each enum value's integer as text, so
                                        // int.Parse returns the numeric AvailabilityFilter values.
                                        request.DoctorAdvancedSearch.Availability = appliedAvailabilities.Select(r => int.Parse(r.Key)).ToArray<int>();

                                    }
                                }
                            }
                        }

                        if (filterItem.Key == SearchFilterOption.DoctorHasPhoto.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            // The photo flag is reset to false. When IsOn is null or false, it
                            // stays false and the group is not counted. Only a true switch with
                            // Doctors allowed sets it and adds one to the count.
                            request.DoctorAdvancedSearch.DoctorHasPhoto = false;
                            var photoFilterFilterModel = filterItem as OnOffFilterModel;
                            if (photoFilterFilterModel.IsOn != null)
                            {
                                if (photoFilterFilterModel.IsOn.Value)
                                {
                                    if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                    {
                                        appliedFiltersCount += 1;
                                        request.DoctorAdvancedSearch.DoctorHasPhoto = photoFilterFilterModel.IsOn.Value;
                                    }
                                }
                            }
                        }

                        if (filterItem.Key == SearchFilterOption.Ratings.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            // Ratings options are fetched remotely with numeric id keys.
                            // Enum.Parse<RatingFilter> turns each key into the member with that
                            // value, and every selected rating is sent.
                            request.DoctorAdvancedSearch.DoctorRate = null;
                            var ratingFilterModel = filterItem as CategoryFilterModel;
                            if (ratingFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedRatings = ratingFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedRatings != null && appliedRatings.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        var test = appliedRatings[0];

                                        request.DoctorAdvancedSearch.DoctorRate = Array.ConvertAll<IFilterModel, RatingFilter>(appliedRatings, value => Enum.Parse<RatingFilter>(value.Key));
                                    }
                                }
                            }
                        }

                        // Experience options are enum-based with integer keys.
                        // GetSelectedEnumValues returns null when nothing is selected, so the
                        // field stays null and nothing is counted.
                        if (filterItem.Key == SearchFilterOption.ExperinceRange.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.ExperienceRanges = null;
                            var appliedExperienceRanges = GetSelectedEnumValues<YearsOfExperienceFilter>(filterItem as CategoryFilterModel);
                            if (appliedExperienceRanges != null && appliedExperienceRanges.Length > 0)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    appliedFiltersCount += 1;
                                    var experienceRanges = new List<ExperienceRange>();
                                    // Each selected option becomes one range, in selection order.
                                    // For example, From1To5 and From11To15 give [{0,5},{10,15}].
                                    // Note that each lower bound is the previous band's upper
                                    // bound, so neighbouring ranges share an edge value.
                                    foreach (YearsOfExperienceFilter item in appliedExperienceRanges)
                                    {
                                        switch (item)
                                        {
                                            // Although the option is named From1To5, its lower
                                            // bound is 0, not 1.
                                            case YearsOfExperienceFilter.From1To5:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 0,
                                                    MaxExperience = 5
                                                });
                                                break;
                                            case YearsOfExperienceFilter.From6To10:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 5,
                                                    MaxExperience = 10
                                                });
                                                break;
                                            case YearsOfExperienceFilter.From11To15:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 10,
                                                    MaxExperience = 15
                                                });
                                                break;
                                            case YearsOfExperienceFilter.From16To20:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 15,
                                                    MaxExperience = 20
                                                });
                                                break;
                                            case YearsOfExperienceFilter.From21To25:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 20,
                                                    MaxExperience = 25
                                                });
                                                break;
                                            case YearsOfExperienceFilter.From26To30:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 25,
                                                    MaxExperience = 30
                                                });
                                                break;
                                            // The last band sends MinExperience 30 with
                                            // MaxExperience 0 rather than an upper limit of 50.
                                            case YearsOfExperienceFilter.Above30To50:
                                                experienceRanges.Add(new ExperienceRange
                                                {
                                                    MinExperience = 30,
                                                    MaxExperience = 0
                                                });
                                                break;
                                        }
                                    }

                                    // The request receives a fresh list each time, so ranges from
                                    // an earlier call are replaced, not appended.
                                    request.DoctorAdvancedSearch.ExperienceRanges = experienceRanges;
                                }
                            }
                        }


                        // Language options come from GetDoctorsLanguagesAsync with numeric id
                        // keys. Each key parses into a LanguagesBrowserFilter member by value, and
                        // all selected languages are sent.
                        if (filterItem.Key == SearchFilterOption.Language.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.DoctorLanguages = null;
                            var languageFilterModel = filterItem as CategoryFilterModel;
                            if (languageFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedLanguages = languageFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedLanguages != null && appliedLanguages.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        var test = appliedLanguages[0];

                                        request.DoctorAdvancedSearch.DoctorLanguages = Array.ConvertAll<IFilterModel, LanguagesBrowserFilter>(appliedLanguages, value => Enum.Parse<LanguagesBrowserFilter>(value.Key));
                                    }
                                }
                            }
                        }

                        // The Sex options are built from GenderTypeFilter as single-select integer
                        // keys, and here they are parsed into Gender by value. Only the first
                        // selected value is sent, because Gender holds one value.
                        if (filterItem.Key == SearchFilterOption.Sex.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.Gender = null;
                            var sex = GetSelectedEnumValues<Gender>(filterItem as CategoryFilterModel);
                            if (sex != null && sex.Length > 0)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    appliedFiltersCount += 1;
                                    request.DoctorAdvancedSearch.Gender = sex[0];
                                }
                            }
                        }

                        // The price group is not gated on any limiter; Price appears in all three
                        // per-type option lists. Both bounds are cleared first, so an invalid or
                        // emptied range sends no price.
                        if (filterItem.Key == SearchFilterOption.Price.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.PriceFrom = null;
                            request.PriceTo = null;
                            // Relies on GetFilters building the price group with exactly one
                            // RangeFilterModel as its only sub-item.
                            var pricingFilterModel = (filterItem as CategoryFilterModel).SubFilter.Filters[0] as RangeFilterModel;
                            if (ShouldShowFilter(searchDataModel, filterItem))
                            {
                                if (pricingFilterModel.IsValid())
                                {
                                    // A missing bound stays null, so one-sided ranges are
                                    // possible. For example, MinValue 100 with no maximum gives
                                    // PriceFrom 100 and PriceTo null.
                                    request.PriceFrom = pricingFilterModel.MinValue == null ? (float?)null : (float)pricingFilterModel.MinValue;
                                    request.PriceTo = pricingFilterModel.MaxValue == null ? (float?)null : (float)pricingFilterModel.MaxValue;
                                    appliedFiltersCount += 1;
                                }
                                else
                                {
                                    // Invalid input is also wiped from the on-screen range model,
                                    // so the screen does not show a price that was not sent.
                                    pricingFilterModel.MinValue = null;
                                    pricingFilterModel.MaxValue = null;
                                }
                            }
                        }

                        // Insurance ids go on the top-level request, not the doctor criteria. They
                        // are written only when the limiter is null or includes Doctors.
                        if (filterItem.Key == SearchFilterOption.Insurance.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.InsuranceFilterIds = null;
                            var insuranceFilterModel = filterItem as CategoryFilterModel;
                            if (insuranceFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedInsurances = insuranceFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedInsurances != null && appliedInsurances.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        request.InsuranceFilterIds = appliedInsurances.Select(r => int.Parse(r.Key)).ToArray<int>();
                                    }
                                }
                            }
                        }

                        // The Specialty group is not gated on the Doctors limiter. It comes from a
                        // single-select list, so only the first selected category is sent, as a
                        // one-element array.
                        if (filterItem.Key == SearchFilterOption.Specialty.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.MedicalCategories = null;
                            var categoryFilterModel = filterItem as CategoryFilterModel;
                            if (categoryFilterModel.SubFilter.Filters != null)
                            {
                                var appliedCategories = categoryFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                if (appliedCategories != null && appliedCategories.Length > 0)
                                {
                                    appliedFiltersCount += 1;
                                    var test = appliedCategories[0];
                                    // The category id sent here is the same key that
                                    // GetSubSpecialtiesAsync matches to list that category's
                                    // sub-specialties.
                                    request.DoctorAdvancedSearch.MedicalCategories = new int[] { int.Parse(test.Key) };
                                }
                            }
                        }

                        // Sub-specialties allow multiple selection, and every selected id is sent.
                        // Their options exist only once a category has been chosen in the
                        // Specialty group.
                        if (filterItem.Key == SearchFilterOption.Specilities.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.Specilities = null;
                            var specilFilterModel = filterItem as CategoryFilterModel;
                            if (specilFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedSpecils = specilFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedSpecils != null && appliedSpecils.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        request.DoctorAdvancedSearch.Specilities = Array.ConvertAll<IFilterModel, int>(appliedSpecils, value => int.Parse(value.Key));
                                    }
                                }
                            }
                        }

                        // Doctor titles are sent as ClassificationId values, parsed from the
                        // numeric id keys set by GetDoctorsTitlesAsync.
                        if (filterItem.Key == SearchFilterOption.DoctorTitles.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.DoctorAdvancedSearch.ClassificationId = null;
                            var doctorTitlesFilterModel = filterItem as CategoryFilterModel;
                            if (doctorTitlesFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                                {
                                    var appliedDoctorTitles = doctorTitlesFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (appliedDoctorTitles != null && appliedDoctorTitles.Length > 0 && ShouldShowFilter(searchDataModel, filterItem))
                                    {
                                        appliedFiltersCount += 1;
                                        request.DoctorAdvancedSearch.ClassificationId = Array.ConvertAll<IFilterModel, int>(appliedDoctorTitles, value => int.Parse(value.Key));
                                    }
                                }
                            }
                        }

                        // Home areas are gated on the Labs result type, not Doctors, and go on the
                        // top-level HomeArea field.
                        if (filterItem.Key == SearchFilterOption.Home4Areas.ToString() && ShouldShowFilter(searchDataModel, filterItem))
                        {
                            request.HomeArea = null;
                            var homeAreasFilterModel = filterItem as CategoryFilterModel;
                            if (homeAreasFilterModel.SubFilter.Filters != null)
                            {
                                if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Labs))
                                {
                                    var selectedAreas = homeAreasFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).ToArray<IFilterModel>();
                                    if (selectedAreas != null && selectedAreas.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        request.HomeArea = Array.ConvertAll<IFilterModel, int>(selectedAreas, value => int.Parse(value.Key));
                                    }
                                }
                            }
                        }

                        // Unlike the other groups, the limiter is checked before visibility. The
                        // review bounds are reset to 0/0 only when both checks pass.
                        if (filterItem.Key == SearchFilterOption.Reviews.ToString())
                        {
                            if (request.SearchResultsLimiter == null || request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                            {
                                if (ShouldShowFilter(searchDataModel, filterItem))
                                {
                                    request.DoctorAdvancedSearch.ReviewCountStart = 0;
                                    request.DoctorAdvancedSearch.ReviewCountEnd = 0;
                                    var reviewType = GetSelectedEnumValues<ReviewsFilterOption>(filterItem as CategoryFilterModel);
                                    if (reviewType != null && reviewType.Length > 0)
                                    {
                                        appliedFiltersCount += 1;
                                        // A single choice maps to one count band; neighbouring
                                        // bands share edge values. For example, From151To250 sends
                                        // start 150 and end 250. Any value not listed, including
                                        // the top option, sends start 450 with end 0.
                                        switch (reviewType[0])
                                        {
                                            case ReviewsFilterOption.From0To50:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 0;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 50;
                                                break;
                                            case ReviewsFilterOption.From51To150:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 50;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 150;
                                                break;
                                            case ReviewsFilterOption.From151To250:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 150;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 250;
                                                break;
                                            case ReviewsFilterOption.From251To350:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 250;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 350;
                                                break;
                                            case ReviewsFilterOption.From351To450:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 350;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 450;
                                                break;
                                            default:
                                                request.DoctorAdvancedSearch.ReviewCountStart = 450;
                                                request.DoctorAdvancedSearch.ReviewCountEnd = 0;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Returns the same instance that was passed in, or the one created above when the
                // caller passed null.
                return request;
            }
            catch (Exception ex)
            {
                // After a failure, the caller's request may already be partly updated, and
                // appliedFiltersCount keeps whatever was counted before the exception.
                Logger.Log(ex);
            }

            return null;
        }

        /// <summary>
        /// Builds a new container on every call. Remote groups start with no options; they are
        /// loaded later through their GetFilters handlers or through SelectAdvancedSearchOptions.
        /// </summary>
        public static FilterContainer GetFilters()
        {
            var filterContainer = new FilterContainer()
            {
                Title = Globalization.LocalizedString("Filters"),
                AllowFilterSearch = true,
                SearchPlaceholder = Globalization.LocalizedString("Search"),
                ResetOptionTitle = Globalization.LocalizedString("Reset"),
                ApplyButtonTitle = Globalization.LocalizedString("ShowResults")
            };

            try
            {
                IList<IFilterModel> filters = new List<IFilterModel>();
                // Groups are added in the declaration order of SearchFilterOption. The Specilities
                // case links to filters[2], so Specialty must be the third value that gets an
                // entry, and it must come before Specilities.
                foreach (SearchFilterOption item in Enum.GetValues(typeof(SearchFilterOption)))
                {
                    switch (item)
                    {
                        case SearchFilterOption.ServicesType:
                            // Remote groups set IsRemoteData and subscribe a fetcher to
                            // GetFilters, leaving SubFilter.Filters null until the options are
                            // fetched.
                            var typeCategoryRemoteFilterModel = CategoryFilter(item);
                            typeCategoryRemoteFilterModel.SubFilter.IsRemoteData = true;
                            typeCategoryRemoteFilterModel.SubFilter.GetFilters += GetAdvancedResultLimitorsAsync;
                            filters.Add(typeCategoryRemoteFilterModel);
                            break;
                        case SearchFilterOption.Insurance:
                            CategoryFilterModel insurancesCategoryRemoteFilterModel = CategoryFilter(item);
                            insurancesCategoryRemoteFilterModel.SubFilter.IsRemoteData = true;
                            insurancesCategoryRemoteFilterModel.SubFilter.GetFilters += GetInsuranceAsync;
                            filters.Add(insurancesCategoryRemoteFilterModel);
                            break;
                        case SearchFilterOption.Specialty:
                            CategoryFilterModel categoriesCategoryRemoteFilterModel = CategoryFilter(item);
                            categoriesCategoryRemoteFilterModel.SubFilter.IsRemoteData = true;
                            categoriesCategoryRemoteFilterModel.SubFilter.AllowFilterSearch = true;
                            categoriesCategoryRemoteFilterModel.SubFilter.GetFilters += GetSpecialtiesAsync;
                            filters.Add(categoriesCategoryRemoteFilterModel);
                            break;
                        case SearchFilterOption.Specilities:
                            CategoryFilterModel categoriesRemoteCategoryRemoteFilterModel = CategoryFilter(item);
                            // Makes the sub-specialty group depend on the Specialty group.
                            // GetSubSpecialtiesAsync receives that group and reads its selected
                            // category.
                            categoriesRemoteCategoryRemoteFilterModel.DependsOnFilter = new DependentFilter
                            {
                                Filter = filters[2]
                            };
                            categoriesRemoteCategoryRemoteFilterModel.SubFilter.IsRemoteData = true;
                            categoriesRemoteCategoryRemoteFilterModel.SubFilter.AllowFilterSearch = true;
                            categoriesRemoteCategoryRemoteFilterModel.SubFilter.GetFilters += GetSubSpecialtiesAsync;
                            filters.Add(categoriesRemoteCategoryRemoteFilterModel);
                            break;
                        case SearchFilterOption.Availability:
                            CategoryFilterModel availabilityCategoryFilterModel = CategoryFilter(item);
                            // Availability options are built locally from the enum, allow multiple
                            // selection, and need no server call.
                            availabilityCategoryFilterModel.SubFilter.Filters = EnumToSelectionFilters(typeof(AvailabilityFilter), true);
                            filters.Add(availabilityCategoryFilterModel);
                            break;
                        case SearchFilterOption.Price:

                            //Set title dependant on the customer country
                            int currantCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");


                            CategoryFilterModel pricingCategoryFilterModel = CategoryFilter(item);
                            if (currantCountryId == 23)
                            {
                                pricingCategoryFilterModel.Title = Globalization.LocalizedString(SearchFilterOption.Price.ToString() + "BHD");
                            }
                            // Replaces the sub-container built by CategoryFilter with one holding
                            // a single range input. GetRequestModel and UpdatePricingUnitForFilter
                            // both read it as Filters[0].
                            pricingCategoryFilterModel.SubFilter = new FilterContainer()
                            {
                                Title = pricingCategoryFilterModel.Title,
                                Filters = new List<IFilterModel>() {
                                    new RangeFilterModel() {
                                        Title = Globalization.LocalizedString("RightPriceForYou"),
                                        PlaceHolder = currantCountryId == 23 ? Globalization.LocalizedString("BHD") : Globalization.LocalizedString("SAR"),
                                        MinimumValueTitle =Globalization.LocalizedString("From") ,
                                        MaximumValueTitle = Globalization.LocalizedString("To")
                                    }}
                            };
                            filters.Add(pricingCategoryFilterModel);
                            break;
                        case SearchFilterOption.DoctorHasPhoto:
                            {
                                // The photo group is a plain on/off switch, keyed like the others
                                // but with no sub-container.
                                var photoFilterModel = new OnOffFilterModel()
                                {
                                    Title = Globalization.LocalizedString(SearchFilterOption.DoctorHasPhoto.ToString()),
                                    Key = SearchFilterOption.DoctorHasPhoto.ToString()
                                };
                                filters.Add(photoFilterModel);
                            }
                            break;
                        case SearchFilterOption.Ratings:
                            // Rating options come from the server; their id keys are parsed into
                            // RatingFilter values by GetRequestModel.
                            var ratingFilter = CategoryFilter(item);
                            ratingFilter.SubFilter.AllowFilterSearch = true;
                            ratingFilter.SubFilter.IsRemoteData = true;
                            ratingFilter.SubFilter.GetFilters += GetRatingsAsync;
                            filters.Add(ratingFilter);
                            break;
                        case SearchFilterOption.Reviews:
                            var reviewsFilter = CategoryFilter(item);
                            // Review bands are single-select, matching GetRequestModel, which
                            // reads only the first selected band.
                            reviewsFilter.SubFilter.Filters = EnumToSelectionFilters(typeof(ReviewsFilterOption), false);
                            filters.Add(reviewsFilter);
                            break;
                        case SearchFilterOption.ExperinceRange:
                            CategoryFilterModel yearsOfExperienceFilter = CategoryFilter(item);
                            // Experience bands allow multiple selection; each one becomes its own
                            // ExperienceRange in the request.
                            yearsOfExperienceFilter.SubFilter.Filters = EnumToSelectionFilters(typeof(YearsOfExperienceFilter), true);
                            filters.Add(yearsOfExperienceFilter);
                            break;
                        case SearchFilterOption.Language:
                            var languagCategoryFilter = CategoryFilter(item);
                            languagCategoryFilter.SubFilter.IsRemoteData = true;
                            languagCategoryFilter.SubFilter.GetFilters += GetDoctorsLanguagesAsync;
                            filters.Add(languagCategoryFilter);
                            break;
                        case SearchFilterOption.Sex:
                            var sexCategoryFilter = CategoryFilter(item);
                            // Keys here are GenderTypeFilter integers, which GetRequestModel
                            // parses as Gender values.
                            sexCategoryFilter.SubFilter.Filters = EnumToSelectionFilters(typeof(GenderTypeFilter), false);
                            filters.Add(sexCategoryFilter);
                            break;
                        case SearchFilterOption.DoctorTitles:
                            CategoryFilterModel doctorTitlesCategoryFilterModel = CategoryFilter(item);
                            doctorTitlesCategoryFilterModel.SubFilter.AllowFilterSearch = true;
                            doctorTitlesCategoryFilterModel.SubFilter.IsRemoteData = true;
                            doctorTitlesCategoryFilterModel.SubFilter.GetFilters += GetDoctorsTitlesAsync;
                            filters.Add(doctorTitlesCategoryFilterModel);
                            break;
                        case SearchFilterOption.Home4Areas:
                            CategoryFilterModel home4AreasFilterModel = CategoryFilter(item);
                            home4AreasFilterModel.SubFilter.AllowFilterSearch = true;
                            home4AreasFilterModel.SubFilter.IsRemoteData = true;
                            home4AreasFilterModel.SubFilter.GetFilters += GetHomeAreasAsync;
                            filters.Add(home4AreasFilterModel);
                            break;
                        // Any SearchFilterOption value not listed above gets no filter group.
                        default:
                            break;
                    }
                }

                // Filters is assigned only after every group is built. If an exception is thrown
                // while building, the returned container keeps its titles but its Filters stays
                // unset.
                filterContainer.Filters = filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return filterContainer;
        }

        /// <summary>
        /// Ticks options in the container to match an existing request, fetching remote option
        /// lists that are not loaded yet. Only the ServicesType, Home4Areas, Insurance, Specialty
        /// and Specilities groups are handled. The container is modified in place and returned;
        /// when either argument is null, it is returned unchanged.
        /// </summary>
        public static async Task<FilterContainer> SelectAdvancedSearchOptions(FilterContainer filterContainer, AdvancedSearchDataModel advancedSearchData)
        {
            if (advancedSearchData != null && filterContainer != null)
            {
                // Set by the Specialty block below and read by the Specilities block in the same
                // pass. So Specialty must come before Specilities in the container's order, which
                // GetFilters provides.
                DependentFilter dependentFilter = null;
                var criteria = advancedSearchData.Request;
                foreach (var filter in filterContainer.Filters)
                {
                    // Each option key is parsed as an AdvancedSearchResultsLimiter, so numeric id
                    // keys map to members by value.
                    if (filter.Key == SearchFilterOption.ServicesType.ToString() && criteria.SearchResultsLimiter != null)
                    {
                        // A remote list can still be null when the fetch failed, because the fetch
                        // helpers return null on error. Like the later blocks, this one checks for
                        // null before iterating.
                        if ((filter as CategoryFilterModel).SubFilter.Filters == null)
                        {
                            (filter as CategoryFilterModel).SubFilter.Filters = await GetAdvancedResultLimitorsAsync(filterContainer, null);
                        }

                        // Only loaded option lists are ticked, because a failed fetch leaves the
                        // list null.
                        if ((filter as CategoryFilterModel).SubFilter.Filters != null)
                        foreach (var item in (filter as CategoryFilterModel).SubFilter.Filters)
                        {
                            (item as SelectionFilterModel).IsSelected = criteria.SearchResultsLimiter.Contains(Enum.Parse<AdvancedSearchResultsLimiter>(item.Key));
                        }
                    }

                    // Area keys are numeric ids, compared against the request's HomeArea values.
                    if (filter.Key == SearchFilterOption.Home4Areas.ToString() && criteria.HomeArea != null)
                    {
                        if ((filter as CategoryFilterModel).SubFilter.Filters == null)
                        {
                            (filter as CategoryFilterModel).SubFilter.Filters = await GetHomeAreasAsync(filterContainer, null);
                        }

                        if ((filter as CategoryFilterModel).SubFilter.Filters != null)
                        {
                            foreach (var item in (filter as CategoryFilterModel).SubFilter.Filters)
                            {
                                (item as SelectionFilterModel).IsSelected = criteria.HomeArea.Contains(int.Parse(item.Key));
                            }
                        }
                    }

                    // IsSeeAllInsurance ticks every insurance option. GetAdvancedSearchModel sets
                    // it when an insurance section is opened with no specific insurance id.
                    if (filter.Key == SearchFilterOption.Insurance.ToString() && (criteria.InsuranceFilterIds != null || advancedSearchData.IsSeeAllInsurance))
                    {
                        if ((filter as CategoryFilterModel).SubFilter.Filters == null)
                        {
                            (filter as CategoryFilterModel).SubFilter.Filters = await GetInsuranceAsync(filterContainer, null);
                        }

                        if ((filter as CategoryFilterModel).SubFilter.Filters != null)
                        {
                            foreach (var item in (filter as CategoryFilterModel).SubFilter.Filters)
                            {
                                (item as SelectionFilterModel).IsSelected = advancedSearchData.IsSeeAllInsurance || criteria.InsuranceFilterIds.Contains(int.Parse(item.Key));
                            }
                        }
                    }

                    // Specialty options are loaded and ticked from MedicalCategories. The first
                    // ticked one is remembered for the sub-specialty group.
                    if (filter.Key == SearchFilterOption.Specialty.ToString() && criteria.DoctorAdvancedSearch.MedicalCategories != null)
                    {
                        if ((filter as CategoryFilterModel).SubFilter.Filters == null)
                        {
                            (filter as CategoryFilterModel).SubFilter.Filters = await GetSpecialtiesAsync(filterContainer, null);
                        }

                        if ((filter as CategoryFilterModel).SubFilter.Filters != null)
                        {
                            foreach (var item in (filter as CategoryFilterModel).SubFilter.Filters)
                            {
                                (item as SelectionFilterModel).IsSelected = criteria.DoctorAdvancedSearch.MedicalCategories.Contains(int.Parse(item.Key));
                                // Only the first match is kept. With categories [7, 9], for
                                // example, the group is linked with PreviousSelectionKey "7".
                                if ((item as SelectionFilterModel).IsSelected && dependentFilter == null)
                                {
                                    dependentFilter = new DependentFilter
                                    {
                                        PreviousSelectionKey = (item as SelectionFilterModel).Key,
                                        Filter = filter
                                    };
                                }
                            }
                        }
                    }

                    // Runs only when a specialty was ticked earlier in this same loop and the
                    // request carries sub-specialty ids.
                    if (filter.Key == SearchFilterOption.Specilities.ToString() && dependentFilter != null && criteria.DoctorAdvancedSearch.Specilities != null)
                    {
                        // Passes the Specialty group itself, so GetSubSpecialtiesAsync lists the
                        // sub-specialties of the category just ticked.
                        if ((filter as CategoryFilterModel).SubFilter.Filters == null)
                        {
                            (filter as CategoryFilterModel).SubFilter.Filters = await GetSubSpecialtiesAsync(filterContainer, dependentFilter.Filter);
                        }

                        // Replaces the link set by GetFilters with one that also records the
                        // selected category key.
                        filter.DependsOnFilter = dependentFilter;

                        if ((filter as CategoryFilterModel).SubFilter.Filters != null)
                        {
                            foreach (var item in (filter as CategoryFilterModel).SubFilter.Filters)
                            {
                                (item as SelectionFilterModel).IsSelected = criteria.DoctorAdvancedSearch.Specilities.Contains((int.Parse(item.Key)));
                            }
                        }
                    }
                }
            }
            return filterContainer;
        }

        /// <summary>
        /// Deep-copies a container through JSON so the filter screen can be edited without touching
        /// the applied filters. The copy carries data only, so each remote group gets its fetch
        /// handler attached again, matched by parsing its key back into SearchFilterOption.
        /// </summary>
        public static FilterContainer CopyFilter(FilterContainer filterContainer)
        {
            if (filterContainer == null)
            {
                return null;
            }

            var json = JsonSerializer.SerializeToString(filterContainer, typeof(FilterContainer));
            var copiedFilter = JsonSerializer.DeserializeFromString<FilterContainer>(json);
            // Only top-level groups are rewired. Local groups such as Price, Availability and
            // Reviews have IsRemoteData false and need no handler.
            foreach (var item in copiedFilter.Filters)
            {
                if (item is CategoryFilterModel && (item as CategoryFilterModel).SubFilter.IsRemoteData)
                {
                    // The Key of every remote category group must be a SearchFilterOption name, as
                    // CategoryFilter sets it. Otherwise Enum.Parse throws here.
                    switch ((SearchFilterOption)Enum.Parse(typeof(SearchFilterOption), item.Key))
                    {
                        case SearchFilterOption.ServicesType:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetAdvancedResultLimitorsAsync;
                            break;
                        case SearchFilterOption.Specialty:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetSpecialtiesAsync;
                            break;
                        case SearchFilterOption.Specilities:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetSubSpecialtiesAsync;
                            break;
                        case SearchFilterOption.Insurance:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetInsuranceAsync;
                            break;
                        case SearchFilterOption.Ratings:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetRatingsAsync;
                            break;
                        case SearchFilterOption.Language:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetDoctorsLanguagesAsync;
                            break;
                        case SearchFilterOption.DoctorTitles:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetDoctorsTitlesAsync;
                            break;
                        case SearchFilterOption.Home4Areas:
                            (item as CategoryFilterModel).SubFilter.GetFilters += GetHomeAreasAsync;
                            break;
                    }
                }
            }

            return copiedFilter;
        }

        /// <summary>
        /// Creates a group with a localized title from the enum name, the name as Key and the
        /// integer value as Id. Its sub-container copies the title and has no options; callers
        /// either fill it or make it remote.
        /// </summary>
        private static CategoryFilterModel CategoryFilter(SearchFilterOption filterOption)
        {
            CategoryFilterModel categoryFilterModel = new CategoryFilterModel()
            {
                Title = Globalization.LocalizedString(filterOption.ToString()),
                Key = filterOption.ToString(),
                Id = (int)filterOption
            };

            categoryFilterModel.SubFilter = new FilterContainer()
            {
                Title = categoryFilterModel.Title
            };

            return categoryFilterModel;
        }

        /// <summary>
        /// Fetch handler for sub-specialties. It reads the first selected option of the Specialty
        /// group passed as dependentFilter and lists the specialties of the lookup category with
        /// that id, as multi-select options. It returns null when no group is passed or on error,
        /// and an empty list when nothing is selected or the lookups are missing.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetSubSpecialtiesAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                if (dependentFilter == null)
                {
                    return null;
                }

                // Loads the shared lookups on first use; later calls reuse the cached object.
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();

                // Reads the Specialty group's loaded options. If they have not been loaded, the
                // exception is caught below and null is returned.
                var selecteCategory = (dependentFilter as CategoryFilterModel).SubFilter.Filters.FirstOrDefault(f => (f as SelectionFilterModel).IsSelected);
                if (selecteCategory != null && doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.AllMedicalCategories != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.AllMedicalCategories)
                    {
                        // Matches the category by its numeric id against the selected option's
                        // key, which GetSpecialtiesAsync built from the same Id.
                        if (item.Id == int.Parse(selecteCategory.Key) && item.Specialties != null)
                        {
                            foreach (var specialtyDto in item.Specialties)
                            {
                                // The title uses Arabic or Turkish when those are the app
                                // language, and English otherwise. The other fetchers use the same
                                // rule.
                                filters.Add(new SelectionFilterModel()
                                {
                                    Title = Globalization.isArabic ? specialtyDto.Title_ar : Globalization.isTurkish ? specialtyDto.Title_tr : specialtyDto.Title_en,
                                    AllowMultiSelect = true,
                                    Key = specialtyDto.Id.ToString()
                                });
                            }
                        }
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for the result-type options, with lookup ids as keys. The options are
        /// single-select on screen, and each one also stores all three language titles in
        /// LocalizedTitle.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetAdvancedResultLimitorsAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.AdvancedSearchResultsLimiter != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.AdvancedSearchResultsLimiter)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            LocalizedTitle = new LocalizedTitle()
                            {
                                Title_Ar = item.Title_Ar,
                                Title_En = item.Title_En,
                                Title_Tr = item.Title_Tr,
                            },
                            Title = Globalization.isArabic ? item.Title_Ar : Globalization.isTurkish ? item.Title_Tr : item.Title_En,
                            AllowMultiSelect = false,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for medical categories, single-select. Each key is the category id that
        /// GetRequestModel sends as MedicalCategories and GetSubSpecialtiesAsync looks up.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetSpecialtiesAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.AllMedicalCategories != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.AllMedicalCategories)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Title_ar : Globalization.isTurkish ? item.Title_tr : item.Title_en,
                            AllowMultiSelect = false,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for doctor classifications, multi-select, with each key the id sent as
        /// ClassificationId.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetDoctorsTitlesAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.AllClasifications != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.AllClasifications)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Title_ar : Globalization.isTurkish ? item.Title_tr : item.Title_en,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for home areas, titled by city name in the app language. Keys are ids that
        /// go into HomeArea.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetHomeAreasAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.HomeAreas != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.HomeAreas)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.CityName_ar : Globalization.isTurkish ? item.CityName_tr : item.CityName_en,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for rating options, multi-select. Each key is an id that GetRequestModel
        /// parses as a RatingFilter value.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetRatingsAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.RatingOptions != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.RatingOptions)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Title_Ar : Globalization.isTurkish ? item.Title_Tr : item.Title_En,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for doctor languages, multi-select. Each key is an id that GetRequestModel
        /// parses as a LanguagesBrowserFilter value.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetDoctorsLanguagesAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.Languages != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.Languages)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Title_Ar : Globalization.isTurkish ? item.Title_Tr : item.Title_En,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Fetch handler for insurance providers, named in the app language. Each key is an id sent
        /// in InsuranceFilterIds.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetInsuranceAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.InsuranceOptions != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.InsuranceOptions)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Name_ar : Globalization.isTurkish ? item.Name_tr : item.Name_en,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Builds options from the lookup sorting list in the same way as the other fetchers; it is
        /// not attached to any group in GetFilters or CopyFilter.
        /// </summary>
        private static async Task<IList<IFilterModel>> GetSortingOptionsAsync(FilterContainer filterContainer, IFilterModel dependentFilter)
        {
            try
            {
                await SyncLookupsAsync();
                IList<IFilterModel> filters = new List<IFilterModel>();
                if (doctorBrowserAdvanceSearchLookups != null && doctorBrowserAdvanceSearchLookups.SortingOptions != null)
                {
                    foreach (var item in doctorBrowserAdvanceSearchLookups.SortingOptions)
                    {
                        filters.Add(new SelectionFilterModel()
                        {
                            Title = Globalization.isArabic ? item.Title_Ar : Globalization.isTurkish ? item.Title_Tr : item.Title_En,
                            AllowMultiSelect = true,
                            Key = item.Id.ToString()
                        });
                    }
                }

                return filters;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Loads the lookups once, in the app's current two-letter language. If the response has no
        /// Results, the field stays null and the next caller tries again. Exceptions pass up to the
        /// fetchers, whose catch blocks log them and return null.
        /// </summary>
        private static async Task SyncLookupsAsync()
        {
            if (doctorBrowserAdvanceSearchLookups == null)
            {
                var dataResponse = await BLL.GetLookups(new DoctorBrowserAdvanceSearchLookups() { Culture = Globalization.CurrentAppCulture.TwoLetterISOLanguageName });
                if (dataResponse.Results != null)
                {
                    doctorBrowserAdvanceSearchLookups = dataResponse.Results;
                }
            }
        }

        /// <summary>
        /// Turns every value of an enum into a selection option. The title is localized from the
        /// value's name, and the key is its integer value as text; for example, a member declared
        /// as 3 gets Key "3". The (int) cast unboxes, so it needs an int-based enum, and any
        /// failure ends the loop with the options built so far.
        /// </summary>
        private static IList<IFilterModel> EnumToSelectionFilters(Type enumType, bool allowMultiSelect)
        {
            IList<IFilterModel> filters = new List<IFilterModel>();
            try
            {
                foreach (var item in Enum.GetValues(enumType))
                {
                    filters.Add(new SelectionFilterModel()
                    {
                        Title = Globalization.LocalizedString(item.ToString()),
                        AllowMultiSelect = allowMultiSelect,
                        Key = ((int)(item)).ToString()
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return filters;
        }

        /// <summary>
        /// Returns the selected options parsed into enum T, or null when nothing is selected.
        /// Enum.Parse accepts both member names and numeric strings, so integer keys from
        /// EnumToSelectionFilters work.
        /// </summary>
        private static T[] GetSelectedEnumValues<T>(CategoryFilterModel categoryFilterModel)
        {
            var appliedEnums = categoryFilterModel.SubFilter.Filters.Where(f => (f as SelectionFilterModel).IsSelected).Select(f => f.Key).ToArray<string>();
            if (appliedEnums != null && appliedEnums.Length > 0)
            {
                return appliedEnums.Select(a => (T)Enum.Parse(typeof(T), a)).ToArray<T>();
            }

            return null;
        }

        /// <summary>
        /// Builds a simple search from a tapped section item. Only the "frqnt_cmplnts" section
        /// passes the item's title as search text; other sections search with an empty string.
        /// sectionViewModel is read without a null check.
        /// </summary>
        public static SearchDataModel GetSearchModel<T>(T model, SectionViewModel sectionViewModel) where T : SectionItemViewModel
        {
            string searchString = string.Empty;
            if (sectionViewModel.Slug == "frqnt_cmplnts")
            {
                searchString = model.TitleText;
            }

            return new SearchDataModel()
            {
                SearchString = searchString,
                SearchResultsLimiter = model.SearchResultsLimiter
            };
        }

        /// <summary>
        /// Builds an advanced search from a tapped section item and its section. The section's Slug
        /// decides which request field receives the item's Id. Assignments are made in order, so
        /// later ones override earlier ones. On any exception, the error is logged and null is
        /// returned.
        /// </summary>
        public static AdvancedSearchDataModel GetAdvancedSearchModel<T>(T model, SectionViewModel sectionViewModel, bool isSeeAll = false) where T : SectionItemViewModel
        {
            try
            {
                AdvancedSearchDataModel advancedSearchDataModel = new AdvancedSearchDataModel()
                {
                    Request = new BrowserAdvancedSearchData()
                    {
                        DoctorAdvancedSearch = new DoctorAdvancedSearchCriteria()
                    },
                    Title = Globalization.LocalizedString("SearchResults"),
                };

                var request = advancedSearchDataModel.Request;

                if (model != null)
                {
                    // For these sections, the item's title becomes both the search string and the
                    // search tag.
                    if (sectionViewModel.Slug == "frqnt_cmplnts" || sectionViewModel.Slug == "diseases" || sectionViewModel.Slug == "dctr_srvcs" || sectionViewModel.Slug == "usecases")
                    {
                        advancedSearchDataModel.SearchString = model.TitleText;
                        advancedSearchDataModel.SearchTag = model.TitleText;
                    }

                    // The item's own limiters come first; when they are null, the section's
                    // limiters are used below.
                    request.SearchResultsLimiter = model.AdvancedSearchResultsLimiters;

                    // The slug checks in this else-if chain are exclusive, so at most one of these
                    // fields gets the item's Id.
                    if (sectionViewModel.Slug == "ctgrs")
                    {
                        request.DoctorAdvancedSearch.MedicalCategories = new int[] { model.Id };
                    }
                    else if (sectionViewModel.Slug == "wllnss_Pgrms")
                    {
                        advancedSearchDataModel.Request.WellnessCategories = new int[] { model.Id };
                    }
                    else if (sectionViewModel.Slug == "bunls")
                    {
                        advancedSearchDataModel.Request.BundleCategories = new int[] { model.Id };
                    }
                    else if (sectionViewModel.Slug == "home_care_bunl" || sectionViewModel.Slug == "lab_bunl_city")
                    {
                        request.HomeArea = new int[] { model.Id };
                    }
                    else if (sectionViewModel.Slug == "insp_doc")
                    {
                        request.InsuranceFilterIds = new int[] { model.Id };
                    }

                    // For "user_services" with item Id 4, insurance is set from PrimaryEntityId,
                    // overriding any value set above.
                    if (sectionViewModel.Slug == "user_services" && model.Id == 4)
                    {
                        request.InsuranceFilterIds = new int[] { model.PrimaryEntityId };
                    }

                    // A parent "insp_doc" section with a ParentId overrides the insurance ids
                    // again. Among the insurance assignments in this block, this one is applied
                    // last.
                    if (sectionViewModel.ParentSlug == "insp_doc" && sectionViewModel.ParentId.HasValue)
                        request.InsuranceFilterIds = new int[] { sectionViewModel.ParentId.Value };
                }

                if (sectionViewModel != null)
                {
                    // Falls back to the section's limiters only when the item supplied none.
                    if (request.SearchResultsLimiter == null)
                    {
                        request.SearchResultsLimiter = sectionViewModel.AdvancedSearchResultsLimiters;
                    }

                    if (sectionViewModel.Slug == "bunl_sec_user" || sectionViewModel.Slug == "type_of_care" || sectionViewModel.Slug == "featured_med_care_types" || sectionViewModel.Slug == "bunl_show_all" || sectionViewModel.Slug == "care_services")
                    {
                        // For these care sections, the item's PrimaryEntityId is sent as the only
                        // care type.
                        request.DoctorAdvancedSearch.Caretypes = new int[] { model.PrimaryEntityId };
                    }

                    // Opening the insurance section with no specific insurance marks the search as
                    // covering all insurances, which SelectAdvancedSearchOptions shows by ticking
                    // every option.
                    if (sectionViewModel.Slug == "insp_doc")
                    {
                        if (request.InsuranceFilterIds == null)
                        {
                            advancedSearchDataModel.IsSeeAllInsurance = true;
                        }
                    }
                }

                advancedSearchDataModel.IsSeeAll = isSeeAll;
                return advancedSearchDataModel;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return null;
        }

        /// <summary>
        /// Decides whether a group applies to the current search, for both display and
        /// GetRequestModel. With no model or request, every group is shown. Otherwise the
        /// result-type rules of the overload below come first. After that, groups whose values were
        /// preset by the section are hidden, so the user cannot change them and GetRequestModel
        /// leaves them as they are.
        /// </summary>
        public static bool ShouldShowFilter(AdvancedSearchDataModel searchDataModel, IFilterModel filterModel)
        {
            try
            {
                if (searchDataModel == null || searchDataModel.Request == null)
                {
                    return true;
                }
                var request = searchDataModel.Request;
                bool shouldShow = false;

                // The result-type and country rules are applied first; a group they hide stays
                // hidden.
                shouldShow = ShouldShowFilter(request.SearchResultsLimiter, filterModel);

                if (!shouldShow)
                {
                    return shouldShow;
                }

                if (filterModel.Key == SearchFilterOption.ServicesType.ToString())
                {
                    // The result-type choice is offered only when it is open or has more than one
                    // type. For example, limiter [Doctors] hides it, while [Doctors, Labs] shows
                    // it.
                    return request.SearchResultsLimiter == null || request.SearchResultsLimiter.Length > 1;
                }

                if (filterModel.Key == SearchFilterOption.Specialty.ToString())
                {
                    // With Doctors present, the group is hidden once MedicalCategories is preset;
                    // for example, a category section setting [7] hides it. Doctors takes
                    // precedence over Bundles when both are present.
                    if (request.SearchResultsLimiter != null)
                    {
                        if (request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors))
                        {
                            return request.DoctorAdvancedSearch == null || request.DoctorAdvancedSearch.MedicalCategories == null || request.DoctorAdvancedSearch.MedicalCategories.Length == 0;
                        }
                        else if (request.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Bundles))
                        {
                            return request.BundleCategories == null || request.BundleCategories.Length == 0;
                        }
                    }

                    return true;
                }
                else if (filterModel.Key == SearchFilterOption.Specilities.ToString())
                {
                    // Sub-specialties are hidden once the request already holds any, whether they
                    // were preset or applied earlier.
                    return request.DoctorAdvancedSearch == null || request.DoctorAdvancedSearch.Specilities == null || request.DoctorAdvancedSearch.Specilities.Length == 0;
                }
                else if (filterModel.Key == SearchFilterOption.Home4Areas.ToString())
                {
                    // Home areas are hidden when the request already has an area, as set by the
                    // area bundle sections in GetAdvancedSearchModel.
                    return request.HomeArea == null || request.HomeArea.Length == 0;
                }

                //Always ShouldShowFilter
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // Any error while checking leaves the group visible.
            return true;
        }

        /// <summary>
        /// Shows a group when any selected result type lists it, which joins the three option
        /// lists. A null or empty limiter shows every group. For example, [Labs] shows Home4Areas
        /// and [Doctors] does not. Insurance and Home4Areas are then hidden when the stored tenant
        /// country id or the user's country id is 23.
        /// </summary>
        public static bool ShouldShowFilter(AdvancedSearchResultsLimiter[] searchResultsLimiters, IFilterModel filterModel)
        {
            try
            {
                bool shouldShow = false;
                if (searchResultsLimiters != null && searchResultsLimiters.Length > 0)
                {
                    // Builds the three option lists on the first call that has limiters; later
                    // calls reuse them.
                    if (doctorFilterOptions == null)
                    {
                        doctorFilterOptions = new List<SearchFilterOption>() { SearchFilterOption.ServicesType, SearchFilterOption.Specialty, SearchFilterOption.Specilities, SearchFilterOption.Availability, SearchFilterOption.Price, SearchFilterOption.Sex, SearchFilterOption.DoctorTitles, SearchFilterOption.DoctorHasPhoto, SearchFilterOption.Ratings, SearchFilterOption.Reviews, SearchFilterOption.Insurance, SearchFilterOption.ExperinceRange, SearchFilterOption.Language };
                        wellnessProgramsFilterOptions = new List<SearchFilterOption>() { SearchFilterOption.ServicesType, SearchFilterOption.Specialty, SearchFilterOption.Price };
                        homeLabsFilterOptions = new List<SearchFilterOption>() { SearchFilterOption.ServicesType, SearchFilterOption.Specialty, SearchFilterOption.Price, SearchFilterOption.Home4Areas };
                    }
                    if (searchResultsLimiters.Contains(AdvancedSearchResultsLimiter.Doctors))
                    {
                        // The filter key must be a SearchFilterOption name. If it is not,
                        // Enum.Parse throws, and the catch below shows the group.
                        shouldShow = doctorFilterOptions.Contains((SearchFilterOption)Enum.Parse(typeof(SearchFilterOption), filterModel.Key));
                    }

                    // Checked only when an earlier rule has not already shown the group.
                    if (!shouldShow && (searchResultsLimiters.Contains(AdvancedSearchResultsLimiter.Bundles) || searchResultsLimiters.Contains(AdvancedSearchResultsLimiter.WellnessPrograms)))
                    {
                        shouldShow = wellnessProgramsFilterOptions.Contains((SearchFilterOption)Enum.Parse(typeof(SearchFilterOption), filterModel.Key));
                    }

                    if (!shouldShow && (searchResultsLimiters.Contains(AdvancedSearchResultsLimiter.Labs)))
                    {
                        shouldShow = homeLabsFilterOptions.Contains((SearchFilterOption)Enum.Parse(typeof(SearchFilterOption), filterModel.Key));
                    }

                    if (!shouldShow && filterModel.Key == "AdvancedSearchResultsLimiter")
                    {
                        shouldShow = true;
                    }
                }
                else
                {
                    shouldShow = true;
                }

                // The country rule runs last, so it can hide a group that the result-type rules
                // allowed.
                if (shouldShow)
                {
                    if (filterModel.Key == SearchFilterOption.Insurance.ToString() || filterModel.Key == SearchFilterOption.Home4Areas.ToString())
                    {
                        if (AppPreferencesHelper.GetInt("CurrentTenantCountryId") == 23 || CurrentUser.CountryId == 23)
                        {
                            shouldShow = false;
                        }
                    }
                }

                return shouldShow;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return true;
        }

        /// <summary>
        /// Refreshes the price group's title and currency placeholder for the current tenant
        /// country, using the same rule as GetFilters. This applies it to containers built earlier
        /// or copied with CopyFilter. The price range is read as the first sub-item, as GetFilters
        /// creates it.
        /// </summary>
        public static void UpdatePricingUnitForFilter(FilterContainer appliedFilters)
        {
            try
            {
                if (appliedFilters != null && appliedFilters.Filters != null && appliedFilters.Filters.Count > 0)
                {
                    int currantCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
                    // Only the first group keyed Price is updated. A container without one, or one
                    // where Price is not a category group, is left unchanged.
                    var priceFilter = appliedFilters.Filters.Where(f => f.Key == SearchFilterOption.Price.ToString()).FirstOrDefault();
                    if (priceFilter != null && priceFilter is CategoryFilterModel)
                    {
                        var pricingCategoryFilterModel = priceFilter as CategoryFilterModel;
                        (priceFilter as CategoryFilterModel).Title = currantCountryId == 23 ? Globalization.LocalizedString(SearchFilterOption.Price.ToString() + "BHD") : Globalization.LocalizedString(SearchFilterOption.Price.ToString());
                        (pricingCategoryFilterModel.SubFilter.Filters[0] as RangeFilterModel).PlaceHolder = currantCountryId == 23 ? Globalization.LocalizedString("BHD") : Globalization.LocalizedString("SAR");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Flattens a request into a key-value map for event tracking. Arrays and enums are stored
        /// as their raw objects, while price and review bounds become text; for example, PriceFrom
        /// 100 with PriceTo 250 gives "100 to 250", and review bounds 150/250 give "150 - 250". A
        /// null request returns null.
        /// </summary>
        public static Dictionary<string, object> GetTrackingDetails(BrowserAdvancedSearchData request)
        {
            try
            {
                if (request == null)
                {
                    return null;
                }

                // Price text is produced only when PriceFrom is set. PriceTo may still be null,
                // which leaves the text after "to" empty.
                Dictionary<string, object> obj = new Dictionary<string, object>
                {
                    { "Sorting ID", request?.DoctorAdvancedSearch?.OrderBy },
                    { "Services IDs", request?.SearchResultsLimiter },
                    { "Specialty IDs", request?.DoctorAdvancedSearch?.MedicalCategories },
                    { "Availability IDs", request?.DoctorAdvancedSearch?.Availability },
                    { "From To Price", request.PriceFrom != null ? string.Format("{0} to {1}", request.PriceFrom, request.PriceTo) : null },
                    { "Area IDs", request?.HomeArea },
                    { "Gender IDs", request?.DoctorAdvancedSearch?.Gender },
                    { "Title IDs", request?.DoctorAdvancedSearch?.ClassificationId },
                    { "Profile photo on?", request.DoctorAdvancedSearch != null ? request.DoctorAdvancedSearch.DoctorHasPhoto : false },
                    { "Rating IDs", request?.DoctorAdvancedSearch?.DoctorRate },
                    { "Reviews IDs", request?.DoctorAdvancedSearch != null ? string.Format("{0} - {1}", request.DoctorAdvancedSearch.ReviewCountStart, request.DoctorAdvancedSearch.ReviewCountEnd) : null },
                    { "Medical insurance IDs", request?.InsuranceFilterId },
                    { "Language IDs", request?.DoctorAdvancedSearch?.DoctorLanguages },
                    { "User ID", AppPreferencesHelper.GetInt("UserId") },
                    { "Search Tag", request?.SearchTag },
                    { "Search Text", request?.SearchText },
                    { "Requested CountryId", request?.RequestedCountryId },
                    { "Requested OrganizationId", request?.OrganizationId },
                };

                // Experience ranges are added only when present, serialized as a JSON string
                // because each range has two bounds.
                if (request?.DoctorAdvancedSearch?.ExperienceRanges != null && request.DoctorAdvancedSearch.ExperienceRanges.Count > 0)
                {
                    obj["Years of experience IDs"] = JsonSerializer.SerializeToString(request.DoctorAdvancedSearch.ExperienceRanges);
                }

                return obj;
            }
            catch (Exception ex)
            {
                // Any failure while building the map is logged, and null is returned rather than a
                // partial map.
                Logger.LogException(ex);
            }

            return null;
        }
    }
}
