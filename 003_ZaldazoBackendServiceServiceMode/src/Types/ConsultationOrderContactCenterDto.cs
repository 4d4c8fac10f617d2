/*
 * Order id, last state and refund flag; both strings default to empty rather than null.
 */
using ServiceStack.DataAnnotations;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ConsultationOrderContactCenterDto
    {
        public string Id { get; set; } = "";
        public string LastState { get; set; } = "";
        public bool Refunded { get; set; }
        public ConsultationOrderContactCenterDto() { }
    }
}
