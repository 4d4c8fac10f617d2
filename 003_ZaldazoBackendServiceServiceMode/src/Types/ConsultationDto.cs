/*
 * Flat summary of one consultation as listed in ConsultationPagingDto: the parties' names,
 * category, creation date, price with currency, refund status and promo code. RefundedDate is
 * nullable, so a row that is not refunded can leave it empty next to the Refunded flag.
 */
using System;
 
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
	public class ConsultationDto
    {
        public int ConsultId { get; set; }

        public string LastState { get; set; }
        public string DoctorFullName { get; set; }
        public string CustomerFullName { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public DateTime CreationDate { get; set; }
        public float FinalPrice { get; set; }
        public string Currency { get; set; }
        public bool Refunded { get; set; }
        public DateTime? RefundedDate { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string Promocode { get; set; }
    }




}
