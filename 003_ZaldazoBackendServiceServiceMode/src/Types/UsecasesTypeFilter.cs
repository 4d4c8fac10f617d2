namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public enum UsecasesTypeFilter //IN DB I have values in tblUsecasesTypeFilter. Please update the Database as well and enum if things change
    {
        /// <summary>
        /// Declared out of numeric order, with Service 3 and Disease 2, so go by the value rather
        /// than the position.
        /// </summary>
        None = 0,
        IssueOrSymptom = 1,
        Service = 3,
        Disease = 2
    }
}
