namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit and mirrored in a table, so reordering breaks the stored values.
    /// </summary>
    public enum ClickActionType //I added here some values in tblClickActionType please if nay change in this enum please update it in the table as well
    {
        None,
        ExternalBrowserType,
        FullScreenVideoType,
        EmbeddedVideoType,
        InAppBrowserType,
        CategoryDetailType,
        DetailViewType,
        SearchItemType,
        SearchDetailViewType,
        InAppNavigationType,
        HomeViewType,
        DoNothing,
        ExternalOutAppWebLink,
        ExternalInAppWebLink,
        ExternalInAppMedicalCategory,
        ExternalInAppVideo,
        ExternalInAppFullScreenVideo,
        InAppDoctorProfile,
        InAppSearchTag,
        InAppSearchUsecase,
        InAppNavigatable,
        NavigateSLug
    }
}
