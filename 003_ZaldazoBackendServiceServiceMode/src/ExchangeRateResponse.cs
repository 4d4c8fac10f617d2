/*
 * Errors has no initializer, so it is null unless the service fills it.
 */
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class ExchangeRateResponse
    {
        public List<string> Errors { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
