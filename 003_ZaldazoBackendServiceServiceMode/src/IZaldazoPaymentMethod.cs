/*
 * Shape a payment method exposes: a read-only method type, plus a settable flow and enabled flag.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public interface IZaldazoPaymentMethod
    {
        ServiceModel.PaymentMethods PaymentMethodeType { get; }
        PaymentFlow PaymentFlowType { get; set; }
        bool isEnabled { get; set; }
    }
}
