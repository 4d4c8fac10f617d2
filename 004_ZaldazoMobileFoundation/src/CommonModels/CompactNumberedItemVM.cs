/*
 * Item view model adding one InfoText string to the base.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactNumberedItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }
    }
}
