/*
 * Order id, last state and refund flag; a null Refunded means the flag was never set.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ConsultationOrderDto
    {
        public string Id { get; set; }
        public string LastState { get; set; }
        public Boolean? Refunded { get; set; }
        public ConsultationOrderDto() { }
    }
}
