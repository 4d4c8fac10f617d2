/// <summary>
/// Credit Card When Buying a product
/// </summary>
namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Payment method that carries a card saved by an earlier call. PaymentMethodeType is fixed to
    /// CreditCard and has no setter, so serializers cannot change it.
    /// </summary>
    public class CreditCard : IZaldazoPaymentMethod
    {
        /// <summary>
        /// Lowercase name is part of the serialized contract, so renaming it changes the wire field
        /// name.
        /// </summary>
        public bool isEnabled { get; set; }
        
        public PaymentFlow PaymentFlowType { get; set; }

        /// <summary>
        /// Read-only and always CreditCard, so code that checks the method type can rely on it for
        /// this class.
        /// </summary>
        public PaymentMethods PaymentMethodeType
        {
            get
            {
                return PaymentMethods.CreditCard;
            }
        }

        /// <summary>
        /// Processed From a Previous Service Call
        /// </summary>
        public CreditCardDto CardDetails { get; set; }


        /// <summary>
        /// This is the Providers Fees that calculated when some one user use 3D Security to pay.
        /// </summary>
        public float ProviderFees { get; set; }
    }
}
