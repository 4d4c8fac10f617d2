/*
 * Editor modes; New is 0, so an unset value means creation.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum EditModeDto
    {
        New,
        Edit
    }
}
