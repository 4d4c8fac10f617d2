/*
 * Cached OTP rate-limit state per request and mobile number: how many codes were sent, and the end
 * date.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class OtpRateLimitCachingDto
    {
        
        public string RequestId { get; set; }
        public string MobileNumber { get; set; }
        public int SentCount { get; set; }
        public DateTime EndDate { get; set; }
        public OtpRateLimitCachingDto() { }
    }
}
