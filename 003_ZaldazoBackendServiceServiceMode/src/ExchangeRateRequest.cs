/*
 * A POST with no fields at all that triggers an exchange rate update.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Currencies/ExchangeRate/Update", "POST")]
    public class ExchangeRateRequest : IReturn<ExchangeRateResponse>
    {
    }
}
