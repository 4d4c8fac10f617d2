/*
 * Request shapes for two POSTed call-bridging endpoints. One takes only the caller; the
 * peer-to-peer one also takes a target and a call sid.
 */
using System;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/TwilioCC/BridgeCustomerWithDoctorTwiML", "POST")]
    public class TwiMLGenerateRequest 
    {
        public String Caller { get; set; }
    }

    [Route("/TwilioCC/BridgePeer2PeerTwiML/", "POST")]
    public class TwiMLP2PGenerateRequest
    {
        public String Caller { get; set; }
        public String Target { get; set; }

        public String CallSid { get; set; }
    }
}
