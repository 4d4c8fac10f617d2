/*
 * Declares a GET contract that asks for the lookup lists used by advanced doctor search, with
 * Culture read from the query string.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/DoctorBrowserAdvanceSearchLookups", "GET")]
    public class DoctorBrowserAdvanceSearchLookups : IReturn<DoctorBrowserAdvanceSearchLookupsResponse>
    {
        public string Culture { get; set; }
    }
}
