/*
 * Payment action stages fixed at 1 to 5; an unset value, 0, names none.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum ExternalPaymentActionTypeEnum
    {
        Initialized   = 1,
        PaymentConfirmed   = 2,
        ServiceFulfilled   = 3,
        PaymentReversalRequest   = 4,
        RefundedByAdmin   = 5,
    }
}
