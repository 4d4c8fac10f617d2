/*
 * An OpenTok video session id paired with a token for that session.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class OpenTokVideoChannelDto
    {
        public string SessionId { get; set; }
        public string Token { get; set; }

        public OpenTokVideoChannelDto() { }
    }
}
