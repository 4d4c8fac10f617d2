/*
 * Item view model adding a single Info string, null until set.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class BigPicture3ItemVM : SectionItemViewModel
    {
        public string Info { get; set; }
    }
}
