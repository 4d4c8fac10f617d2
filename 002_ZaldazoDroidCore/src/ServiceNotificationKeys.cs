namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Intent extra keys set by notifications that open a screen.
    /// </summary>
    public static class ServiceNotificationKeys
    {
        public const string ConsultationIdKey = "ConsultationId";
    }
}
