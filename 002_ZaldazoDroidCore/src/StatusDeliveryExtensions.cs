/*
 * Extension methods that turn a message delivery status or a consultation state into a display
 * string.
 */
using LorviRel;
using Zaldazo.Backend.Service.ServiceModel;

namespace Zaldazo.Droid.Core
{
    public static class StatusDeliveryExtensions
    {
        public static string ToFriendlyString(this DeliveryStatusType me)
        {
            switch (me)
            {
                case DeliveryStatusType.Pending:
                    {
                        return "Pending";
                    }
                case DeliveryStatusType.Sent:
                    {
                        return "Sent";
                    }
                case DeliveryStatusType.Delivered:
                    {
                        return "Delivered";
                    }
                case DeliveryStatusType.Read:
                    {
                        return "Read";
                    }
                // Failed shows as "Error", the same text as the default branch.
                case DeliveryStatusType.Failed:
                    {
                        return "Error";
                    }

                // Reached by any value outside the five named cases, such as an undefined number
                // cast to DeliveryStatusType.
                default:
                    {
                        return "Error";
                    }

            }
        }

        /// <summary>
        /// The state's name, which is how the server writes consultation states.
        /// </summary>
        public static string ToFriendlyString(this ConsultationState me)
        {
            // An undefined numeric value has no name, so ToString gives the number as text, for
            // example "7".
            return me.ToString();
        }
    }

}
