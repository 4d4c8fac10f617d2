/*
 * Attributes of a Twilio worker: user name, id and phone, display name, gender, spoken languages
 * as an array, specialty and the worker SID.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class TwilioWorkerAttributesDto
    {
        public string UserName { get; set; }
        public int UserId { get; set; }
        public string Phone { get; set; }
        public string Name { get; set; }
        public string Gender { get; set; }
        public string[] Languages { get; set; }
        public string Specialty { get; set; }
        public string WorkerSid { get; set; }
    }

}
