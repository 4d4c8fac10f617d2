namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values are implicit by position, so inserting a member in the middle renumbers every member
    /// after it.
    /// </summary>
    public enum ConsultationState
    {
        SessionRequested,
        SessionAccepted,
        SessionRejected,
        SessionTimerEnded,
        SessionExtendedForTokenByDoctorRequest,
        SessionExtendedForFreeByDoctorRequest,
        SessionExtendedForTokenByUserRequest,
        SessionEndedByDoctor,
        SessionEndedByUser,
        SessionExtendedByUserFollowUpRequest,
        SessionEndedBySystem,
        SessionEndedBySystemUserConsumedAllExtensions
    }
}
