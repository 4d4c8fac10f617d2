/*
 * Two GET routes, one long and one short, both bind the segment to AppointmentId; IReturnVoid
 * means no response body.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Calendar/CreateAppointmentItem/{AppointmentId}", "GET")]
    [Route("/Calendar/{AppointmentId}", "GET")]
    public class CreateAppointmentItem : IReturnVoid
    {
        public string AppointmentId { get; set; }
    }
}
