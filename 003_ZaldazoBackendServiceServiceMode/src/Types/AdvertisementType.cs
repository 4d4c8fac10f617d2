/*
 * Advertisement kinds 1 to 6, with Curabot taking 4; 0 names none.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum AdvertisementType
    {
        Bundle=1,
        HomeLab=2,
        WellnessProgram=3,
        Curabot,
        WellnessPrograms,
        QualityPoll
    }
}
