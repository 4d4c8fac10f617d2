/*
 * Search contract for consultations, filtered by state, date range, category, id, organization,
 * refund flag, promo code, customer phone and consultation type, with paging fields. The response
 * returns the matching ConsultationDto list alongside SearchCriteria, an object of the request
 * type itself. Its totalRecords field is the only place in this response for a total count.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Shared;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [CustomBasicAuth("PartnerAdminAccount", "<password>")]
    [Route("/consultation/searchconsults/", "GET")]
    public class ConsultationSearchRequest : IReturn<ConsultationSearchResponse>
    {
        public string consultLastState { get; set; }
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        public int? categoryId { get; set; }
        public int? consultId { get; set; }
        /// <summary>
        /// pageNumber, pageSize and skipRows are nullable, so a caller can omit paging.
        /// totalRecords and organizationId are plain values and bind as 0 when not sent.
        /// </summary>
        public int? pageNumber { get; set; }
        public int? pageSize { get; set; }
        public int? skipRows { get; set; }
        public long totalRecords { get; set; }
        public int organizationId { get; set; }
        public bool? isRefunded { get; set; }
        public string promocode { get; set; }
        public string customerPhoneNumber { get; set; }
        public EnumExtensions.ConsultationTypeEnum ConsultationTypeEnum { get; set; }
    }
    public class ConsultationSearchResponse : IHasResponseStatus
    {
        public IList<ConsultationDto> Consults { get; set; }
        public ConsultationSearchRequest SearchCriteria { get; set; }
     public ResponseStatus ResponseStatus { get; set; }
    }
}
