/*
 * Area filter with fixed, non-contiguous numbers; 0 names no member.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum HomeAreaFilterOption
    {
        Riyadh = 1,
        Dammam = 135,
        KhamisMushait = 138,
        Jeddah=172
    }
}
