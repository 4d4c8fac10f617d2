/*
 * Admin GET that takes the cache provider name from the last path segment; the response holds only
 * a ResponseStatus for reporting errors.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Admin/Cache/Clear/{CacheProvider}", "GET")]
    public class ClearCacheRequest : IReturn<ClearCacheResponse>
    {
        public string CacheProvider { get; set; }
    }

    public class ClearCacheResponse :IHasResponseStatus
    {
       
        public ResponseStatus ResponseStatus { get; set; }
    }
}
