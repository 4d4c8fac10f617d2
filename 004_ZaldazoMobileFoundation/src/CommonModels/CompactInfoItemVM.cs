/*
 * Item view model with five text fields and an integer SortParameterInt, which reads as zero when
 * never set.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactInfoItemVM : SectionItemViewModel
    {
        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public string AdditionalInfo4Text { get; set; }

        public int SortParameterInt { get; set; }
    }
}
