/*
 * Statistics modes; RealTime is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum TwilioStatisticsType
    {
        RealTime,
        Cumulative
    }
}
