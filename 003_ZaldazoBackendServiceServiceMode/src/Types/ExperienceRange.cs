/*
 * Holds an integer minimum and an integer maximum experience bound.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ExperienceRange
    {
        public int MinExperience { get; set; }
        public int MaxExperience { get; set; }
    }
}
