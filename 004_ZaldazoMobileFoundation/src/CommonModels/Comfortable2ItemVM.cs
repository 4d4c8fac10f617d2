/*
 * Item view model that adds two text fields to SectionItemViewModel.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class Comfortable2ItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionInfo { get; set; }
    }
}
