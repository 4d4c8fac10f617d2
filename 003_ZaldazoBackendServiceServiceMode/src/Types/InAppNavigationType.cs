namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Values are implicit by position, so new members go at the end. A member marked not used
    /// still keeps its slot, so removing it would shift every member after it.
    /// </summary>
    public enum InAppNavigationType
    {
        None,
        ZaldazoAnyTimeService,
        ZaldazoAnyTimeServiceIntermediary,
        UserProfileScreen,
        SubscriptionPlansComparison,
        ConsultationsListingScreen,//For Product.For each product you have ConsultationsListingPageId & ConsultationsListingWillShowRequestServicePage. Product means any time is not included. You may filter by consultion type
        //but HomeCareLab will be resolved as WaitingPage and wellness will be resolved as WitingPage. bicause we can only filter LaboratoryTest,AnyTimePharmacyOrder,AnyTimeMedicalEquipmentRental
        BundleConsultationDetailScreen,
        ZaldazoFooterServices,
        ConsultationDetailScreen,
        TabbyPromo,
        InvalidNavigation, //NOT USED
        FreeConsultation,
        CareTypeSerivces,
        MyConsultations,
        IndividualConsultation,
        HelplineDialer,
        ConsultationDetail,
        InAppConsultation,
        MessagingConsultation,
        BundleConsultation,
        FAQScreen,
        AnyTimeConsultation,
        Intermediary,
        Subscription
    }
}
