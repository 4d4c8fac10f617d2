using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// One section of a doctor's profile; Mode is the display mode of the screen showing it.
    /// </summary>
    public class ProfileSectionViewModel : IProfileSectionViewModel
    {
        public DoctorProfileSectionTypes Type { get; set; }
        public string ViewTitle { get; set; }
        public string EditTitle { get; set; }
        public bool IsEditable { get; set; }
        public string AddNewItemText { get; set; }
        public string EmptySectionText { get; set; }
        public bool MultiValued { get; set; }
        public List<ISectionItemViewModel> Items { get; set; }
        public ProfileDisplayMode Mode { get; set; }
    }
}
