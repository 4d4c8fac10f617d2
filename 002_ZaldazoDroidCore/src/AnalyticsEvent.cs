/*
 * Names the app's tracked analytics events as enum members, each tagged with a
 * System.ComponentModel DescriptionAttribute that holds a human-readable event label. Code passes
 * the member around, but the label is a separate string that has to be read back through
 * reflection on the member's field. Renaming a member leaves its label unchanged, and editing a
 * label leaves the member name unchanged. No member sets a value, so the numbers run from 0 in
 * declaration order.
 */
using System.ComponentModel;

namespace Zaldazo.Droid.Core;

/// <summary>
/// Because the values are implicit, inserting or removing a member shifts the number of every
/// member after it. For example, adding one before ViewedAppHomePage would move
/// ClickedMedicalCareCard from 1 to 2, so any code that stores or compares these as integers would
/// then read a different event.
/// </summary>
public enum AnalyticsEvent
{
    [Description("Viewed App Home Page")]
    ViewedAppHomePage,

    [Description("Clicked Medical Care Card")]
    ClickedMedicalCareCard,
    
    [Description("Clicked Psychological Care Card")]
    ClickedPsychologicaCareCard,

    /// <summary>
    /// The label here names a consult-a-specialist button, wording the member name leaves out, so
    /// searching by member name will not find this label text.
    /// </summary>
    [Description("Clicked Consult a Specialist Home Button")]
    ClickedSpecialistHomeButton,

    [Description("Clicked Home Visits Card")]
    ClickedHomeVisitCard,

    [Description("Clicked View Bundles Browser")]
    ClickedViewBundlesBrowser,

    [Description("Clicked View Psych Clinic Home Button")]
    ClickedViewPsychClinic,
    
    [Description("Clicked Psychology Wellness Programs Card")]
    ClickedPsychologyWellnessProgramsCard,

    [Description("Clicked Medical Programs Card")]
    ClickedMedicalProgramsCard,
    
    [Description("Clicked Psychology Programs Card")]
    ClickedPsychologyProgramsCard,

    [Description("Clicked Specialty Card")]
    ClickedSpecialtyCard,

    [Description("Clicked City Card")]
    ClickedCityCard,

    [Description("Viewed Educational Carousel")]
    ViewedEducationalCarousel,

    [Description("Swiped Educational Carousel Manually")]
    SwipedEducationalCarouselManually,

    [Description("Viewed Insurance Providers Section")]
    ViewedInsuranceProvidersSection,

    [Description("Clicked Insurance Provider Card")]
    ClickedInsuranceProviderCard,

    [Description("Viewed For You Clinic Section")]
    ViewedForYouClinicSection,

    [Description("Viewed For You Programs Section")]
    ViewedForYouProgramsSection,

    [Description("Viewed For You Bundles Section")]
    ViewedForYouBundlesSection,

    [Description("Clicked For You Clinic Card")]
    ClickedForYouClinicCard,

    [Description("Clicked For You Program Card")]
    ClickedForYouProgramCard,

    [Description("Clicked For You Bundle Card")]
    ClickedForYouBundleCard,
    
    [Description("Clicked For You Clinics View All")]
    ClickedForYouClinicsViewAll,

    [Description("Clicked For You Programs View All")]
    ClickedForYouProgramsViewAll,

    [Description("Clicked For You Bundles View All")]
    ClickedForYouBundlesViewAll,

    [Description("Viewed Usecase Section")]
    ViewedUsecaseSection,

    [Description("Clicked Use Case")]
    ClickedUseCase,
    
    [Description("Viewed Partner Hospitals Section")]
    ViewedPartnerHospitalsSection,
    
    [Description("Clicked Hospital Card")]
    ClickedHospitalCard,

    [Description("Viewed Quick Links Section")]
    ViewedQuickLinksSection,

    /// <summary>
    /// From here through Labrequestcardclicked the labels are sentence case with spaces, while the
    /// member names run the words together, so neither can be produced from the other by simple
    /// casing.
    /// </summary>
    [Description("Quick link FAQ clicked")]
    QuicklinkFAQclicked,

    [Description("Quick link contact support button clicked")]
    Quicklinkcontactsupportbuttonclicked,

    [Description("Doctor card clicked")]
    DoctorCardClicked,

    [Description("Wellness program card clicked")]
    Wellnessprogramcardclicked,

    [Description("Bundles card clicked")]
    Bundlescardclicked,

    [Description("Wellness program card View All")]
    WellnessprogramcardViewAll,

    [Description("Bundles card View All")]
    BundlescardViewAll,

    [Description("Lab request card clicked")]
    Labrequestcardclicked,

    [Description("Keyword search bar clicked")]
    Keywordsearchbarclicked,

    [Description("Keyword search screen viewed")]
    Keywordsearchscreenviewed,

    [Description("Keyword search applied")]
    Keywordsearchapplied,

    [Description("Urgent care banner clicked")]
    Urgentcarebannerclicked,

    [Description("Search results screen viewed")]
    Searchresultsscreenviewed,

    [Description("Filtration button clicked")]
    Filtrationbuttonclicked,

    [Description("Sorting Value Changed")]
    SortingValueChanged,

    [Description("Sorting button clicked")]
    SortingButtonClicked,

    [Description("Sorting Dismissed")]
    SortingDismissed,

    [Description("Filters Reset")]
    FiltersReset,
    
    [Description("Viewed Tabby Promo Banner")]
    ViewedTabbyPromoBanner,
    
    [Description("Viewed Tabby Rotator Popup")]
    ViewedTabbyRotatorPopup,
    
    [Description("Dismissed Tabby Rotator Popup")]
    DismissedTabbyRotatorPopup,
    
    [Description("Viewed Tabby Learn More Landing Page")]
    ViewedTabbyLearnMoreLandingPage,

    [Description("In Payment Tabby Promo Page Tapped")]
    InPaymentTabbyPromoPageTapped,

    [Description("In Tabby Promo Learn More")]
    InTabbyPromoLearnMore,

    /// <summary>
    /// Unlike the rest, the label repeats the member name exactly, underscore included.
    /// </summary>
    [Description("ban_click")]
    ban_click,

    /// <summary>
    /// The member is upper case with an underscore, but its label is ordinary title case.
    /// </summary>
    [Description("Viewed Advanced Search")]
    VIEWED_ADVANCEDSEARCH,

    [Description("Home Search Tapped")]
    HomeSearchTapped,

    /// <summary>
    /// Last of 58 members, so its implicit value is 57.
    /// </summary>
    [Description("Pubnub Connectivity Issues In Chat")]
    PubnubConnectivityIssuesInChat
}
