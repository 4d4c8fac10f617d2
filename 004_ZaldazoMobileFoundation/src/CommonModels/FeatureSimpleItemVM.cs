/*
 * Item view model that declares nothing of its own.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class FeatureSimpleItemVM : SectionItemViewModel
    {
    }
}
