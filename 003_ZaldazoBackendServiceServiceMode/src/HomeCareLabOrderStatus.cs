/*
 * Home lab order states with fixed numbers: 0 to 5 cover creation through fulfilment, and 6 to 9
 * record which side canceled. Fixed values survive reordering.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum HomeCareLabOrderStatus
    {
        RequestOrderCreated = 0,
        RequestOrderProviderPending = 1,
        RequestOrderProviderFullfilled = 2,
        RequestOrderPendingConsultationDispatch = 3,
        RequestOrderConsultationDispatched = 4,
        RequestOrderFullfilmentComplete = 5,
        RequestOrderCanceledByCustomerZaldazoSide = 6,
        RequestOrderCanceledByCustomerProviderSide = 7,
        RequestOrderCanceledByZaldazo = 8,
        RequestOrderCanceledByProvider = 9
    }
}
