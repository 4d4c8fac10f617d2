/*
 * Request and response DTOs for ServiceStack services that list medical categories, fetch doctor
 * referrals and resolve a slug to a web URL. Each request class is bound by its Route attribute to
 * a GET path and names its response type through IReturn<T>, so typed ServiceStack clients know
 * what comes back. Responses that implement IHasResponseStatus carry a ResponseStatus that
 * ServiceStack can fill with error details. A static class adds string extensions that convert
 * names between a spaced form and an underscored form used in web strings.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Doctorbrowser/Category/GetMedicalCategories", "GET")]
    public class MedicalCategoriesRequest : IReturn<MedicalCategoriesResponse>
    {
        public int? categoryId { get; set; }
        public string slug { get; set; }
        public int? start_from { get; set; }
        public int? limit { get; set; }

        public string Culture { get; set; }
    }

    [Route("/DoctorReferrals/", "GET")]
    public class DoctorReferralsRequest : IReturn<DoctorReferralsResponse>
    {
        public string PhoneNumber { get; set; }
        public int SpecialtyId { get; set; }
        public string SpecialtyTag { get; set; }
    }

    [Route("/GetSlugWebUrl", "GET")]
    public class GetSlugWebUrlRequest : IReturn<GetSlugWebUrlResponse>
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public string Slug { get; set; }
    }

    public class GetSlugWebUrlResponse : IHasResponseStatus
    {
        public bool Result { get; set; }
        public string WebUrl { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class DoctorReferralsResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
        public Types.UserTenant Tenant { get; set; }
        public Types.BrowserSectionDoctorReferralsDto Results { get; set; }
    }

    public class DoctorBrowserAdvanceSearchLookupsResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
        public Types.DoctorBrowserAdvanceSearchLookupsDto Results { get; set; }
    }

    public class BundleInfoSearchResponse
    {
        /// <summary>
        /// Bundles starts as an empty list, so a response with no matches serializes an empty array
        /// instead of null.
        /// </summary>
        public BundleInfoSearchResponse()
        {
            Bundles = new List<BundleInfo>();
        }
        public List<BundleInfo> Bundles { get; set; }
        public int totalRecords { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class MedicalCategoriesResponse
    {
        public int totalRecords { get; set; }
        public List<Types.MedicalCategoryDto> MedicalCategories { get; set; }
    }

    public static class BrowserHelpersExtensions
    {
        /// <summary>
        /// Every space becomes an underscore, so "Family Medicine" becomes "Family_Medicine"; null
        /// or empty input returns "".
        /// </summary>
        public static string ToFriendlyWebString(this string me)
        {
            if (string.IsNullOrEmpty(me))
                return "";

            return me.Replace(" ", "_");
        }

        public static string ToOppositeAndVeraseString(this string me)
        {
            if (string.IsNullOrEmpty(me))
                return "";

            // Only one direction is applied. If " and " occurs after the first character, every
            // occurrence becomes " & ", so "Ear and Throat" becomes "Ear & Throat". Otherwise any
            // " & " found after the first character becomes " and ", and text with neither is
            // returned unchanged.
            if (me.IndexOf(" and ") > 0)
                return me.Replace(" and ", " & ");
            else if (me.IndexOf(" & ") > 0)
                return me.Replace(" & ", " and ");
            else
                return me;
        }

        public static string ToFriendlyEntityNameString(this string me)
        {
            if (string.IsNullOrEmpty(me))
                return "";

            // Undoes ToFriendlyWebString: "Family_Medicine" gives "Family Medicine". Underscores
            // that were already in the name also turn into spaces.
            return me.Replace("_", " ");
        }
    }
}
