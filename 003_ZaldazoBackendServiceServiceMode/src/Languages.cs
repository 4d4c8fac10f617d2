/*
 * Languages with English as 0; AppSupportedLanguage numbers them differently.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum Languages
    {
        English,
        Arabic,
        Turkish
    }
}
