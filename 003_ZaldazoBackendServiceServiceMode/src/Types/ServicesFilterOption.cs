/*
 * Service filters; Doctors is 0, so an unset value filters doctors.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum ServicesFilterOption
    {
        Doctors,
        WellnessPrograms,
        HomeServices,
        AllMixOfThem
    }
}
