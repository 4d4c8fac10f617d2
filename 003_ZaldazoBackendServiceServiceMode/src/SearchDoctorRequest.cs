/*
 * Declares the GET contract for the doctor browser search, its response, and a broader criteria
 * type with contact, status, date and selection filters. The request takes every filter as a
 * query-string string, so parsing of ids, gender, flags and sort values is left to the service.
 * Only start_from and limit are typed, as nullable ints. DoctorBrowserCriteria mixes single string
 * filters with List<int> selections.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Doctorbrowser/Doctor/GetDoctors", "GET")]
    public class SearchDoctorsRequest : IReturn<SearchDoctorsResponse>
    {
        public string categoryid { get; set; }
        /// <summary>
        /// Nullable, so the service can tell an omitted offset or page size from an explicit 0.
        /// </summary>
        public int? start_from { get; set; }
        public int? limit { get; set; }
        public string Tenant { get; set; }
        public string NationalityId { get; set; }
        public string first_name { get; set; }
        public string userId { get; set; }
        public string last_name { get; set; }
        public string gender { get; set; }
        public string Availability { get; set; }
        public string SpecilityId { get; set; }
        public string PricingTier { get; set; }
        public string ClassificationId { get; set; }
        public string orderby { get; set; }
        public string orderDir { get; set; }
        public string Culture { get; set; }
        public string KeyWord { get; set; }
        public string featured { get; set; }
    }

    public class SearchDoctorsResponse
    {
        /// <summary>
        /// totalRecords is kept separate from the Doctors list, so it can report a count other than
        /// the list length.
        /// </summary>
        public int totalRecords { get; set; }

        public IList<DoctorProfileDto> Doctors { get; set; }
    }

    public class DoctorBrowserCriteria
    {
        public int? DoctorId { get; set; }
        /// <summary>
        /// لقب
        /// </summary>
        public string DoctorLastName { get; set; }
        /// <summary>
        /// الاسم
        /// </summary>
        public string DoctorFirstName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// الدولة
        /// </summary>
        public int? CountryId { get; set; }
        /// <summary>
        /// المدينة
        /// </summary>
        public int? CityId { get; set; }
        public int? ContactCenterId { get; set; }
        /// <summary>
        /// Flag-like fields such as IsContactCenterAgent, IsLocked, Verified, License and Featured
        /// are strings, so their accepted values depend on the code that reads them.
        /// </summary>
        public string IsContactCenterAgent { get; set; }
        /// <summary>
        /// الموبايل
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// الايميل
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// محظوز
        /// </summary>
        public string IsLocked { get; set; }
        public string AvalibaliltyId { get; set; }
        public string SpecilityId { get; set; }
        public string Designate { get; set; }
        public string Verified { get; set; }
        /// <summary>
        /// ترخيص مزاول مهنة طب ام لا
        /// </summary>
        public string License { get; set; }
        public int? NationalityId { get; set; }
        /// <summary>
        /// The Selected lists and CategoryId are null until set, so code that reads them must
        /// handle null as well as empty.
        /// </summary>
        public List<int> SelectedAvailability { get; set; }
        public List<int> SelectedPricingTier { get; set; }
        public List<int> SelectedClassificarion { get; set; }
        /// <summary>
        /// StartDate and EndDate are strings, not DateTime, so binding enforces no date format.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Orderby { get; set; }
        public string OrderDir { get; set; }
        public string Featured { get; set; }
        public List<int> CategoryId { get; set; }
        public List<int> doctorbrowserDoctorsOrganizationId { get; set; }
    }
}
