/*
 * Holds the inputs of one search: a free-text string, a tag and a results limiter; all start at
 * their defaults and the empty constructor sets nothing.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Mobile.Foundation.CommonModels
{
    public class SearchDataModel
    {
        /// <summary>
        /// Search string.
        /// </summary>
        public string SearchString { get; set; }

        /// <summary>
        /// Search tag.
        /// </summary>
        public string SearchTag { get; set; }

        public SearchResultsLimiter SearchResultsLimiter { get; set; }

        public SearchDataModel()
        {
        }
    }
}
