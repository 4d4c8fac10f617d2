/*
 * Answer to a client version check, holding only the response status.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class ClientVersionCheckResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }
}
