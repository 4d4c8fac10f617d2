/*
 * Declares data shapes for webhook registration, an order-history entry and checkout details; none
 * of them holds logic.
 */
using ServiceStack;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    public class Header
    {
        public string title { get; set; }
        public string value { get; set; }
    }
    /// <summary>
    /// ServiceStack binds POST /tabby/startSession to RegisterwebhookRequest, and IReturn types its
    /// reply as RegisterwebhookResponse.
    /// </summary>
    [Route("/tabby/startSession", "POST")]

    public class RegisterwebhookRequest : IReturn<RegisterwebhookResponse>
    {
        public string url { get; set; }
        public bool is_test { get; set; }
        /// <summary>
        /// A single title/value pair rather than a list, so only one header can be carried.
        /// </summary>
        public Header header { get; set; }
    }

    public class RegisterwebhookResponse 
    {
        public string url { get; set; }
        public bool is_test { get; set; }
        /// <summary>
        /// The response repeats the request's three fields: url, test flag and header.
        /// </summary>
        public Header header { get; set; }
    }


    public class OrderHistoryDto
    {
        public DateTime Purchased_at { get; set; }
        public string Amount { get; set; }
        public string Phone { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }

    }

    public class TabbyCheckoutInfo
    {
        public int? ProviderId { get; set; }
        public DateTime? StartDate { get; set; }
        public float? AppliedVatValue { get; set; }
        /// <summary>
        /// Unlike the nullable VAT value and start date, FinalPrice is a plain float and reads 0
        /// when it is not set.
        /// </summary>
        public float FinalPrice { get; set; }
        public string CurrencyCode_en { get; set; }
        public string ZaldazoProductName { get; set; }
        public string ZaldazoProductCode { get; set; }
        public float DiscountValue { get; set; }
        public string WebUrl { get; set; }
        public int TransactionId { get; set; }
        public int LoyaltyLevel { get; set; }

        /// <summary>
        /// Defaults to the enum's zero value when not set.
        /// </summary>
        public PurchaseCategoryEnum ProductType { get; set; }



    }



}
