/*
 * Wellness program search result as browser sections; through IHasResponseStatus, ServiceStack can
 * fill ResponseStatus with error details.
 */
using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class WellnessProgramsSearchResponse : IHasResponseStatus
    {
        public List<BrowserSectionDto> Sections { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public WellnessProgramsSearchResponse() { }
    }
}
