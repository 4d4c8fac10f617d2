/*
 * Doctor profile section contract: its section type, view and edit titles, edit flag, add-item
 * text and its item list.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public interface IProfileSectionDto
    {
        DoctorProfileSectionTypesDTO Type { get; set; }
        string ViewTitle { get; set; }
        string EditTitle { get; set; }
        bool IsEditable { get; set; }
        string AddNewItemText { get; set; }
        List<ISectionItemDto> Items { get; set; }
    }
}
