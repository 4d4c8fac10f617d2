/*
 * Two GET deeplink requests whose properties all bind from path segments; neither declares a
 * response type, so the service decides what it returns.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/deeplink/{UriSchemePrefix}/{ItemEntity}/{ItemId}", "GET")]
    public class DeeplinkRequest
    {
        public string UriSchemePrefix { get; set; }
        public string ItemEntity { get; set; }
        public string ItemId { get; set; }
    }

    /// <summary>
    /// The {uriSchemePrefix} placeholder still fills UriSchemePrefix because route variables match
    /// case-insensitively; the Checkout segment must parse as a bool.
    /// </summary>
    [Route("/deeplinkclinic/{uriSchemePrefix}/{ItemEntity}/{ItemId}/{Checkout}/{Referralconsultationid}", "GET")]
    public class DeeplinkclinicRequest
    {
        public string UriSchemePrefix { get; set; }
        public string ItemEntity { get; set; }
        public string ItemId { get; set; }
        public bool Checkout { get; set; }
        public string Referralconsultationid { get; set; }
    }
}
