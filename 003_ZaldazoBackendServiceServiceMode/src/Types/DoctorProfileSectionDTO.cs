/*
 * Describes one section of a doctor's profile: its type, view and edit titles, helper texts and
 * flags, each text with an Arabic twin, plus the list of ISectionItemDto entries it shows.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorProfileSectionDTO : IProfileSectionDto
    {
        public DoctorProfileSectionTypesDTO Type { get; set; }
        public string ViewTitle { get; set; }
        public string ViewTitle_ar { get; set; }
        public string EditTitle { get; set; }
        public string EditTitle_ar { get; set; }

        public bool IsEditable { get; set; }
        public string ExamplesText { get; set; }
        public string ExamplesText_ar { get; set; }
        public string EmptySectionText { get; set; }
        public string EmptySectionText_ar { get; set; }
        public bool MultiValued { get; set; }
        public bool ShowSectionIfEmpty { get; set; }
        public string AddNewItemText { get; set; }
        public string AddNewItemText_ar { get; set; }
        public string EditItemLabelText { get; set; }
        public string EditItemLabelText_ar { get; set; }
        public string CustomCellType { get; set; }
        public List<ISectionItemDto> Items { get; set; }
        /// <summary>
        /// Starts every section with an empty Items list, so callers can add entries without a null
        /// check, and sets ShowSectionIfEmpty to true. IsEditable and MultiValued stay false until
        /// set.
        /// </summary>
        public DoctorProfileSectionDTO()
        {
            Items = new List<ISectionItemDto>();
            ShowSectionIfEmpty = true;
        }
    }
}
