/*
 * Item view model adding one text field to the shared base.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class SimpleConsultationItemVM : SectionItemViewModel
    {
        public SimpleConsultationItemVM()
        {
        }

        public string AdditionalInfo2Text { get; set; }
    }
}
