/*
 * Item view model adding a float FontSize and a video-overlay visibility flag.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CardItemVM : SectionItemViewModel
    {
        public float FontSize { get; set; }

        public bool IsVideoOverlayVisible { get; set; }
    }
}
