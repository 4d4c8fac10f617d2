// Stand-in back end: home feed sections, search with filters and sorting, doctor profile and availability, favourites.
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.StandIn
{
    public partial class Api
    {
        readonly Dictionary<int, List<string>> recentSearches = new Dictionary<int, List<string>>();
        readonly Dictionary<int, ActivityStatus> workerStatus = new Dictionary<int, ActivityStatus>();

        void RegisterBrowse()
        {
            On<DoctorBrowserCountriesRequest>((req, call) => new DoctorBrowserCountriesResponse
            {
                Result = store.Countries.Where(c => store.Doctors.Any(d => d.CountryId == c.Id)).Select(c => new DoctorBrowserCountriesDTO
                {
                    DoctorBrowserCountryId = c.Id,
                    CountryName_en = c.Name_en,
                    CountryName_ar = c.Name_ar,
                    CountryISOCode = c.ISOCode,
                    ShouldShowInsuranceFilter = store.InsuranceProviders.Any(i => i.CountryId == c.Id)
                }).ToList(),
                DefaultTenantCountryID = store.DefaultCountryId,
                OrgnizationId = UserOf(call)?.OrganizationId ?? 0
            });

            // The country's insurers after the entries the app keeps apart (GenericBrowserFragmentBase): 0 no filter,
            // -1 no insurance, -2 any insurer.
            On<InsuranceProviderListRequest>((req, call) => new InsuranceProviderResponse
            {
                Results = new[]
                {
                    new InsuranceProvider { Id = 0, Name_en = "All doctors", Name_ar = "كل الأطباء" },
                    new InsuranceProvider { Id = -1, Name_en = "I have no insurance", Name_ar = "ليس لدي تأمين" },
                    new InsuranceProvider { Id = -2, Name_en = "Any insurance", Name_ar = "أي تأمين" }
                }.Concat(store.InsuranceProviders.Where(i => req.CountryId == 0 || i.CountryId == req.CountryId))
                    .Select((i, n) => new InsuranceProviderDto { Id = i.Id, CountryId = i.CountryId, Name_en = i.Name_en, Name_ar = i.Name_ar, Order = n, isEnabled = true })
                    .ToList()
            });

            On<MedicalSpecialtyListing>((req, call) => new MedicalSpecialtyListingResponse
            {
                Result = store.Specialties.Where(s => s.ParentId == req.ParentSpecialtyId).Select(ToSpecialtyDto).ToList()
            });

            On<MedicalCategoryListing>((req, call) =>
            {
                var countryId = req.RequestedCountryId ?? 0;
                return new MedicalCategoryListingResponse
                {
                    Result = store.Specialties.Where(s => s.ParentId == 0).Select((c, n) => new MedicalCategoryDto
                    {
                        Id = c.Id,
                        Order = n,
                        Title_en = c.Title_en,
                        Title_ar = c.Title_ar,
                        Slug = Slug(c.Title_en),
                        WebSlugName = Slug(c.Title_en),
                        Specialties = store.Specialties.Where(s => s.ParentId == c.Id).Select(ToSpecialtyDto).ToList(),
                        Doctors = Doctors(countryId).Where(d => CategoryOf(d) == c.Id).Select(ToListing).ToList()
                    }).ToList(),
                    Tenant = Tenant(countryId)
                };
            });

            On<DoctorsListings>((req, call) => new DoctorsListingsResponse
            {
                Result = Doctors(req.CountryTenantId)
                    .Where(d => req.MedicalCategoryId == 0 || CategoryOf(d) == req.MedicalCategoryId)
                    .Where(d => req.PrimarySpecialtyId == 0 || d.SpecialtyId == req.PrimarySpecialtyId)
                    .OrderByDescending(d => d.Rating).Select(ToListing).ToList(),
                MedicalCategory = store.Specialty(req.MedicalCategoryId) is Specialty cat
                    ? new MedicalCategoryDto { Id = cat.Id, Title_en = cat.Title_en, Title_ar = cat.Title_ar, Slug = Slug(cat.Title_en) }
                    : null
            });

            // Home feed: categories, the best rated doctors and the doctors available now in the requested country.
            // A feed asked without a country is the default country's, the one the app's country label shows.
            On<BrowserDataV2>((req, call) => Feed(req.RequestedCountryId ?? store.DefaultCountryId, req.InsuranceFilterId, UserOf(call)));
            On<BrowserData>((req, call) => Feed(req.RequestedCountryId ?? store.DefaultCountryId, req.InsuranceFilterId, UserOf(call)));
            On<BrowserDataRender>((req, call) => Feed(req.RequestedCountryId ?? store.DefaultCountryId, req.InsuranceFilterId, UserOf(call)));

            On<ZaldazoAnyTimeServiceRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                return new ZaldazoAnyTimeServiceResponse { IsServiceAvailableForUserCountry = store.Country(user.CountryId)?.AnyTimeServiceEnabled ?? false };
            });

            // A feed section's "See all" (its slug, all its items); else a category page, by the tapped item's entity, slug or id.
            On<BrowserDataRenderV2>((req, call) =>
            {
                var all = req.PrimaryEntityId == 0 ? Feed(req.RequestedCountryId ?? store.DefaultCountryId, req.InsuranceFilterId, UserOf(call), int.MaxValue)
                    .Results.FirstOrDefault(s => s.Slug == req.SlugTitle) : null;
                if (all != null)
                    return new SectionsDataResponse { Results = new List<BrowserSectionDto> { all }, Tenant = Tenant(req.RequestedCountryId ?? 0) };
                var category = store.Specialty(req.PrimaryEntityId) ?? store.Specialties.FirstOrDefault(s => Slug(s.Title_en) == (req.SlugTitle ?? "").ToLowerInvariant() || s.Id == req.EntityId)
                    ?? throw new ApiError(404, "NotFound", $"No category '{req.SlugTitle}'");
                var doctors = Doctors(req.RequestedCountryId ?? 0, req.InsuranceFilterId)
                    .Where(d => d.SpecialtyId == category.Id || CategoryOf(d) == category.Id).OrderByDescending(d => d.Rating).ToList();
                var page = req.Paginate && req.PageSize > 0 ? doctors.Skip(req.CurrentPage * req.PageSize).Take(req.PageSize).ToList() : doctors;
                return new SectionsDataResponse
                {
                    Results = new List<BrowserSectionDto> { DoctorSection(category.Id, category.Title_en, category.Title_ar, page, doctors.Count) },
                    Tenant = Tenant(req.RequestedCountryId ?? 0)
                };
            });

            On<BrowserSearchData>((req, call) =>
            {
                var user = UserOf(call);
                if (req.StoreInRecentSearches && user != null && !string.IsNullOrWhiteSpace(req.SearchText))
                    Remember(user.Id, req.SearchText);
                var found = Doctors(req.RequestedCountryId ?? 0, req.InsuranceFilterId)
                    .Select(d => (Doctor: d, Score: Score(d, req.SearchText, req.SearchTag)))
                    .Where(x => x.Score > 0)
                    .OrderByDescending(x => x.Score).ThenByDescending(x => x.Doctor.Rating)
                    .Select(x => x.Doctor).ToList();
                var section = DoctorSection(0, "Doctors", "الأطباء", found, found.Count, SlugRenderType.Advanced);
                section.IsSeeAllHidden = true; // the answer holds every match
                return new SectionsDataResponse
                {
                    Results = req.SearchResultsLimiter == SearchResultsLimiter.Bundles ? new List<BrowserSectionDto>()
                        : new List<BrowserSectionDto> { section },
                    Tenant = Tenant(req.RequestedCountryId ?? 0),
                    ShouldShowInsuranceFilter = store.InsuranceProviders.Any(i => i.CountryId == req.RequestedCountryId)
                };
            });

            On<BrowserAdvancedSearchData>((req, call) =>
            {
                var user = UserOf(call);
                if (req.StoreInRecentSearches && user != null && !string.IsNullOrWhiteSpace(req.SearchText))
                    Remember(user.Id, req.SearchText);
                var c = req.DoctorAdvancedSearch ?? new DoctorAdvancedSearchCriteria();
                var countryId = c.TenantId ?? req.RequestedCountryId ?? 0;
                var insurance = (req.InsuranceFilterIds ?? new int[0]).Where(i => i != 0).ToList();
                var now = DateTime.UtcNow;
                var query = Doctors(countryId)
                    .Where(d => insurance.Count == 0 || d.InsuranceProviderIds.Any(insurance.Contains))
                    .Where(d => c.DoctorId == null || d.Id == c.DoctorId)
                    .Where(d => c.Gender == null || string.Equals(d.Gender, c.Gender.ToString(), StringComparison.OrdinalIgnoreCase))
                    .Where(d => c.Specilities.IsEmpty() || c.Specilities.Contains(d.SpecialtyId))
                    .Where(d => c.MedicalCategories.IsEmpty() || c.MedicalCategories.Contains(CategoryOf(d)))
                    .Where(d => c.Availability.IsEmpty() || c.Availability.Contains(AvailabilityOf(d, now)))
                    .Where(d => c.DoctorRate.IsEmpty() || c.DoctorRate.Contains(RatingFilter.All)
                        || (c.DoctorRate.Contains(RatingFilter.TopRated) && d.Rating >= 4) || (c.DoctorRate.Contains(RatingFilter.NotRated) && d.ReviewCount == 0))
                    .Where(d => c.ReviewCountEnd == 0 || (d.ReviewCount >= c.ReviewCountStart && d.ReviewCount <= c.ReviewCountEnd))
                    .Where(d => c.DoctorLanguages.IsEmpty() || c.DoctorLanguages.Any(l => d.Languages.Contains(l.ToString(), StringComparer.OrdinalIgnoreCase)))
                    .Where(d => c.ExperienceRanges.IsEmpty() || c.ExperienceRanges.Any(r => d.YearsOfExperience >= r.MinExperience && (r.MaxExperience == 0 || d.YearsOfExperience <= r.MaxExperience)))
                    .Where(d => (req.PriceFrom == null || PriceOf(d, countryId) >= req.PriceFrom) && (req.PriceTo == null || PriceOf(d, countryId) <= req.PriceTo))
                    .Select(d => (Doctor: d, Score: string.IsNullOrWhiteSpace(req.SearchText) && string.IsNullOrWhiteSpace(req.SearchTag) ? 1 : Score(d, req.SearchText, req.SearchTag)))
                    .Where(x => x.Score > 0).ToList();

                var desc = c.OrderDir != SortingDir.Asc;
                IEnumerable<(Doctor Doctor, int Score)> sorted = c.OrderBy switch
                {
                    SortingOption.TheHighestRated => desc ? query.OrderByDescending(x => x.Doctor.Rating) : query.OrderBy(x => x.Doctor.Rating),
                    SortingOption.PriceLowToHigh => query.OrderBy(x => PriceOf(x.Doctor, countryId)),
                    SortingOption.PriceHighToLow => query.OrderByDescending(x => PriceOf(x.Doctor, countryId)),
                    _ => query.OrderByDescending(x => x.Score).ThenByDescending(x => x.Doctor.Rating)
                };
                var all = sorted.Select(x => x.Doctor).ToList();
                var page = req.Paginate == true ? all.Skip(req.ItemSkip).Take(req.PageSize > 0 ? req.PageSize : 20).ToList() : all;
                var wantsDoctors = req.SearchResultsLimiter.IsEmpty() || req.SearchResultsLimiter.Contains(AdvancedSearchResultsLimiter.Doctors);
                return new SectionsDataResponse
                {
                    Results = wantsDoctors ? new List<BrowserSectionDto> { DoctorSection(0, "Doctors", "الأطباء", page, all.Count, SlugRenderType.Advanced) } : new List<BrowserSectionDto>(),
                    Tenant = Tenant(countryId),
                    ShouldShowInsuranceFilter = store.InsuranceProviders.Any(i => i.CountryId == countryId)
                };
            });

            On<BrowserSearchRelatedData>((req, call) =>
            {
                var user = UserOf(call);
                var recent = user != null && recentSearches.TryGetValue(user.Id, out var list) ? list.ToList() : new List<string>();
                var tags = store.Doctors.SelectMany(d => d.Tags).GroupBy(t => t, StringComparer.OrdinalIgnoreCase)
                    .OrderByDescending(g => g.Count()).Select(g => g.Key).Take(10).ToList();
                return new BrowserSearchResponse
                {
                    Results = new List<SearchDto>
                    {
                        new SearchDto { Title_En = "Recent searches", Title_Ar = "عمليات البحث الأخيرة", Values = recent },
                        new SearchDto { Title_En = "Popular searches", Title_Ar = "عمليات البحث الشائعة", Values = tags }
                    }
                };
            });

            On<DoctorBrowserAdvanceSearchLookups>((req, call) => new DoctorBrowserAdvanceSearchLookupsResponse
            {
                Results = new DoctorBrowserAdvanceSearchLookupsDto
                {
                    AllActiveTenant = store.Countries.Select(c => new TenantDto
                    {
                        Id = c.Id, TenantCountryId = c.Id, DoctorBrowserDefaultCountryId = c.Id, IsDefault = c.Id == store.DefaultCountryId, Enabled = true,
                        CountryName_en = c.Name_en, CountryName_ar = c.Name_ar, CountryName = c.Name_en, ISOCode = c.ISOCode, CultureName = c.CultureName, TenantName = c.Name_en
                    }).ToList(),
                    AllMedicalCategories = store.Specialties.Where(s => s.ParentId == 0).Select(s => new MedicalCategoryDto
                    {
                        Id = s.Id, Title_en = s.Title_en, Title_ar = s.Title_ar, Slug = Slug(s.Title_en),
                        Specialties = store.Specialties.Where(x => x.ParentId == s.Id).Select(ToSpecialtyDto).ToList()
                    }).ToList(),
                    RatingOptions = Options<RatingFilter>(),
                    SortingOptions = Options<SortingOption>(),
                    AdvancedSearchResultsLimiter = Options<AdvancedSearchResultsLimiter>(),
                    Languages = store.Doctors.SelectMany(d => d.Languages).Distinct(StringComparer.OrdinalIgnoreCase)
                        .Select(l => new DoctorBrowserFilterOption { Id = l, Title_En = l, Title = l }).ToList(),
                    HomeAreas = store.Clinics.Select(c => c.City).Distinct().Select((city, n) => new CityDto { Id = n + 1, CityName_en = city }).ToList(),
                    InsuranceOptions = store.InsuranceProviders.Select(i => new InsuranceProviderBasicInfo { Id = i.Id, Name_en = i.Name_en, Name_ar = i.Name_ar }).ToList()
                }
            });

            On<DoctorProfile>((req, call) =>
            {
                var doctor = store.Doctors.FirstOrDefault(d => d.Id == req.Id && req.Id != 0
                    || (req.Id == 0 && string.Equals(d.UserName, req.Username, StringComparison.OrdinalIgnoreCase)))
                    ?? throw new ApiError(404, "NotFound", "Doctor not found");
                return new DoctorProfileResponse { Result = ToProfile(doctor, UserOf(call)) };
            });

            // A contact-center worker's status: the last one the worker set (offline until then), for the named user or the caller.
            On<WorkerActivityStatus>((req, call) =>
            {
                var caller = call.RequireUser(store);
                var user = store.Users.FirstOrDefault(u => !u.Deleted && (req.UserId != 0 ? u.Id == req.UserId : u.UserName == req.UserName)) ?? caller;
                return new WorkerActivityStatusResponse { UserName = user.UserName, ActivityStatus = workerStatus.GetValueOrDefault(user.Id, ActivityStatus.Offline) };
            });

            On<WorkerActivityUpdate>((req, call) =>
            {
                workerStatus[call.RequireUser(store).Id] = req.ActivityStatus;
                return new WorkerActivityUpdateResponse();
            });

            On<InsertFavouriteDoctorRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                if (store.Doctor(req.DocId) == null)
                    throw new ApiError(404, "NotFound", "Doctor not found");
                if (req.Remove)
                    user.FavouriteDoctorIds.Remove(req.DocId);
                else if (!user.FavouriteDoctorIds.Contains(req.DocId))
                    user.FavouriteDoctorIds.Add(req.DocId);
                return new InsertFavouriteDoctorResponse();
            });

            On<GetUserFavouriteDoctorsRequest>((req, call) =>
            {
                var user = call.RequireUser(store);
                var favourites = user.FavouriteDoctorIds.Select(store.Doctor).Where(d => d != null).Select(ToListing);
                return new GetUserFavouriteDoctorsResponse { Results = (req.MaxResults > 0 ? favourites.Take(req.MaxResults) : favourites).ToList() };
            });
        }

        User UserOf(Call call) => call.Session == null ? null : store.Users.FirstOrDefault(u => u.Id == call.Session.UserId && !u.Deleted);

        /// <summary>A country's doctors (all countries for 0) taking an insurer; insurance 0 or -1 (none) is every doctor, -2 those taking any insurer.</summary>
        IEnumerable<Doctor> Doctors(int countryId, int insuranceId = 0) =>
            store.Doctors.Where(d => (countryId <= 0 || d.CountryId == countryId)
                && (insuranceId == 0 || insuranceId == -1 || (insuranceId == -2 ? d.InsuranceProviderIds.Count > 0 : d.InsuranceProviderIds.Contains(insuranceId))));

        int CategoryOf(Doctor d) => store.Specialty(d.SpecialtyId)?.ParentId is int parent && parent != 0 ? parent : d.SpecialtyId;

        float PriceOf(Doctor d, int countryId) => store.Product(d.ConsultationProductId) is Product p ? store.PriceOf(p, countryId > 0 ? countryId : d.CountryId)?.Amount ?? 0 : 0;

        /// <summary>How well a doctor matches a search text and tag: name, specialty, category and tags; 0 is no match.</summary>
        int Score(Doctor d, string text, string tag)
        {
            var score = 0;
            if (!string.IsNullOrWhiteSpace(tag))
            {
                if (!d.Tags.Contains(tag.Trim(), StringComparer.OrdinalIgnoreCase))
                    return 0;
                score += 1;
            }
            if (string.IsNullOrWhiteSpace(text))
                return Math.Max(score, 1);
            var specialty = store.Specialty(d.SpecialtyId);
            var category = store.Specialty(CategoryOf(d));
            foreach (var word in text.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                bool Has(string s) => s != null && s.Contains(word, StringComparison.OrdinalIgnoreCase);
                var wordScore = (Has(d.FirstName) || Has(d.LastName) || Has(d.FirstName_ar) || Has(d.LastName_ar) ? 4 : 0)
                    + (Has(specialty?.Title_en) || Has(specialty?.Title_ar) ? 3 : 0)
                    + (Has(category?.Title_en) || Has(category?.Title_ar) ? 2 : 0)
                    + (d.Tags.Any(Has) ? 1 : 0);
                if (wordScore == 0)
                    return 0;
                score += wordScore;
            }
            return score;
        }

        /// <summary>Availability from the weekly slots: 1 within six hours (or now, when online), 2 within a day, 3 not soon.</summary>
        int AvailabilityOf(Doctor d, DateTime now)
        {
            var next = NextSlotStart(d, now);
            if (next == null)
                return (int)AvailabilityFilter.NotAvailableNow;
            var wait = next.Value - now;
            return wait <= TimeSpan.FromHours(6) ? (int)AvailabilityFilter.WithinSixHours
                : wait <= TimeSpan.FromHours(24) ? (int)AvailabilityFilter.WithinTwentyFourHours
                : (int)AvailabilityFilter.NotAvailableNow;
        }

        static DateTime? NextSlotStart(Doctor d, DateTime now)
        {
            DateTime? best = null;
            for (var day = 0; day < 8; day++)
            {
                var date = now.Date.AddDays(day);
                foreach (var slot in d.Availability.Where(s => s.Day == date.DayOfWeek))
                {
                    var from = date + TimeSpan.Parse(slot.From);
                    var to = date + TimeSpan.Parse(slot.To);
                    if (to <= now)
                        continue;
                    var start = from < now ? now : from;
                    if (best == null || start < best)
                        best = start;
                }
            }
            return best;
        }

        /// <summary>
        /// The home feed of a country: categories, the best rated doctors (at most `top`), the doctors available now, the
        /// complaints its doctors treat (tags, searched on tap), the signed-in user's consultations, and the seed's feed
        /// sections with the items shown in that country.
        /// </summary>
        SectionsDataResponse Feed(int countryId, int insuranceId, User user, int top = 10)
        {
            var doctors = Doctors(countryId, insuranceId).ToList();
            var now = DateTime.UtcNow;
            var categories = store.Specialties.Where(s => s.ParentId == 0 && doctors.Any(d => CategoryOf(d) == s.Id)).ToList();
            var tags = doctors.SelectMany(d => d.Tags).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            var sections = new List<BrowserSectionDto>
            {
                new BrowserSectionDto
                {
                    Id = 1, Title_En = "Specialties", Title_Ar = "التخصصات", LayoutType = ItemLayoutType.Simple, Slug = "specialties", IsSeeAllHidden = true,
                    Items = categories.Select((c, n) => new BrowserSectionItemDto
                    {
                        Id = c.Id, PrimaryEntityId = c.Id, Order = n, Title_En = c.Title_en, Title_Ar = c.Title_ar, WebSlugName = Slug(c.Title_en),
                        ClickActionType = EnumOr("ExternalInAppMedicalCategory", ClickActionType.CategoryDetailType),
                        SortParameterInt1 = doctors.Count(d => CategoryOf(d) == c.Id)
                    }).ToList(),
                    TotalCount = categories.Count
                },
                DoctorSection(2, "Top rated doctors", "الأطباء الأعلى تقييماً", doctors.OrderByDescending(d => d.Rating).ThenByDescending(d => d.ReviewCount).Take(top).ToList(), doctors.Count),
                DoctorSection(3, "Available now", "متاح الآن", doctors.Where(d => d.Online && AvailabilityOf(d, now) == (int)AvailabilityFilter.WithinSixHours).ToList(), null),
                // The app searches by the title of an item in this section (SearchFiltersHelper.GetAdvancedSearchModel).
                new BrowserSectionDto
                {
                    Id = 4, Title_En = "Common complaints", Title_Ar = "الشكاوى الشائعة", LayoutType = ItemLayoutType.Simple, Slug = "frqnt_cmplnts", IsSeeAllHidden = true,
                    Items = tags.Select((t, n) => new BrowserSectionItemDto
                    {
                        Id = n + 1, Order = n, Title_En = t, Title_Ar = t, ClickActionType = ClickActionType.InAppSearchTag,
                        AdvancedSearchResultsLimiters = new[] { AdvancedSearchResultsLimiter.Doctors }
                    }).ToList()
                }
            };
            var mine = user == null ? new List<Consultation>() : store.Consultations.Where(c => c.CustomerId == user.Id).ToList();
            if (mine.Count > 0)
                sections.Add(new BrowserSectionDto
                {
                    Id = 5, Title_En = "My consultations", Title_Ar = "استشاراتي", LayoutType = ItemLayoutType.Compact, Slug = "my_cnslts", IsSeeAllHidden = true,
                    Items = new List<BrowserSectionItemDto>
                    {
                        // The details screen lists the patient's (Id) consultations; the bundle screen a bundle's (Id) of the patient (SecondaryId).
                        new BrowserSectionItemDto
                        {
                            Id = user.Id, SecondaryId = user.Id, Title_En = "My consultations", Title_Ar = "استشاراتي",
                            Subtitle_En = $"{mine.Count(c => !IsClosed(c.LastState))} open, {mine.Count} in all", Subtitle_Ar = $"{mine.Count(c => !IsClosed(c.LastState))} مفتوحة",
                            ClickActionType = ClickActionType.InAppNavigatable, InAppNavigationLink = InAppNavigationType.IndividualConsultation
                        },
                    }.Concat(mine.Select(c => c.BundleId).Where(b => b != 0).Distinct().Select(b => new BrowserSectionItemDto
                    {
                        Id = b, SecondaryId = user.Id, Order = 1, Title_En = "My bundles", Title_Ar = "باقاتي",
                        ClickActionType = ClickActionType.InAppNavigatable, InAppNavigationLink = InAppNavigationType.BundleConsultation
                    })).ToList()
                });
            var country = store.Country(countryId);
            foreach (var section in store.FeedSections)
            {
                var items = section.Items.Where(i => (i.CountryIds.Count == 0 || i.CountryIds.Contains(countryId))
                    && (i.InAppNavigationLink != InAppNavigationType.AnyTimeConsultation || (country?.AnyTimeServiceEnabled ?? false))).ToList();
                if (items.Count > 0)
                    sections.Add(new BrowserSectionDto
                    {
                        Id = section.Id, Title_En = section.Title_en, Title_Ar = section.Title_ar, LayoutType = section.LayoutType, Slug = section.Slug, IsSeeAllHidden = true,
                        Items = items.Select((i, n) => new BrowserSectionItemDto
                        {
                            Id = i.Id, PrimaryEntityId = i.PrimaryEntityId, Order = n, Title_En = i.Title_en, Title_Ar = i.Title_ar, Subtitle_En = i.Subtitle_en, Subtitle_Ar = i.Subtitle_ar,
                            ClickActionType = i.ClickActionType, InAppNavigationLink = i.InAppNavigationLink,
                            WebUrl_En = i.WebUrl, WebUrl_Ar = i.WebUrl, VideoUrl = i.VideoUrl
                        }).ToList()
                    });
            }
            for (var n = 0; n < sections.Count; n++)
                sections[n].Order = n;
            return new SectionsDataResponse
            {
                Results = sections,
                Tenant = Tenant(countryId),
                ShouldShowInsuranceFilter = store.InsuranceProviders.Any(i => i.CountryId == countryId)
            };
        }

        // A search answer's section takes its "See all" to the search screen (Advanced); a feed's or category's to its list.
        BrowserSectionDto DoctorSection(int id, string title, string titleAr, List<Doctor> doctors, int? total, SlugRenderType render = SlugRenderType.DoctorSearch) => new BrowserSectionDto
        {
            Id = id,
            Title_En = title,
            Title_Ar = titleAr,
            LayoutType = ItemLayoutType.Compact,
            RenderType = render,
            Slug = Slug(title),
            TotalCount = total,
            AdvancedSearchResultsLimiters = new[] { AdvancedSearchResultsLimiter.Doctors },
            Items = doctors.Select((d, n) =>
            {
                var specialty = store.Specialty(d.SpecialtyId);
                var country = store.Country(d.CountryId);
                var product = store.Product(d.ConsultationProductId);
                var price = product == null ? null : store.PriceOf(product, d.CountryId);
                return new BrowserSectionItemDto
                {
                    Id = d.Id,
                    PrimaryEntityId = d.Id,
                    Order = n,
                    Title_En = $"Dr. {d.FirstName} {d.LastName}",
                    Title_Ar = $"د. {d.FirstName_ar} {d.LastName_ar}",
                    Subtitle_En = specialty?.Title_en,
                    Subtitle_Ar = specialty?.Title_ar,
                    Info_En = country?.Name_en,
                    Info_Ar = country?.Name_ar,
                    Rating = (int)Math.Round(d.Rating * 20),
                    RatingStars = d.Rating,
                    ShowRatingBar = d.ReviewCount > 0,
                    TotalReviewsCount = d.ReviewCount,
                    DocUserName = d.UserName,
                    Gender = d.Gender,
                    AvailabilityId = AvailabilityOf(d, DateTime.UtcNow),
                    ClickActionType = EnumOr("InAppDoctorProfile", ClickActionType.DetailViewType),
                    ProductPriceTitles = price == null ? null : new ProductPriceTitles
                    {
                        ProductFinalPrice = price.Amount,
                        CurrencyCode_en = country?.Currency_en,
                        CurrencyCode_ar = country?.Currency_ar,
                        ProductPriceTitle_En = $"{price.Amount:0.##} {country?.Currency_en}"
                    }
                };
            }).ToList()
        };

        DoctorListingDto ToListing(Doctor d)
        {
            var specialty = store.Specialty(d.SpecialtyId);
            var country = store.Country(d.CountryId);
            return new DoctorListingDto
            {
                Id = d.Id,
                DocId = d.Id,
                FirstName = d.FirstName,
                FirstName_ar = d.FirstName_ar,
                LastName = d.LastName,
                LastName_ar = d.LastName_ar,
                DesignateAsDoctor = true,
                PrimarySpecialtyId = d.SpecialtyId,
                SpecialtyTitle_en = specialty?.Title_en,
                SpecialtyTitle_ar = specialty?.Title_ar,
                CountryName_en = country?.Name_en,
                CountryName_ar = country?.Name_ar,
                Rating = (int)Math.Round(d.Rating * 20),
                AvailabilityId = AvailabilityOf(d, DateTime.UtcNow)
            };
        }

        DoctorProfileDto ToProfile(Doctor d, User viewer)
        {
            var specialty = store.Specialty(d.SpecialtyId);
            var country = store.Country(d.CountryId);
            var clinic = store.Clinics.FirstOrDefault(c => c.Id == d.ClinicId);
            var product = store.Product(d.ConsultationProductId);
            var price = product == null ? null : store.PriceOf(product, viewer?.CountryId ?? d.CountryId);
            var availability = AvailabilityOf(d, DateTime.UtcNow);
            var (titleEn, titleAr, color) = availability == (int)AvailabilityFilter.WithinSixHours ? ("Available", "متاح", "#2ECC71")
                : availability == (int)AvailabilityFilter.WithinTwentyFourHours ? ("Available within 24 hours", "متاح خلال ٢٤ ساعة", "#F39C12")
                : ("Not available", "غير متاح", "#95A5A6");
            var next = NextSlotStart(d, DateTime.UtcNow);
            return new DoctorProfileDto
            {
                Id = d.Id,
                UserName = d.UserName,
                FirstName = d.FirstName,
                FirstName_ar = d.FirstName_ar,
                LastName = d.LastName,
                LastName_ar = d.LastName_ar,
                Title = d.Designation,
                AboutMe = d.Bio_en,
                Experience = $"{d.YearsOfExperience} years",
                Gender = d.Gender,
                PrimarySpecialtyId = d.SpecialtyId,
                SpecialtyTitle = specialty?.Title_en,
                SpecialtyTitle_en = specialty?.Title_en,
                SpecialtyTitle_ar = specialty?.Title_ar,
                CategoryTitle = store.Specialty(CategoryOf(d))?.Title_en,
                CategorySlug = Slug(store.Specialty(CategoryOf(d))?.Title_en),
                LocationCountryId = d.CountryId,
                CountryName_en = country?.Name_en,
                CountryName_ar = country?.Name_ar,
                CountryCountryName_en = country?.Name_en,
                CountryCountryName_ar = country?.Name_ar,
                ISOCode = country?.ISOCode,
                TenantName = country?.Name_en,
                TenantCountryName_en = country?.Name_en,
                CityCityName_en = clinic?.City,
                WorksAt = clinic?.Name_en,
                ProductId = product?.Id ?? 0,
                ProductType = product?.Type,
                ProductName_en = product?.Title_en,
                ProductName_ar = product?.Title_ar,
                Price = price?.Amount ?? 0,
                ProductPricingCountryId = price?.CountryId ?? 0,
                CurrencyCode_en = store.Country(price?.CountryId ?? 0)?.Currency_en,
                CurrencyCode_ar = store.Country(price?.CountryId ?? 0)?.Currency_ar,
                ConsultationProductId = d.ConsultationProductId,
                SubscribersConsultationProductId = d.ConsultationProductId,
                FollowupProductId = d.FollowupProductId,
                EnableFollowUpRequest = d.FollowupProductId != 0,
                Rating = (int)Math.Round(d.Rating * 20),
                ReviewsCount = d.ReviewCount,
                isFavourite = viewer?.FavouriteDoctorIds.Contains(d.Id) ?? false,
                AvailabilityId = availability,
                AvailabilityAcceptsNewConsults = d.AcceptsNewConsults,
                AvailabilityFlagWithOnlineIcon = d.Online && availability == (int)AvailabilityFilter.WithinSixHours,
                AvailabilityStatusColor = color,
                AvailabilityStatusTitleUser_en = next == null ? titleEn : $"{titleEn} (next: {next:ddd HH:mm} UTC)",
                AvailabilityStatusTitleUser_ar = titleAr,
                AvailabilityStatusTitleUser = titleEn,
                DesignateAsDoctor = true,
                Verified = true,
                Suspended = false,
                Sections = ProfileSections(d, specialty, clinic, price == null ? null : $"Price: {price.Amount:0.##} {store.Country(price.CountryId)?.Currency_en}, VAT Included")
            };
        }

        /// <summary>The profile's sections from the doctor's record: about, services (the fee), specialty, practice, languages, tags.</summary>
        static List<DoctorProfileSectionDTO> ProfileSections(Doctor d, Specialty specialty, Clinic clinic, string fee)
        {
            DoctorProfileSectionDTO Section(DoctorProfileSectionTypesDTO type, string title, string titleAr, IEnumerable<ISectionItemDto> items) => new DoctorProfileSectionDTO
            {
                Type = type, ViewTitle = title, ViewTitle_ar = titleAr, MultiValued = true, Items = items.ToList()
            };
            IEnumerable<ISectionItemDto> Texts(params string[] texts) =>
                texts.Where(t => !string.IsNullOrWhiteSpace(t)).Select((t, n) => (ISectionItemDto)new DefaultSectionItemDto { Id = n + 1, Title = t });
            return new List<DoctorProfileSectionDTO>
            {
                Section(DoctorProfileSectionTypesDTO.AboutMe, "About me", "نبذة عني", Texts(d.Bio_en)),
                Section(DoctorProfileSectionTypesDTO.MyServices, "My services", "خدماتي", Texts(fee)),
                Section(DoctorProfileSectionTypesDTO.Specialties, "Specialties", "التخصصات", Texts(specialty?.Title_en)),
                Section(DoctorProfileSectionTypesDTO.Practice, "Practice", "العيادة", Texts(clinic == null ? null : $"{clinic.Name_en}, {clinic.City}")),
                Section(DoctorProfileSectionTypesDTO.Languages, "Languages", "اللغات", Texts(d.Languages.ToArray())),
                Section(DoctorProfileSectionTypesDTO.UsecasesServices, "I can help with", "يمكنني المساعدة في", d.Tags.Select((t, n) => (ISectionItemDto)new UsecasesSectionItemDto { Id = n + 1, Title_En = t, Title_Ar = t }))
            };
        }

        UserTenant Tenant(int countryId)
        {
            var country = store.Country(countryId) ?? store.Country(store.DefaultCountryId);
            return country == null ? null : new UserTenant { Id = country.Id, TenantCountryId = country.Id, TenantCountryISOCode = country.ISOCode };
        }

        void Remember(int userId, string text)
        {
            if (!recentSearches.TryGetValue(userId, out var list))
                recentSearches[userId] = list = new List<string>();
            list.RemoveAll(s => string.Equals(s, text.Trim(), StringComparison.OrdinalIgnoreCase));
            list.Insert(0, text.Trim());
            if (list.Count > 10)
                list.RemoveAt(10);
        }

        static MedicalSpecialtyDto ToSpecialtyDto(Specialty s) => new MedicalSpecialtyDto { Id = s.Id, Title_en = s.Title_en, Title_ar = s.Title_ar };

        static string Slug(string title) => title == null ? null : string.Join("-", title.ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries));

        static List<DoctorBrowserFilterOption> Options<T>() where T : struct, Enum =>
            Enum.GetValues<T>().Select(v => new DoctorBrowserFilterOption { Id = Convert.ToInt32(v), Title_En = v.ToString().SplitCamelCase(), Title = v.ToString() }).ToList();

        /// <summary>An enum member by name when the model has it, else a fallback.</summary>
        static T EnumOr<T>(string name, T fallback) where T : struct, Enum => Enum.TryParse<T>(name, out var value) ? value : fallback;
    }

    static class Extensions
    {
        public static bool IsEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();
    }

    /// <summary>A home feed section the seed gives (FeedSections): its layout and its items, each shown in the countries it names (all when none).</summary>
    public class FeedSection
    {
        public int Id { get; set; }
        public string Slug { get; set; }
        public string Title_en { get; set; }
        public string Title_ar { get; set; }
        public ItemLayoutType LayoutType { get; set; }
        public List<FeedItem> Items { get; set; } = new List<FeedItem>();
    }

    public class FeedItem
    {
        public int Id { get; set; }
        public int PrimaryEntityId { get; set; }
        public string Title_en { get; set; }
        public string Title_ar { get; set; }
        public string Subtitle_en { get; set; }
        public string Subtitle_ar { get; set; }
        public ClickActionType ClickActionType { get; set; }
        public InAppNavigationType InAppNavigationLink { get; set; }
        public string WebUrl { get; set; }
        public string VideoUrl { get; set; }
        public List<int> CountryIds { get; set; } = new List<int>();
    }
}
