using System.Text.RegularExpressions;

namespace LorviRel
{
    public static class ChatMessageHelper
    {
        private static readonly Regex WebUrlRegex = new Regex(
            @"((https?|ftp)://|www\.)[^\s<>""']+[^\s<>""'.,;:!?)\]]",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>The web addresses in the text (with a scheme, or starting with www.), in order.</summary>
        public static MatchCollection GetRexMatchCollectionForWebUrls(string text)
        {
            return WebUrlRegex.Matches(text ?? string.Empty);
        }
    }
}
