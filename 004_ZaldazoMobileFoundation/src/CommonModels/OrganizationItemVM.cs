/*
 * Item view model adding InfoText and AdditionalInfoText strings.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class OrganizationItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }
    }
}
