/*
 * Holds one refund: id, amount and reason as strings, an optional creation time, and the refunded
 * items.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    public class Refund
    {
        public string Id { get; set; }
        public string Amount { get; set; }
        public string Reason { get; set; }
        public System.DateTime? Created_At { get; set; }
        public List<Item> Items { get; set; }
    }
}
