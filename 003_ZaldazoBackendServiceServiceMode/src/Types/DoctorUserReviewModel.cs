/*
 * Combines, in one flat object, a doctor's profile summary, a single consultation review with the
 * reviewing customer's details, and the bundle and product pricing for that consultation. The
 * regions only group properties. No member reads another, so each value has to be filled by
 * whatever populates the object.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorUserReviewModel
    {
        #region Doctor Profile
        public int SubscriberDocId { get; set; }
        public string DoctorProfilePic  { get; set; }

        public string DoctorProfilePicThumbnail { get; set; }

        public string AvailabilityStatusColor { get; set; }
        public int DoctorReviewCount { get; set; }
        public string UserName { get; set; }
        public string DoctorFirstName_ar { get; set; }
        public string DoctorFirstName { get; set; }
        public string DoctorLastName_ar { get; set; }
        public string DoctorLastName  { get; set; }
        public bool DesignateAsDoctor  { get; set; }
        public string DoctorGender  { get; set; }
        public int ClassificationId  { get; set; }
        public string ClassificationTitle_ar  { get; set; }
        public string ClassificationTitle_en { get; set; }
        public string ClassificationTitle_tr { get; set; }
        public int PrimarySpecialtyId  { get; set; }

        public string SpecialtyTitle_en { get; set; }
       
        public string SpecialtyTitle_ar { get; set; }
       
        public string SpecialtyTitle_tr { get; set; }
       
        /// <summary>
        /// DoctorRating is an int and DoctorRatingsCount is a float. The two are independent, and
        /// nothing here combines them into an average.
        /// </summary>
        public int DoctorRating  { get; set; }
        public bool ShowStarRating  { get; set; }
        public float DoctorRatingsCount  { get; set; }

        #endregion

        #region Consultation review

      

        public string Review  { get; set; }
        public int SubscriberCustomerId  { get; set; }
        public string CustomerProfilePic  { get; set; }
        public string CustomerProfilePicThumbnail  { get; set; }
        public string CustomerFirstName  { get; set; }
        public string CustomerLastName  { get; set; }
        public string CustomerGender  { get; set; }
        /// <summary>
        /// CustomerBirthdate and the consultation timestamps are non-nullable, so an unassigned
        /// value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CustomerBirthdate  { get; set; }
        public DateTime ConsultationCreated  { get; set; }
        public DateTime ConsultationModified  { get; set; }
        public int ConsultationId  { get; set; }


        #endregion

        #region Bundle/Consultation

      
        /// <summary>
        /// The bundle names use _Ar, _En and _Tr with capitals, unlike the lowercase suffixes on
        /// the currency codes below, so code that matches property names by suffix has to handle
        /// both forms.
        /// </summary>
        public string BundleName_Ar  { get; set; }
        public string BundleName_En  { get; set; }
        public string BundleName_Tr { get; set; }
        public int BundleId  { get; set; }
        public string BundleCode { get; set; }
        public int? ConsultationProductId  { get; set; }
        public string CurrencyCode_ar  { get; set; }
        public string CurrencyCode_tr  { get; set; }
        public string CurrencyCode_en { get; set; }
        public int CountryDefaultCurrencyId  { get; set; }
        public float Price  { get; set; }
        public int ProductPricingCountryId  { get; set; }
        public int ProductId  { get; set; }
        public int? PromotionId  { get; set; }
        public int? PromotionMaxUsagePerCoupon  { get; set; }
        public int? PromotionRedeemCount  { get; set; }
        public float? PromotionDiscountPercentage  { get; set; }
        /// <summary>
        /// LocationCountryId is nullable here, unlike ProductPricingCountryId and
        /// CountryDefaultCurrencyId, which default to 0.
        /// </summary>
        public int? LocationCountryId  { get; set; }
        public string ProductType { get; set; }

        #endregion
    }
}
