/*
 * A user's subscription record. It holds plan, price, VAT and currency, status and payment method,
 * and provider-specific card and transaction ids. Billing dates, cancellation and suspension,
 * failed-charge tracking, bonus consults and audit times come with it. Most dates and references
 * are nullable, so a missing value stays null rather than a default.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class SubscriptionDto
    {
        public int SubscriptionId { get; set; }             
        public int UserAuthId { get; set; }                 
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public int? OrderItemId { get; set; }               
        public int? SubscriptionPlanProductId { get; set; } 
        public float? AppliedVATValue { get; set; }         
        public float? SubscriptionPrice { get; set; }       
        public int CurrencyId { get; set; }                
        public int? CurrencyExchangeRateId { get; set; }    
        public string SubscriptionCurrency { get; set; }    
        public bool WithFreeTrial { get; set; }             
        public DateTime? SubscriptionDate { get; set; }     
        public string SubscriptionStatus { get; set; }      
        public string PaymentMethod { get; set; }           
        /// <summary>
        /// The HP_ and TP_ ids are independent nullable values; nothing here requires either pair
        /// to be set.
        /// </summary>
        public int? HP_CreditCardId { get; set; }             
        public int? HP_LastTransactionId { get; set; }        
        public string TP_SubscriptionContractId { get; set; } 
        public int? TP_LastTransactionId { get; set; }        
        public int? LastFinancialTransactionId { get; set; }            
        public DateTime? LastPaymentDate { get; set; }      
        public DateTime? NextPaymentDate { get; set; }      
        /// <summary>
        /// isCanceled is a plain bool kept apart from SuspensionDate and SuspensionReason, so
        /// either state can be recorded without the other.
        /// </summary>
        public bool isCanceled { get; set; }                
        public DateTime? SuspensionDate { get; set; }       
        public string SuspensionReason { get; set; }        
        /// <summary>
        /// A fresh object starts with zero failed charges and no last failed attempt.
        /// </summary>
        public int LastBillingCycleFailedChargesCount { get; set; } = 0;
        public DateTime? LastBillingCycleLastFailedChargeTrial { get; set; } = null;
        public string Notes { get; set; }                   
        public DateTime? SubscriptionCreated { get; set; }  
        public DateTime? SubscriptionModified { get; set; } 
        public string CultureName { get; set; }             
        public int PaymentProviderId { get; set; }          
        /// <summary>
        /// Nullable, so null stays distinct from zero bonus consults.
        /// </summary>
        public int? BonusConsults { get; set; }
        
        public SubscriptionDto() { }
    }
}
