/*
 * Defines the data shapes for a browse screen. A BrowserSectionDto carries a section's header text
 * in English, Turkish and Arabic, its display settings and a list of BrowserSectionItemDto cards,
 * and each card can nest further cards through InnerItems. BrowserSectionDoctorReferralsDto adds
 * referral fields to a section. An item's price data sits in ProductPriceTitles, and its review
 * sits in ReviewDto, which in turn holds a UserDto. Only the section has behaviour of its own: it
 * records the thread's UI language when built, and each Info text falls back to the matching
 * Title.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class BrowserSectionDto
    {
        /// <summary>
        /// Captures the two-letter language of the current thread's UI culture at construction, so
        /// a section built on a thread whose culture is ar-SA starts with CurrentLanguageCode "ar".
        /// The setter can replace it afterwards.
        /// </summary>
        public BrowserSectionDto()
        {
            CurrentLanguageCode = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public string CurrentLanguageCode { get; set; }
        public int Id { get; set; }
        public int? SecondaryId { get; set; }
        public int Order { get; set; }
        public string Title_En { get; set; }
        public string Title_Tr { get; set; }
        public string Title_Ar { get; set; }
        /// <summary>
        /// Backing store for Info_En; it stays null until Info_En is assigned, which is what makes
        /// the getter fall back.
        /// </summary>
        private string _info_En { set; get; }
        /// <summary>
        /// Returns the stored English info unless it is null, in which case Title_En is read at
        /// that moment. For example, with no info set and Title_En "Cardiology", Info_En yields
        /// "Cardiology", and a later change to Title_En shows through. An empty string is not null,
        /// so it is returned as is.
        /// </summary>
        public string Info_En { set { _info_En = value; } get { if (this._info_En != null) { return this._info_En; } else return Title_En; } }
        private string _info_Ar { set; get; }
        /// <summary>
        /// Same null fallback as Info_En, using Title_Ar.
        /// </summary>
        public string Info_Ar { set { _info_Ar = value; } get { if (this._info_Ar != null) { return this._info_Ar; } else return Title_Ar; } }
        private string _info_Tr { set; get; }
        /// <summary>
        /// Same null fallback as Info_En, using Title_Tr.
        /// </summary>
        public string Info_Tr { set { _info_Tr = value; } get { if (this._info_Tr != null) { return this._info_Tr; } else return Title_Tr; } }
        public string Description_En { get; set; }
        public string Description_Tr { get; set; }
        public string Description_Ar { get; set; }
        public string Subtitle_En { get; set; }
        public string Subtitle_Tr { get; set; }
        public string Subtitle_Ar { get; set; }
        public bool IsSeeAllHidden { get; set; }
        public bool AddDivider { get; set; }
        public ItemLayoutType LayoutType { get; set; }
        public string Slug { get; set; }
        public SlugRenderType RenderType { get; set; }
        public AdvancedSearchResultsLimiter[] AdvancedSearchResultsLimiters { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned.
        /// </summary>
        public List<BrowserSectionItemDto> Items { get; set; }

        public string WebSlugName { get; set; }
        public int? TotalCount { get; set; }
        public String SectionImage { get; set; }
    }

    /// <summary>
    /// Inherits the base constructor, so CurrentLanguageCode is also taken from the thread culture.
    /// The added category titles use lower-case language suffixes, unlike the base fields.
    /// </summary>
    public class BrowserSectionDoctorReferralsDto : BrowserSectionDto
    {
        public bool IsUserExist { get; set; }
        public int SpecialtyId { get; set; }
        public int MedicalCategoryId { get; set; }
        public string MedicalCategoryTitle_en { get; set; }
        public string MedicalCategoryTitle_ar { get; set; }
        public string MedicalCategoryTitle_tr { get; set; }
 
    }

    /// <summary>
    /// Holds one card. Unlike the section it has no constructor, so CurrentLanguageCode stays null
    /// until set, and its Info texts have no fallback to Title.
    /// </summary>
    public class BrowserSectionItemDto
    {
        public string CurrentLanguageCode { get; set; }
        public int Id { get; set; }
        public int SecondaryId { get; set; }
        public int PrimaryEntityId { get; set; }
        public int Order { get; set; }
        public int Rating { get; set; }                  // This is the Mean Rating
        public float RatingStars { get; set; }           // This is the Doctor Specialty Best Achievement Level Star Rating
        public bool ShowRatingBar { get; set; }          // This is to Show or Hide the Rating Bar
        public int TotalReviewsCount { get; set; }       // This is the Total Number of Gold Star Reviews
        public string Title_En { get; set; }
        public string Title_Ar { get; set; }
        public string Title_Tr { get; set; }
        public string Subtitle_En { get; set; }
        public string Subtitle_Ar { get; set; }
        public string Subtitle_Tr { get; set; }
        public string Info_En { get; set; }
        public string Info_Ar { get; set; }
        public string Info_Tr { get; set; }
        public string AdditionalInfo_En { get; set; }
        public string AdditionalInfo_Ar { get; set; }
        public string AdditionalInfo_Tr { get; set; }
        public string PrimaryImage { get; set; }
        public string SecondaryImage { get; set; }
        public string WebUrl_En { get; set; }
        public string WebUrl_Ar { get; set; }
        public string WebUrl_Tr { get; set; }
        public bool IsVideoOverlayVisible { get; set; }
        public bool IsTopSellingVisible { get; set; }
        public string VideoUrl { get; set; }
        public ClickActionType ClickActionType { get; set; }
        public InAppNavigationType InAppNavigationLink { get; set; }
        public SearchResultsLimiter SearchResultsLimiter { get; set; }
        public AdvancedSearchResultsLimiter[] AdvancedSearchResultsLimiters { get; set; }
        public ReviewDto Review { get; set; }
        public string AdditionalInfo2_En { get; set; }
        public string AdditionalInfo2_Ar { get; set; }
        public string AdditionalInfo2_Tr { get; set; }
        public string AdditionalInfo3_En { get; set; }
        public string AdditionalInfo3_Ar { get; set; }
        public string AdditionalInfo3_Tr { get; set; }

        public string AdditionalInfo4_En { get; set; }
        public string AdditionalInfo4_Ar { get; set; }
        public string AdditionalInfo4_Tr { get; set; }

        public string AvailabilityStatusTitleDoctor_Ar { get; set; }
        public string AvailabilityStatusTitleDoctor_En { get; set; }
        public string AvailabilityStatusTitleDoctor_Tr { get; set; }

        public int SortParameterInt1 { get; set; }
        public int SortParameterInt2 { get; set; }

        public ProductPriceTitles ProductPriceTitles { get; set; }

        /// <summary>
        /// Same type as the parent, so cards can nest to any depth; null until assigned.
        /// </summary>
        public List<BrowserSectionItemDto> InnerItems { get; set; }

        public string WebSlugName { get; set; }
        public string DocUserName { get; set; }

        public string MarketingPageUrl { get; set; }

        /// <summary>
        /// Starts explicitly at None, as do TextColor, Icon and IconColor. The badge and navigation
        /// button colors are nullable and start as null instead.
        /// </summary>
        public CardBackgroundColor BackgroundColor { get; set; } = CardBackgroundColor.None;
        public CardTextColor TextColor { get; set; } = CardTextColor.None;
        public bool ShowNavigationBtn { get; set; }

        public CardTextColor? BadgeTextColor { get; set; }
        public CardBackgroundColor? BadgeBackgroundColor { get; set; }
        public CardBackgroundColor? NavigationBtnColor { get; set; }
        public Icon Icon { get; set; } = Icon.None;
        public CardTextColor IconColor { get; set; } = CardTextColor.None;
        public string Gender { get; set; }
        public int AvailabilityId {set;get;}
    }


    public class ProductPriceTitles
    {
        public string ProductPriceTitle_Ar { get; set; }
        public string ProductPriceTitle_En { get; set; }
        public string ProductPriceTitle_Tr { get; set; }
        /// <summary>
        /// A single price stored as a float, while the title and currency code each come in three
        /// language versions.
        /// </summary>
        public float ProductFinalPrice { get; set; }
        public string CurrencyCode_ar { get; set; }
        public string CurrencyCode_tr { get; set; }
        public string CurrencyCode_en { get; set; }


    }

    public class ReviewDto
    {
        public int Id { get; set; }
        public string TopReview { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// The reviewer; null unless set.
        /// </summary>
        public UserDto User { get; set; }
    }

    public class UserDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ProfileImage { get; set; }
        public DateTime BirthDate { get; set; }
        public string Gender { get; set; }
    }
}
