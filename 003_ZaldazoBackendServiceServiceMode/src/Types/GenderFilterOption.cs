namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Any is 0 here, so the numbers differ from GenderTypeFilter.
    /// </summary>
    public enum GenderFilterOption //I added here values in tblGenderFilterOption.
    {
        Any,
        Male,
        Female
    }
}
