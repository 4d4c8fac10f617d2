/*
 * User roles; Customer is 0, the value of an unset field.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum UserRole
    {
        Customer,
        Doctor,
        InvalidUser
    }
}
