/*
 * Experience ranges numbered 1 to 7 starting from From1To5; 0 names none.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum YearsOfExperienceFilter
    {
        From1To5 = 1,
        From6To10,
        From11To15,
        From16To20,
        From21To25,
        From26To30,
        Above30To50
    }
}
