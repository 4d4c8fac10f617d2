namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum UsecasesFilter //IN DB I have values in tblUsecasesFilter. Please update the Database as well and enum if things change
    {
        /// <summary>
        /// None is 0 and the default.
        /// </summary>
        None,
        DoctorSearched,
        DoctorSuggested,
        DoctorAssociated
    }
}
