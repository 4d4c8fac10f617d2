/*
 * Turns navigation requests from the shared browser base into Android screen launches or home-tab
 * switches, driven by ids, section models or search data. Consultation requests first pass a
 * profile-completeness check; when it fails, an EditProfileBottomSheetFragment is shown, and
 * ShowInstantView runs only when that sheet raises OnStartConsultingProfileEvent. ShowInstantView
 * opens the contact-center request screen for subscribers who can use their benefits and are not
 * in a call, and a product marketing rotator for everyone else. The wire-transfer path first
 * fetches payment methods through LoadRemoteData, stores them in PaymentMethodsViewModel and opens
 * the modal from the completion callback.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Android.App;
using Android.Content;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack;
using ServiceStack.Text;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.UserApp.Droid.Activities.Payment;

namespace Zaldazo.UserApp.Droid
{
    public class BrowserNavigator : BrowserNavigatorBase
    {
        /// <summary>
        /// Filled only by a successful LoadRemoteData call and read by ShowWireTransfer; it stays
        /// null until the first success, and a failed load keeps the previous value.
        /// </summary>
        public UserPaymentMethods PaymentMethodsViewModel { get; set; }
        public BrowserNavigator() : base()
        {
        }

        /// <summary>
        /// Passes the model's Id as "DocId" and its TitleText as "DocName". A null model or a
        /// failed launch shows a localized error alert instead of throwing.
        /// </summary>
        public override void NavigateToDoctorProfile(Context context, SectionItemViewModel model)
        {
            try
            {
                var item = model;
                int docId = item.Id;
                string docName = item.TitleText;
                var intent = new Intent(context, typeof(DoctorProfileCustomerViewActivity));
                intent.PutExtra("DocId",  docId);
                intent.PutExtra("DocName", docName);
                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null));
            }
        }

        /// <summary>
        /// The id is ignored: every call opens the same premium marketing screen as the Generic
        /// footer item.
        /// </summary>
        public override void SubscriptionPlansComparison(Context context, int id)
        {
            ZaldazoPremium(context);
        }

        public override void NavigateToZaldazoAnyTimeService(Context context, int id)
        {
            // An incomplete profile stops the navigation here. The bottom sheet goes on the
            // activity's support fragment manager, so context must be an AppCompatActivity, and
            // the instant view opens only when the sheet raises its event.
            if (!ValidationHelper.IsDataCompleted())
            {
                var dialog = new EditProfileBottomSheetFragment(context);
                dialog.OnStartConsultingProfileEvent -= () =>
                {
                    ShowInstantView(context);
                };
                dialog.OnStartConsultingProfileEvent += () =>
                {
                    ShowInstantView(context);
                };
                dialog.Show((context as AppCompatActivity).SupportFragmentManager, null);
               
                return;
            }

            try
            {
                ShowInstantView(context);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Forwards the call unchanged; NavigateToZaldazoAnyTimeService receives the doc id but
        /// does not use it.
        /// </summary>
        public override void NavigateToZaldazoAnyTimeServiceIntermediary(Context context, int docId)
        {
            NavigateToZaldazoAnyTimeService(context, docId);
        }

        public override void NavigateToZaldazoFooterServices(Context context, int id)
        {
            try
            {
                // Only the Payment and Generic footer ids do anything; any other id falls to the
                // default case. Exceptions from either helper become an error alert.
                switch (id){
                    case (int)FooterMenuType.Payment:
                        //Show Wiretransfer
                        ShowWireTransfer(context);
                        break;
                    
                    case (int)FooterMenuType.Generic:
                        //Show Zaldazo Premium  Options
                        ZaldazoPremium(context);
                        break;
               
                    default :
                        break;
                }

            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"),  Logger.HandleExceptionAndGetErrorMsg(ex, null));
            }
        }

        public override void NavigateToUserProfileScreen(Context context, int id)
        {
            // Same completeness gate as the any-time service: while data is incomplete, finishing
            // the sheet leads to ShowInstantView whatever page id was requested.
            if (!ValidationHelper.IsDataCompleted())
            {
                
                var dialog = new EditProfileBottomSheetFragment(context);
                dialog.OnStartConsultingProfileEvent -= () =>
                {
                    ShowInstantView(context);
                };
                dialog.OnStartConsultingProfileEvent += () =>
                {
                    ShowInstantView(context);
                };
                dialog.Show((context as AppCompatActivity).SupportFragmentManager, null);
                
                return;
            }

            try
            {
                // Ids other than Profile, Instant and Specialized match no case and do nothing.
                switch (id)
                {
                    // The hard cast throws InvalidCastException when context is not a
                    // HomeTabBarActivity, and the inner catch logs it; a null context makes the
                    // call a no-op.
                    case (int)PageType.Profile:
                        try
                        {
                            // Switching to the profile tab.
                            ((HomeTabBarActivity)context)?.SwitchTabFromBrowserNavigation(4);
                        }
                        catch (Exception e)
                        {
                            Logger.LogException(e);
                        }

                        break;

                    case (int)PageType.Instant:
                        ShowInstantView(context);
                        break;

                    case (int)PageType.Specialized:
                        ShowSpecializedView(context);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        void ShowSpecializedView(Context context)
        {
        }

        /// <summary>
        /// Chooses the consultation entry point from CurrentUser. Each launch is posted through
        /// RunOnUiThread, so it starts on the UI thread whichever thread calls this; context must
        /// be an Activity.
        /// </summary>
        void ShowInstantView(Context context)
        {
            try
            {
                // Both flags must be true; a subscriber who cannot use benefits falls to the
                // marketing branch.
                if (CurrentUser.isSubscriber && CurrentUser.CanUseSubscriptionBenefits)
                {
                    // An active video call blocks a new request, and only an error alert is shown.
                    if (VideoCallManager.IsUserInCall)
                    {
                        DialogHelper.ShowErrorAlert((Activity)context, null, Globalization.LocalizedString("MustCloseActiveCallFirst"));
                    }
                    else
                    {
                        ((Activity)context).RunOnUiThread(() =>
                        {
                            var intent = new Intent((Activity)context, typeof(ContactCenterRequestActivity));
                            ((Activity)context).StartActivity(intent);
                        });
                    }
                }
                else
                {
                    ((Activity)context).RunOnUiThread(() =>
                    {
                        // Started for result with request code 14, so the reply arrives in the
                        // calling activity's OnActivityResult.
                        var intent = new Intent((Activity)context, typeof(ProductRotatorActivity));
                        intent.PutExtra("isPresented", true);
                        intent.PutExtra("ProductId", 149);
                        intent.PutExtra("MarketingType", MarketingTypeEnum.ProductFeatures.ToString());
                        ((Activity)context).StartActivityForResult(intent, 14);
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Uses the user's own SubscriptionProductId. There is no try block here, so launch
        /// failures reach the caller; the footer path turns them into an alert.
        /// </summary>
        void ZaldazoPremium(Context context)
        {
            var intent = new Intent(context, typeof(ProductMarketingStep2Activity));
            intent.PutExtra("isPresented", true);
            intent.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
            intent.PutExtra("IsFromSettingsPage", true);
            intent.PutExtra("MarketingType", MarketingTypeEnum.Settings.ToString());
            context.StartActivity(intent);
        }

        /// <summary>
        /// The modal opens only from LoadRemoteData's success callback. On a failed load the
        /// completion never runs, and only the error alert appears.
        /// </summary>
        void ShowWireTransfer(Context context)
        {
            LoadRemoteData(context, () =>
            {
                try
                {
                    var intent = new Intent(context, typeof(WireTransferPaymentModalActivity));
                    // A null WireTransferMethod throws here and is logged by the catch below, so
                    // no modal opens. The modal is started for result with request code 103.
                    intent.PutExtra("WireTransferInfoHTML", PaymentMethodsViewModel?.WireTransferMethod.CompanyWireTransferInfoHTML);
                    ((Activity)context)?.StartActivityForResult(intent, 103);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            });
        }


        /// <summary>
        /// Loads payment methods behind a loading HUD, using the user id stored in app preferences.
        /// The HUD is dismissed in both outcomes. Success stores the result before invoking
        /// completionBlock, so the callback can read PaymentMethodsViewModel. An error shows an
        /// alert and never invokes completionBlock.
        /// </summary>
        public void LoadRemoteData(Context context, Action completionBlock = null)
        {
            var dialog = ProgressHud.Show(context, null, Globalization.LocalizedString("Loading"), true);

            var userId = AppPreferencesHelper.GetInt("UserId");

            PaymentBLL.GetUserPaymentMethods(new CreditCardListingRequest { UserId = userId })
                .Success(q =>
                {
                    dialog?.Dismiss();
                    PaymentMethodsViewModel = q.Result;

                    completionBlock?.Invoke();
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, null));
                });
        }


        /// <summary>
        /// Passes the already encoded string through untouched as "searchDataModel"; null is
        /// allowed.
        /// </summary>
        public override void NavigateToSearchScreen(Context context, string encodedsearchDataModel = null)
        {
            try
            {
                Intent intent = new Intent(context, typeof(SearchResultsActivity));
                intent.PutExtra("searchDataModel", encodedsearchDataModel);
                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Serializes the model with ServiceStack's JsonSerializer and sends it under
        /// "advancedSearchDataModel", a different key from the string overload.
        /// </summary>
        public override void NavigateToSearchScreen(Context context, AdvancedSearchDataModel searchDataModel)
        {
            try
            {
                var encodedsearchDataModel = JsonSerializer.SerializeToString(searchDataModel);
                Intent intent = new Intent(context, typeof(SearchResultsActivity));
                intent.PutExtra("advancedSearchDataModel", encodedsearchDataModel);
                if (context is HomeTabBarActivity && (context as HomeTabBarActivity).viewPager.CurrentItem == 1) // second position is search
                {
                    intent.PutExtra("From", "Search");
                }
                else
                {
                    // Any other context, or any other pager page, is reported as "Discovery".
                    intent.PutExtra("From", "Discovery");
                }
           

                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override void NavigateToMyConsultationScreen(Context context)
        {
            // A context that is not a HomeTabBarActivity throws InvalidCastException here, which
            // is only logged.
            try
            {
                // Switch to the consultation tab.
                ((HomeTabBarActivity)context)?.SwitchTabFromBrowserNavigation(2);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override void NavigateToMyTabbyPromoScreen(Context context, SectionViewModel section, SectionItemViewModel model)
        {
            try
            {
                var properities = new Dictionary<string, object>
                {
                    { "Banner page", DoctorBrowserHelpers.GetControllerUserFriendlyName(context, section, model) },
                    { "Banner shape", "Strip" },
                    { "Language", Globalization.CurrentAppLanguage }
                };
                // Tracking shares the try block with the launch, so a tracking failure also skips
                // opening the promo screen; either failure is only logged.
                Analytics.Track(AnalyticsEvent.ban_click.Description(), properities);

                var intent = new Intent(context, typeof(TabbyPromoRotatorActivity));
                intent.PutExtra("Id", model.Id);
                intent.PutExtra("weburl", model.WebUrl);
                context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
