namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Arabic is 0 and the default.
    /// </summary>
    public enum LanguageFilterOption //Languages supported in filter.
    {
        Arabic,
        English
    }
}
