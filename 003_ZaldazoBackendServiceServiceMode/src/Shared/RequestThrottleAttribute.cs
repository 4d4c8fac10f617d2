/*
 * Stores a request limit and a time window given in whole minutes; the attribute only holds these
 * values and enforces nothing itself.
 */
using System;
namespace Zaldazo.Backend.Service.ServiceModel.Shared
{
    public class RequestThrottleAttribute : Attribute
    {
        public RequestThrottleAttribute(int requestLimit, int minutes)
        {
            RequestLimit = requestLimit;
            ThrottleDuration = TimeSpan.FromMinutes(minutes);
        }

        public int RequestLimit { get; }
        public TimeSpan ThrottleDuration { get; }
    }
}
