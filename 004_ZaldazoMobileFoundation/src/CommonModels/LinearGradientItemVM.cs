/*
 * Item view model adding a single InfoText string.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class LinearGradientItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }
    }
}
