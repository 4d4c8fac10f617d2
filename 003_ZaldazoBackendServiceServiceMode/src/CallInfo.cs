/*
 * Request and reply contract for a GET lookup of one call: the CallSid path segment selects the
 * call, and the reply returns its Peer2PeerVoIPCallDto.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Call Info

    //
    // Get Call Info by CallSid
    // 
    [Route("/TwilioCC/Calls/Info/{CallSid}", "GET")]
    public class CallInfoRequest : IReturn<CallInfoResponse>
    {
        /// <summary>
        /// Bound from the {CallSid} segment of the route.
        /// </summary>
        public string CallSid { get; set; }
    }

    public class CallInfoResponse : IHasResponseStatus
    {
        public Peer2PeerVoIPCallDto Result { get; set; }
        /// <summary>
        /// Stays null on success unless set; ServiceStack fills it with error details when the
        /// request fails.
        /// </summary>
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
}
