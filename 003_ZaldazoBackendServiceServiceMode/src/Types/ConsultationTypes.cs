/*
 * Declares an enum naming four section item types and a paging wrapper. The wrapper's 64-bit
 * TotalRecords is set apart from the list, so it need not equal ConsultationsList.Count.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum SectionItemInterfaceTypes
    {
        SectionItemDto,
        DefaultSectionItemDto,
        MediaIntroSectionItemDto,
        UsecasesSectionItemDto
    }

    


    /// <summary>
    /// Paging wrapper for list of consultations
    /// </summary>
    public class ConsultationPagingDto
    {
        public Int64  TotalRecords{get;set;}
        public IList<ConsultationDto> ConsultationsList{get;set;}
    }
}
