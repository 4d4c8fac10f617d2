/*
 * Reset steps: One and Two alias Step1 (0) and Step2 (1), while Second is 3.
 */
namespace Zaldazo.Backend.Service.ServiceModel
{
    public enum PasswordResetStep
    {
        Step1,
        Step2,
        Step3,
        Second,
        One = Step1,
        Two = Step2
    }
}
