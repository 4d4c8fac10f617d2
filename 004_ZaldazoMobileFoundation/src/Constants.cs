namespace Zaldazo.Mobile.Foundation
{
    public static class Constants
    {
        /// <summary>
        /// Read by request-signing code elsewhere; it is public and mutable, so any caller can
        /// replace it.
        /// </summary>
        public static string HttpRequestSigningSecret = "<HTTP_REQUEST_SIGNING_SECRET>";

        /// <summary>
        /// Preference key under which the signed-in user's id is stored.
        /// </summary>
        public const string UserId = "UserId";
    }
}
