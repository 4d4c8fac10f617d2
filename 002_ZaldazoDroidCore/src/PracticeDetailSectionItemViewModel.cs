/*
 * Holds the data for one row of a practice detail section: a location as latitude and longitude
 * strings, a map point title and an address, plus flags for add-new and empty placeholder rows.
 */
namespace Zaldazo.Droid.Core
{
    public class PracticeDetailSectionItemViewModel : ISectionItemViewModel
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public string Longitude { get; set; }

        public string Latitude { get; set; }

        public string PointOfInterestTitle { get; set; }

        public string Address { get; set; }

        public string CellClass
        {
            get
            {
                return "";
            }
        }
        public bool isAddNewItem { get; set;}

        public bool isEmptyItem { get; set; }
    }
}
