/*
 * Consultation state filters; All is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum ConsultationStateFilter
    {
        All,
        New,
        Open,
        Closed,
        NewAndOpen
    }
}
