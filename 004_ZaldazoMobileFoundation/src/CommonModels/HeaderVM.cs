/*
 * Item view model that adds only a float FontSize.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class HeaderVM : SectionItemViewModel
    {
        public float FontSize { get; set; }
    }
}
