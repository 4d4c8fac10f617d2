/*
 * Item view model adding four plain text fields, Info and three additional texts, each null unless
 * assigned.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class BigPictureItemVM : SectionItemViewModel
    {
        public string Info { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }
    }
}
