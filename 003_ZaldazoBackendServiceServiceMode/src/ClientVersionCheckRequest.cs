/*
 * Declares a GET contract whose only input is a string-to-string Metadata dictionary, which stays
 * null when none is sent.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Clients/Versions/", "GET")]
    public class ClientVersionCheckRequest : IReturn<ClientVersionCheckResponse>
    {
        public Dictionary<string, string> Metadata { get; set; }
    }
}
