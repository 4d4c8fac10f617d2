/*
 * HeadersProps names the custom HTTP headers for campaign, media source and referring link, and
 * HeadersPropsDTO holds their matching values.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class HeadersPropsDTO
    {
        public string Campaign { get; set; }
        public string MediaSource { get; set; }
        public string ReferringLink { get; set; }
    }
    public static class HeadersProps
    {
        public static string Campaign = "X-Campaign";
        public static string MediaSource = "X-MediaSource";
        public static string ReferringLink = "X-ReferringLink";
    }
}
