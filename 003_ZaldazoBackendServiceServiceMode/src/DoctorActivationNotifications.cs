/*
 * Request DTOs for doctor activation and rejection GETs, each carrying only the doctor's id in
 * DocId.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Doctors/Activation/", "GET")]
    public class DoctorVerifiedNotificationRequest
    {
        public int DocId { get; set; }
    }

    [Route("/Doctors/Rejection/", "GET")]
    public class DoctorRejectedNotificationRequest
    {
        public int DocId { get; set; }
    }
}
