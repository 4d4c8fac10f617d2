/*
 * Item view model adding a SecondaryImage string to the base.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class SimpleItemVM : SectionItemViewModel
    {
        public string SecondaryImage { get; set; }
    }
}
