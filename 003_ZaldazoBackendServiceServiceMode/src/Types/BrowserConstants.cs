namespace Zaldazo.Backend.Service.Interfaces.Constants
{
    /// <summary>
    /// Addresses the browser DTOs build links from. The back end is reached through the local
    /// setting, so the base address is settable.
    /// </summary>
    public static class BrowserConstants
    {
        public static string ZaldazoBundleImagesBaseUrl { get; set; } = "http://127.0.0.1/bundles";
    }
}
