/*
 * Groups three product sections, one per payment product kind, into one object; any section left
 * unset stays null.
 */
using ServiceStack;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    public class Products
    {
        public CreditCardInstallment Credit_Card_Installments { get; set; }
        public Installment Installments { get; set; }
        public MonthlyBilling Monthly_Billing { get; set; }
    }
}
