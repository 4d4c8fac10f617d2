/*
 * Care types fixed at 1 and 2 with lowercase names; 0 names none.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    //Medical =HomeMedicalCare(Insurance+Vip) Psychological=HomePsychologicalCare(VIP)
    public enum MedicalCareType
    {
        medical = 1,
        psychological=2
    }
}
