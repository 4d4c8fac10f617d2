/*
 * Item view model with no members of its own.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class ComfortableItemVM : SectionItemViewModel
    {
        public ComfortableItemVM()
        {
        }
    }
}
