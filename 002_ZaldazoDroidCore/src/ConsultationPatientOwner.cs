/*
 * Says who a consultation is for; Unspecified is 0, the default value.
 */
namespace Zaldazo.Droid.Core;

public enum ConsultationPatientOwner
{
    Unspecified,
    Me,
    SomeoneElse
}
