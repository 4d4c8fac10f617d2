/*
 * Supported languages; Ar and Tr alias Arabic (0) and Turkish (1).
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum AppSupportedLanguage
    {
        Arabic,
        Turkish, 
        English,
        Ar = Arabic,
        Tr = Turkish
    }
}
