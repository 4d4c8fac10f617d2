/*
 * Item view model that adds no members to SectionItemViewModel.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class BigPicture2ItemVM : SectionItemViewModel
    {
        public BigPicture2ItemVM()
        {
        }
    }
}
