/*
 * Plain data holder for an advanced search: query text, tag, title, the backend request object and
 * two see-all flags, with no logic of its own.
 */
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class AdvancedSearchDataModel
    {
        public string SearchString { get; set; }
        public string SearchTag { get; set; }
        public string Title { get; set; }
        public BrowserAdvancedSearchData Request { get; set; }
        public bool IsSeeAll { get; set; }
        public bool IsSeeAllInsurance { get; set; }
    }
}
