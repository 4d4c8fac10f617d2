namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// View types of BigPictureCellAdapter rows.
    /// </summary>
    public enum ItemViewType
    {
        TypeOfCareViewType = 0,
        UserServicesViewType = 1,
        InsuranceProviderViewType = 2,
        BigPictureViewType = 3
    }
}
