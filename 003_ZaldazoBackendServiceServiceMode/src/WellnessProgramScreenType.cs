/*
 * Wellness program screens 0 to 4, ProductInfo first, PaymentInfo last.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum WellnessProgramScreenType
    {
        ProductInfo,
        ProvidersFilter,
        ProviderDetails,
        SelectAppointmentTime,
        PaymentInfo
    }
}
