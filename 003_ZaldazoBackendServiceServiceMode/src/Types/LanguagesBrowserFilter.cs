namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit, so keep the existing order and append new languages at the end.
    /// </summary>
    public enum LanguagesBrowserFilter //All speaked languages based on Geo Location
    {
        Arabic,
        English,
        Turky,
        French,
        Deutsch,
        Urdu,
        Swedish,
        Hindi,
        Spanish,
        Italy,
        Russain,
        Chinese,
        Korean,
        Japanese
    }
}
