/*
 * Request and response DTOs for browsing doctors: listings filtered by specialty, category and
 * country tenant, medical categories by country or insurance provider, the selectable countries,
 * and availability status types. Each request names its response through IReturn so typed
 * ServiceStack clients know what to deserialize. Each response implements IHasResponseStatus so
 * error details can travel in ResponseStatus in place of a result.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region types

    #endregion
    #region Requests and Responses
    [Route("/DoctorsListings/", "GET")]
    public class DoctorsListings : IReturn<DoctorsListingsResponse>
    {
        /// <summary>
        /// The three filters are plain Int32, so a value left out of the query string arrives as 0,
        /// not null, and a handler cannot tell an absent filter from a zero one.
        /// </summary>
        public Int32 PrimarySpecialtyId { get; set; }
        public Int32 MedicalCategoryId { get; set; }
        public Int32 CountryTenantId { get; set; }
    }

    public class DoctorsListingsResponse : IHasResponseStatus
    {
        public List<DoctorListingDto> Result { get; set; }
        public MedicalCategoryDto MedicalCategory { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// One DTO has two routes: /MedicalCategoriesListing/5 binds 5 to RequestedCountryId from the
    /// path, while the bare route leaves it null unless it is given as a query parameter.
    /// </summary>
    [Route("/MedicalCategoriesListing/{RequestedCountryId}", "GET")]
    [Route("/MedicalCategoriesListing/", "GET")]
    public class MedicalCategoryListing : IReturn<MedicalCategoryListingResponse>
    {
        /// <summary>
        /// Nullable, so a missing country can be told apart from an id of 0.
        /// </summary>
        public Int32? RequestedCountryId { get; set; }
    }

    /// <summary>
    /// Shares MedicalCategoryListingResponse with MedicalCategoryListing, so both endpoints return
    /// the same shape, including the Tenant field.
    /// </summary>
    [Route("/MedicalCategoriesListingForInsuranceProvider/{InsuranceProviderId}", "GET")]
    [Route("/MedicalCategoriesListingForInsuranceProvider/", "GET")]
    public class MedicalCategoryListingForInsurance : IReturn<MedicalCategoryListingResponse>
    {
        /// <summary>
        /// Nullable like RequestedCountryId, so the bare route with no query value yields null, not
        /// 0.
        /// </summary>
        public Int32? InsuranceProviderId { get; set; }
    }

    public class MedicalCategoryListingResponse : IHasResponseStatus
    {
        public List<MedicalCategoryDto> Result { get; set; }
        public UserTenant Tenant { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Has no parameters; the empty class still serves as the key that ServiceStack uses to pick
    /// the GET handler.
    /// </summary>
    [Route("/DoctorBrowserCountries/", "GET")]
    public class DoctorBrowserCountriesRequest : IReturn<DoctorBrowserCountriesResponse>
    {
    }

    public class DoctorBrowserCountriesResponse : IHasResponseStatus
    {
        public List<DoctorBrowserCountriesDTO> Result { get; set; }
        public Int32 DefaultTenantCountryID { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public Int32 OrgnizationId { get; set; }
        public Int32 DefaultOrgnizationId { get; set; }        
    }

    [Route("/Doctor/AvailabilityStatusTypes/", "GET")]
    public class AvailabilityStatusTypesRequest : IReturn<AvailabilityStatusTypesResponse>
    {
    }

    public class AvailabilityStatusTypesResponse : IHasResponseStatus
    {
        public List<AvailabilityStatusTypeDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
