/*
 * Holds one shared navigator in a static, settable property, next to a base navigator whose
 * navigation methods are all virtual and empty. Calls through the base type do nothing until a
 * subclass that overrides the wanted methods is assigned to the property. Callers reach the
 * navigator only through that property.
 */
using Android.Content;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;

namespace Zaldazo.Droid.Core
{
    public static class BrowserNavigatorHelper
    {
        /// <summary>
        /// This is null until something assigns it, so calling a method through it before then
        /// throws.
        /// </summary>
        public static BrowserNavigatorBase Navigator { get; set; }
    }

    public class BrowserNavigatorBase
    {
        public BrowserNavigatorBase() { }

        public virtual void NavigateToDoctorProfile(Context context, SectionItemViewModel model) { }

        public virtual void SubscriptionPlansComparison(Context context, int docId) { }

        public virtual void NavigateToZaldazoAnyTimeService(Context context, int docId) { }

        public virtual void NavigateToZaldazoAnyTimeServiceIntermediary(Context context, int docId) { }
        public virtual void NavigateToZaldazoFooterServices(Context context, int docId) { }
        public virtual void NavigateToUserProfileScreen(Context context, int docId) { }

        public virtual void NavigateToUsecasesScreen(Context context, UsecasesTypeFilter usecaseType) { }

        /// <summary>
        /// A call that passes only a context binds to this overload, because the
        /// AdvancedSearchDataModel overload has no default and so cannot match.
        /// </summary>
        public virtual void NavigateToSearchScreen(Context context, string encodedsearchDataModel = null) { }

        public virtual void NavigateToSearchScreen(Context context, AdvancedSearchDataModel searchDataModel) { }

        public virtual void NavigateToMyConsultationScreen(Context context) { }

        public virtual void NavigateToMyTabbyPromoScreen(Context context, SectionViewModel section, SectionItemViewModel model) { }

    }
}
