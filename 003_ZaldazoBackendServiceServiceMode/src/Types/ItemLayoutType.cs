namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit and shared with the apps, so add layouts only at the end. Reordering or
    /// removing a member changes the number of every member after it, which the apps read.
    /// </summary>
    public enum ItemLayoutType
    {
        BigPicture, // Stores, Bundles
        Comfortable, // MedicalServices
        Compact, // MedicalServices
        CompactGrid,
        CompactNumbered, // Doctors
        Simple,
        Video,
        Plain, // For UserView
        PlainGrid,
        Category,// For UserView
        ReviewCompact,
        ReviewDetailed1,
        ReviewDetailed2,
        Footer, // For Landing
        Compact2, // Seach page - ZaldazoServivces
        Feature, //For Landing
        CompactInfo,
        CompactInfo2,
        FeatureSimple, // For Landing
        CardView, // For ItemsUserView
        CondensedSectioned, // For Latest Updates, ItemsUserView
        Condensed, // For Latest Updates
        Tag, // For Landing
        LargeTitle, // For Landing
        Comfortable2, // For Landing
        BigPicture2, // For Landing only
        BigPicture3, // For Landing only      
        Header,
        Tab,
        Search,
        QuickLinks,
        VerticalCategories,
        FooterV2,
        Rotator,
        Note,
        BannerAdvertisment,
        ForYou,
        GradientCard, // For the identity of gradient card in android side IMPORTANT, 
        VerticalCompact, 
        VerticalGrid,
        HorizontalGrid,
        LinearHorizontalGradient,
        Organization,
        SimpleConsultation,
        FooterV3,
        BannerCarousel,
        RoundedBox
    }
}
