/*
 * Declares two GET contracts that return SectionsDataResponse, one for browser section data and
 * one for rendering by slug. In the slug contract, SlugTitle binds from the path and every other
 * property binds from the query string.
 */
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/v2/BrowserData/", "GET")]
    public class BrowserDataV2 : IReturn<SectionsDataResponse>
    {
        /// <summary>
        /// Nullable, so an absent time reaches the service as null rather than as a default
        /// DateTime.
        /// </summary>
        public DateTime? CurrentLocalTime { get; set; }

        public int? RequestedCountryId { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
    }

    [Route("/v2/BrowserDynamicRenderData/Slug/{SlugTitle}", "GET")]
    public class BrowserDataRenderV2 : IReturn<SectionsDataResponse>
    {
        public int? RequestedCountryId { get; set; }

        public int EntityId { get; set; }

        public int PrimaryEntityId { get; set; }

        public string SlugTitle { get; set; }

        public SlugRenderType RenderType { get; set; }

        public ItemLayoutType LayoutType { get; set; }

        public ConsultationStateFilter StateFilter { get; set; }

        public ConsultationTypeFilter TypeFilter { get; set; }

        /// <summary>
        /// Paginate, CurrentPage and PageSize are value types, so omitted query values arrive as
        /// false and 0, and the service cannot tell them from explicit zeros.
        /// </summary>
        public bool Paginate { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int OrganizationId { get; set; }
        public int InsuranceFilterId { get; set; }
        public string WebSlugName { get; set; }
        public string WebPrimarySlugName { get; set; }
    }
}
