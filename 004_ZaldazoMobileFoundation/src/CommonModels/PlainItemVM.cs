/*
 * Item view model adding a secondary text and a string list, which stays null until set.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class PlainItemVM : SectionItemViewModel
    {
        public string SecondaryText { get; set; }

        public List<string> StringList { get; set; }
    }
}
