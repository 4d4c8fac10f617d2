using System.Collections.Generic;
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    public class ProductPurchaseResponse
    {
        public bool Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }

        public string QitafEarnPointsSuccessMsg { get; set; }
        public bool SmsPaymentError { get; set; }
        public ConsultationSessionDto ConsultationProduct { get; set; }

        public UserSubscriptionDto SubscriptionResult { get; set; }

        public InsuranceCashMemberPatientInsuranceDetailsDto
            InsuranceCashMemberPatientInsuranceDetails { get; set; }

        public bool isPurchaseRequestValid { get; set; }

        /// <summary>
        /// Null when no order was created, for example when the request failed validation.
        /// </summary>
        public int? OrderId { get; set; }

        public int? OrderItemId { get; set; }

        public string UserMsg { get; set; }

        public CheckOutResultReturnDataTypeEnum checkOutResultReturnDataTypeEnum { get; set; }
        public ConsultationCheckOutPayLoad consultationCheckOutPayLoad { get; set; }

        /// <summary>
        /// Loyalty-points note to show the buyer after a purchase paid with Qitaf points.
        /// </summary>
        public string QitafMessage { get; set; }
        /// <summary>
        /// Null when the server made no quantity check.
        /// </summary>
        public bool? ProductsPreReachedMinThresholdQuantity { get; set; }
        public List<ProductRemainingQuantityDto> ProductsReachToMaxQuantityAndRemainingHaveQuantity { get; set; }


    }

    /// <summary>
    /// A product of the order that reached its maximum quantity while others remain.
    /// </summary>
    public class ProductRemainingQuantityDto
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Token and transaction id that the client uses to continue an external checkout.
    /// </summary>
    public class ConsultationCheckOutPayLoad
    {
        public string RegistrationToken { get; set; }

        public int TransactionId { get; set; }
    }
}
