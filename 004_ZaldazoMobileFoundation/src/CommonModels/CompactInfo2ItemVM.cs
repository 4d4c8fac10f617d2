/*
 * Same fields as CompactInfoItemVM plus a SecondaryImage string, but it derives straight from
 * SectionItemViewModel, so neither type can stand in for the other.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class CompactInfo2ItemVM : SectionItemViewModel     
    {
        public string SecondaryImage { get; set; }

        public string InfoText { get; set; }

        public string AdditionalInfoText { get; set; }

        public string AdditionalInfo2Text { get; set; }

        public string AdditionalInfo3Text { get; set; }

        public string AdditionalInfo4Text { get; set; }

        public int SortParameterInt { get; set; }
    }
}
