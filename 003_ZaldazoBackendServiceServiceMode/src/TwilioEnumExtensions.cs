/*
 * Extension methods that turn enum values into the strings used elsewhere. Call and statistics
 * types map to their member names, and reservation statuses map to lowercase words. Activity
 * statuses map to one of two fixed identifier sets, chosen by an isProduction flag. In every
 * method an unlisted value falls through to an empty string, which callers must be ready to
 * receive.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Zaldazo WorkSpace

    #region WorkSpace Attributes

    public static class TwilioEnumExtensions
    {
        /// <summary>
        /// Peer2Peer and ContactCenter map to their own member names; any other value, such as an
        /// undefined cast, gives "".
        /// </summary>
        public static string ToFriendlyString(this VoIPCallTypes me)
        {
            switch (me)
            {
                case VoIPCallTypes.Peer2Peer:
                    return "Peer2Peer";
                case VoIPCallTypes.ContactCenter:
                    return "ContactCenter";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each listed status has one fixed identifier for production and another for every other
        /// environment, so passing the wrong flag silently yields the other environment's
        /// identifier. An unlisted status gives "".
        /// </summary>
        public static string ToFriendlyString(this ActivityStatus me, bool isProduction)
        {
            switch (me)
            {
                case ActivityStatus.Offline:
                    if (!isProduction)
                        return "WAf9e459e05a9ee16a2429573ae541a94e";
                    else
                        return "WAcdb3f9034e02b962ce5abfdc5bc909bb";
                case ActivityStatus.Idle:
                    if (!isProduction)
                        return "WA99fc76258e76d1d57236eea53b881004";
                    else
                        return "WAa9ec83cd5d552d4169a9a3b92b2be7d4";
                case ActivityStatus.Busy:
                    if (!isProduction)
                        return "WAcf5db7c334cd9a19602fe7a1300b1894";
                    else
                        return "WA683d113b2d079bc6158ed2f3d69ad612";
                case ActivityStatus.Reserved:
                    if (!isProduction)
                        return "WA3418d16727c0e6f48d94f1e1d196680a";
                    else
                        return "WA673981aa7f5a0d0704ccc310c85c8d6c";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lowercase forms of the status. Note that Timedout maps to "timeout", not "timedout".
        /// </summary>
        public static string ToFriendlyString(this ReservationStatus me)
        {
            switch (me)
            {
                case ReservationStatus.Accepted:
                    return "accepted";
                case ReservationStatus.Pending:
                    return "pending";
                case ReservationStatus.Rejected:
                    return "rejected";
                case ReservationStatus.Timedout:
                    return "timeout";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same member-name mapping as the call-type overload, with "" as the fallback.
        /// </summary>
        public static string ToFriendlyString(this TwilioStatisticsType me)
        {
            switch (me)
            {
                case TwilioStatisticsType.RealTime:
                    return "RealTime";
                case TwilioStatisticsType.Cumulative:
                    return "Cumulative";
                default:
                    return "";
            }
        }
    }
    #endregion WorkSpace Attributes
    #endregion Zaldazo WorkSpace
}
