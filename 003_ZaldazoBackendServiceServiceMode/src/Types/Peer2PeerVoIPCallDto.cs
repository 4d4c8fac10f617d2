/*
 * A direct VoIP call between two clients, holding id, name, info text and profile picture for both
 * caller and callee. It also carries the consultation id as a string and whether the caller is the
 * doctor.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class Peer2PeerVoIPCallDto
    {

        public string CallerClientId { get; set; }
        public string CallerName { get; set; }
        public string CallerInfo { get; set; }
        public string CallerProfilePic { get; set; }
        public string CalleeClientId { get; set; }
        public string CalleeName { get; set; }
        public string CalleeInfo { get; set; }
        public string CalleeProfilePic { get; set; }
        public string CallConsultId { get; set; }
        public bool isCallerDoctor { get; set; }

        public Peer2PeerVoIPCallDto() { }
    }
}
