/*
 * Item view model adding one flag for the video overlay's visibility.
 */
namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class VideoItemVM : SectionItemViewModel
    {
        public bool IsVideoOverlayVisible { get; set; }
    }
}
