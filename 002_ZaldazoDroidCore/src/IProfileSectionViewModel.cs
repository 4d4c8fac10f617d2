/*
 * Describes one profile section: its DoctorProfileSectionTypes kind, separate view and edit
 * titles, whether it can be edited, its add-item text and its item list.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
	public interface IProfileSectionViewModel
	{
        DoctorProfileSectionTypes Type { get; set; }
        string ViewTitle { get; set; }
        string EditTitle { get; set; }
        bool IsEditable { get; set; }
        string AddNewItemText { get; set; }
        List<ISectionItemViewModel> Items { get; set; }
	}
}
