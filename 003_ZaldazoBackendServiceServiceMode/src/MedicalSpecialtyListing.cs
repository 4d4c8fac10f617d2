/*
 * Declares a GET contract that takes ParentSpecialtyId from the path and returns a list of
 * MedicalSpecialtyDto entries, with ResponseStatus for error details.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/MedicalSpeicialty/{ParentSpecialtyId}/", "GET")]
    public class MedicalSpecialtyListing : IReturn<MedicalSpecialtyListingResponse>
    {
        public int ParentSpecialtyId { get; set; }
    }

    public class MedicalSpecialtyListingResponse : IHasResponseStatus
    {
        public List<MedicalSpecialtyDto> Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
