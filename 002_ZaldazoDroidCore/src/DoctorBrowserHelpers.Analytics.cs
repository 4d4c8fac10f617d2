/*
 * Maps a tap on a browser card to one analytics event with a property bag, and sends it.
 * TrackClickEvents first fills properties common to every event: the page name from
 * GetControllerUserFriendlyName, the section title and info, the app language and the stored user
 * id. It then picks an event from the section slug, in some branches narrowed by item id,
 * PrimaryEntityId, ParentSlug or the isSeeAll flag, and adds properties for that slug. If no
 * branch picks an event, nothing is sent. Any exception is logged and swallowed, so a tracking
 * failure never reaches the caller's navigation code.
 */
using Android.Content;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation.CommonModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public static partial class DoctorBrowserHelpers
    {
        /// <summary>
        /// Called from the click handlers with the tapped section and item; isSeeAll separates a
        /// "view all" tap from a tap on a single card in the sections that track both.
        /// </summary>
        public static void TrackClickEvents(SectionViewModel sectionModel, SectionItemViewModel model, Context context, bool isSeeAll = false)
        {
            try
            {
                // Nullable so that "no matching event" can be told apart from a real value; the
                // check before sending relies on this.
                AnalyticsEvent? eventToTrack = null;


                // Holds the keys every event carries; branches below add or overwrite keys on the
                // same dictionary before it is sent.
                var viewModelEventProperties = new Dictionary<string, Object>
                {
                    { "PageName", GetControllerUserFriendlyName(context,sectionModel,model)},
                    { "SourceTitle",sectionModel.Title},
                    { "SourceInfo", sectionModel.Info },
                    { "Language", Globalization.CurrentAppLanguage }
                };

                // Read once and attached under "User ID" for every event, whichever branch runs.
                int uId = AppPreferencesHelper.GetInt(UserPreferenceKeys.UserId);

                // A null item is tolerated here: the ItemId and ItemTitle keys are then left out.
                if (model != null)
                {
                    viewModelEventProperties["ItemId"] = model.Id;
                    viewModelEventProperties["ItemTitle"] = model.TitleText;
                }

                viewModelEventProperties["User ID"] = uId;

                //Type Of Care
                if (sectionModel.Slug == "type_of_care")
                {
                    //Medical,Psychological
                    if (model.PrimaryEntityId == 1)
                        eventToTrack = AnalyticsEvent.ClickedMedicalCareCard;
                    else if (model.PrimaryEntityId == 2)
                        eventToTrack = AnalyticsEvent.ClickedPsychologicaCareCard;
                }
                //Home Visit
                else if (sectionModel.Slug == "user_services")
                {
                    //Specialist Home
                    if (model.Id == 1)
                        eventToTrack = AnalyticsEvent.ClickedSpecialistHomeButton;
                    else if (model.Id == 2)
                        eventToTrack = AnalyticsEvent.ClickedHomeVisitCard;
                    else if (model.Id == 3)
                        eventToTrack = AnalyticsEvent.ClickedViewBundlesBrowser;
                }
                //Care Services
                else if (sectionModel.Slug == "care_services")
                {
                    //Psychological Services
                    if (model.PrimaryEntityId == 2 && sectionModel.ParentSlug == "type_of_care")
                    {
                        //View Psychology Clinics
                        if (model.Id == 1)
                            eventToTrack = AnalyticsEvent.ClickedViewPsychClinic;
                        //Psychology and Wellness Programs
                        if (model.Id == 3)
                            eventToTrack = AnalyticsEvent.ClickedPsychologyWellnessProgramsCard;
                    }
                    //Medical Services
                    else if (model.PrimaryEntityId == 1 && sectionModel.ParentSlug == "type_of_care")
                    {
                        //Medical and Wellness Programs
                        if (model.Id == 3)
                            eventToTrack = AnalyticsEvent.ClickedMedicalProgramsCard;
                        // Item 2 under medical type of care sends the same home-visit event as
                        // item 2 in the user_services section.
                        if (model.Id == 2)
                            eventToTrack = AnalyticsEvent.ClickedHomeVisitCard;
                    }
                    else if (sectionModel.ParentSlug == "user_services")
                    {
                        // Under a user_services parent only PrimaryEntityId matters, not the item
                        // id. For example, PrimaryEntityId 2 gives the psychology programs event
                        // and any other value sends nothing.
                        if (model.PrimaryEntityId == 1)
                            eventToTrack = AnalyticsEvent.ClickedMedicalProgramsCard;
                        else if (model.PrimaryEntityId == 2)
                            eventToTrack = AnalyticsEvent.ClickedPsychologyProgramsCard;
                    }
                }
                //Care Services & Insurance Providers
                else if (sectionModel.Slug == "insp_doc")
                {
                    // Every card in this section sends the same event, with only the common and
                    // item keys.
                    eventToTrack = AnalyticsEvent.ClickedInsuranceProviderCard;
                }
                //Categories
                else if (sectionModel.Slug == "ctgrs")
                {
                    eventToTrack = AnalyticsEvent.ClickedSpecialtyCard;
                    if (model != null)
                    {
                        // Repeats the item id under a second key name next to ItemId.
                        viewModelEventProperties["Specialty Id"] = model.Id;
                    }

                }
                //Home Visit
                else if (sectionModel.Slug == "home_care_bunl")
                {
                    eventToTrack = AnalyticsEvent.ClickedCityCard;
                }
                //For you clinics
                else if (sectionModel.Slug == "for_you_fv_docs" || sectionModel.Slug == "for_you_doc")
                {
                    // A "view all" tap sends a separate event with no doctor keys; a card tap adds
                    // the doctor's name and id.
                    if (isSeeAll == true)
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouClinicsViewAll;
                    }
                    else
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouClinicCard;
                        if (model != null)
                        {
                            viewModelEventProperties["Doctor name"] = model.TitleText;
                            viewModelEventProperties["Doctor Id"] = model.Id;
                            // Clinic specialty is added only for CompactItemVM items, taken from
                            // their InfoText; other item types omit the key.
                            if (model is CompactItemVM) viewModelEventProperties["Clinic specialty"] = (model as CompactItemVM).InfoText;
                        }
                    }

                }
                //Sugessted Doctors
                else if (sectionModel.Slug == "sb_spcltis")
                {
                    // A "view all" tap in this section leaves eventToTrack null, so nothing is
                    // sent.
                    if (!(isSeeAll == true))
                    {
                        eventToTrack = AnalyticsEvent.DoctorCardClicked;
                        if (model != null)
                        {
                            viewModelEventProperties["Doctor name"] = model.TitleText;
                            viewModelEventProperties["Doctor Id"] = model.Id;
                            // The section title is stored under both specialty keys.
                            viewModelEventProperties["Clinic specialty"] = sectionModel.Title;
                            viewModelEventProperties["Specialty"] = sectionModel.Title;
                        }
                    }

                }
                // For You wellness Program
                else if (sectionModel.Slug == "for_you_wllnss_Pgrms")
                {
                    // Same split as the other for-you sections: one event for "view all" and one
                    // for a card carrying the bundle name.
                    if (isSeeAll == true)
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouProgramsViewAll;
                    }
                    else
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouProgramCard;
                        if (model != null)
                        {
                            viewModelEventProperties["Bundle name"] = model.TitleText;
                        }
                    }

                }
                //Wellness Programs
                else if (sectionModel.Slug == "wllnss_Pgrms")
                {
                    // Set before the isSeeAll split, so both the view-all event and the card event
                    // carry it.
                    viewModelEventProperties["Specialty"] = sectionModel.Title;

                    if (isSeeAll == true)
                    {
                        eventToTrack = AnalyticsEvent.WellnessprogramcardViewAll;
                    }
                    else
                    {
                        eventToTrack = AnalyticsEvent.Wellnessprogramcardclicked;
                        if (model != null)
                        {
                            viewModelEventProperties["Wellness program ID"] = model.Id;
                            viewModelEventProperties["Bundle name"] = model.TitleText;
                            viewModelEventProperties["Price"] = model.ProductPriceTitle;
                        }
                    }

                }
                //for You Bundle
                else if (sectionModel.Slug == "for_you_bunl")
                {
                    if (isSeeAll == true)
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouBundlesViewAll;
                    }
                    else
                    {
                        eventToTrack = AnalyticsEvent.ClickedForYouBundleCard;
                        if (model != null)
                        {
                            viewModelEventProperties["Bundle name"] = model.TitleText;
                        }
                    }
                }
                //Bundle visit
                else if (sectionModel.Slug == "bunls")
                {
                    // As with wellness programs, Specialty is added before the split so both
                    // events include it.
                    viewModelEventProperties["Specialty"] = sectionModel.Title;

                    if (isSeeAll == true)
                    {
                        eventToTrack = AnalyticsEvent.BundlescardViewAll;
                    }
                    else
                    {
                        eventToTrack = AnalyticsEvent.Bundlescardclicked;
                        if (model != null)
                        {
                            viewModelEventProperties["Bundle ID"] = model.Id;
                            viewModelEventProperties["Bundle name"] = model.TitleText;
                            viewModelEventProperties["Price"] = model.ProductPriceTitle;
                        }
                    }

                }
                //Home Lab Requests
                else if (sectionModel.Slug == "lab_bunl_city")
                {
                    // The card branch reads the item without a null check, so it expects a
                    // non-null model; a "view all" tap sends nothing.
                    if (!(isSeeAll == true))
                    {
                        eventToTrack = AnalyticsEvent.Labrequestcardclicked;
                        viewModelEventProperties["Lab request ID"] = model.Id;
                        viewModelEventProperties["Bundle name"] = model.TitleText;
                        // Area name and id come from the section, not the item.
                        viewModelEventProperties["Area"] = sectionModel.Title;
                        viewModelEventProperties["Area Id"] = sectionModel.Id;
                        viewModelEventProperties["Price"] = model.ProductPriceTitle;
                    }
                }
                //Use cases
                else if (sectionModel.Slug == "frqnt_cmplnts" || sectionModel.Slug == "usecases" || sectionModel.Slug == "diseases" || sectionModel.Slug == "diseases" || sectionModel.Slug == "dctr_srvcs")
                {
                    eventToTrack = AnalyticsEvent.ClickedUseCase;
                    if (model != null)
                    {
                        viewModelEventProperties["Frequent symptom name"] = model.TitleText;
                    }
                    // Default category is the section title; the search below may replace it with
                    // a parent item's title.
                    viewModelEventProperties["Category"] = sectionModel.Title;

                    // Scans the section's items for one whose InnerItems hold an entry with the
                    // clicked item's SecondaryId. For example, a clicked symptom with SecondaryId
                    // 7 nested under item "Skin" makes Category "Skin". The scan stops at the
                    // first such item, and if none matches the section title stays.
                    if (sectionModel.ModelList != null && sectionModel.ModelList.Count > 0)
                    {
                        foreach (var item in sectionModel.ModelList)
                        {
                            if (item.InnerItems != null && item.InnerItems.Count > 0)
                            {
                                // Takes the first inner entry with the same SecondaryId; only
                                // whether one exists matters here.
                                var innerItem = item.InnerItems.Where(a => a.SecondaryId == model.SecondaryId).FirstOrDefault();
                                if (innerItem != null)
                                {
                                    viewModelEventProperties["Category"] = item.TitleText;
                                    break;
                                }
                            }

                        }
                    }



                }
                // Hospital
                else if (sectionModel.Slug == "clnc_hosp")
                {
                    // Clinic name is added only when an item was passed.
                    eventToTrack = AnalyticsEvent.ClickedHospitalCard;
                    if (model != null)
                    {
                        viewModelEventProperties["Clinic name"] = model.TitleText;
                    }
                }

                else if (sectionModel.Slug == "instant_consultation")
                {
                    // Sent for any tap in this section, with the item's id and title if present.
                    eventToTrack = AnalyticsEvent.Urgentcarebannerclicked;
                }
                else if (sectionModel.Slug == "qck_lnks" && model != null)
                {
                    // Quick link id 1 is contact support and id 2 is FAQ; any other id, or a null
                    // item, sends nothing.
                    if (model.Id == 1)
                    {
                        eventToTrack = AnalyticsEvent.Quicklinkcontactsupportbuttonclicked;
                    }
                    else if (model.Id == 2)
                    {
                        eventToTrack = AnalyticsEvent.QuicklinkFAQclicked;
                    }
                }




                // Sends only when a branch chose an event; the enum value's Description() supplies
                // the event name string.
                if (eventToTrack != null)
                    Analytics.Track(eventToTrack.Value.Description(), viewModelEventProperties);
            }
            catch (Exception Ex)
            {
                // Logged only, so the click action that called this still runs.
                Logger.LogException(Ex);
            }
        }
        /// <summary>
        /// Gives the screen name used as PageName, going by the activity type of context and, for
        /// tabbed home screens, the selected tab.
        /// </summary>
        public static string GetControllerUserFriendlyName(Context context, SectionViewModel sectionModel, SectionItemViewModel sectionItemModel)
        {
            // Tab 0 is Discovery and tab 1 is Search; any other tab falls through to the checks
            // below and then to the type name.
            if (context is HomeTabBarActivityBase)
            {
                if ((context as HomeTabBarActivityBase).viewPager.CurrentItem == 0)
                {
                    return "Discovery";
                }
                else if ((context as HomeTabBarActivityBase).viewPager.CurrentItem == 1)
                {
                    return "Search";
                }
            }
            // Dynamic render screens are named from the section: care_services under type_of_care
            // uses the item's PrimaryEntityId, and any section whose parent is user_services gets
            // one fixed name.
            if (context is BrowserDynamicRenderActivity)
            {
                // Reads sectionItemModel without a null check in this case, so a null item would
                // throw here; the caller's try/catch then logs it.
                if (sectionModel.Slug == "care_services" && sectionModel.ParentSlug == "type_of_care")
                {
                    if (sectionItemModel.PrimaryEntityId == 1)
                    {
                        return "Medical Type of Care Page";
                    }
                    else if (sectionItemModel.PrimaryEntityId == 2)
                    {
                        return "Psychological Type of Care Page";
                    }
                }
                else if (sectionModel.ParentSlug == "user_services")
                {
                    return "Wellness Programs User services Page";
                }
            }

            // Fallback is the runtime class name of context, for example
            // "BrowserDynamicRenderActivity" when no rule above matched.
            return context.GetType().Name;
        }
    }
}
