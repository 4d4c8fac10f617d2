/*
 * Shows the customer view of a doctor profile. It inflates consult, favourite and follow-up
 * buttons into the base class's action-bar stub and sets their labels and visibility from the base
 * ViewModel. Tapping consult checks that the user's profile data is complete. If it is not,
 * EditProfileEvent is raised for the host. If it is, StartConsult logs analytics and either opens
 * a chat session directly or opens the product screen with a product id chosen from the user's
 * subscription state. Toggling a favourite calls the backend, then refreshes and broadcasts
 * "LoadRemoteData", and the options menu hides edit and tracks sharing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Content.Res;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager2.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation;
using Google.Android.Material.Tabs;
using ServiceStack;
using AlertDialog = Android.App.AlertDialog;
using AppsFlyerLibrary = Com.Appsflyer.AppsFlyerLib;
using Com.Appsflyer;

namespace Zaldazo.UserApp.Droid
{
    public class DoctorProfileCustomerViewFragment : DoctorProfileViewFragmentBase
    {
        View CustomerActionBar;
        Button btnConsult, btnAddToFav, btnFollowupConsult;
        public event EventHandler EditProfileEvent;
        /// <summary>
        /// This value also appears as "Profile View Mode" in the analytics payloads below.
        /// </summary>
        public override ProfileDisplayMode DisplayMode
        {
            get
            {
                return ProfileDisplayMode.DoctorProfileAsCustomer;
            }
        }

        #region Constructors
        /// <summary>
        /// Xamarin calls the handle constructor when it wraps an existing Java object. The host
        /// activity uses the parameterless one.
        /// </summary>
        public DoctorProfileCustomerViewFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {

        }
        public DoctorProfileCustomerViewFragment()
        {

        }
        #endregion

        #region FragmentLifeCycle

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag, the options-menu overrides below would not be called for this
            // fragment.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // LayoutResource must be set before Inflate. The buttons are then looked up inside the
            // inflated action bar, not in the fragment's root view.
            ActionBarStub.LayoutResource = Resource.Layout.BottomSheetCustomerProfile;
            CustomerActionBar = ActionBarStub.Inflate();
            btnConsult = CustomerActionBar.FindViewById<Button>(Resource.Id.btn_consult);
            btnAddToFav = CustomerActionBar.FindViewById<Button>(Resource.Id.btn_addToFav);
            btnFollowupConsult = CustomerActionBar.FindViewById<Button>(Resource.Id.btnFollowUpConsult);
            btnConsult.Click += BtnConsult_Click;
            btnAddToFav.Click += BtnAddToFav_Click;
            btnFollowupConsult.Click += BtnFollowup_Click;
            return view;
        }

        private void BtnAddToFav_Click(object sender, EventArgs e)
        {
            AddToFavClicked();
        }

        private void BtnConsult_Click(object sender, EventArgs e)
        {
            btnConsultClicked((View)sender);
        }

        private void BtnFollowup_Click(object sender, EventArgs e)
        {
            Intent ClinicsIntent = new Intent(Context, typeof(ClinicHomeDialogActivity));
            // The key here is the literal "DocId", not an ExtrasKeys constant, and the value is
            // ViewModel.Id.
            ClinicsIntent.PutExtra("DocId", ViewModel.Id);
            StartActivity(ClinicsIntent);
        }
        #endregion

        #region EventHandling
        public void AddToFavClicked()
        {
            // The current isFavourite flag is sent with the request, and the success branch treats
            // true as a removal. For example, with isFavourite true, the event tracked is "Removed
            // doctor from favourites".
            int userId = AppPreferencesHelper.GetInt(Constants.UserId);
            Int32 DoctorId = Convert.ToInt32(ViewModel.Id);
            ProgressDialog dialog = ProgressHud.Show(Context, null, Globalization.LocalizedString(StringConstants.PleaseWait));
            BLL.AddToFavourite(userId, DoctorId, ViewModel.isFavourite).Success(q =>
            {
                if(ViewModel.isFavourite)
                {
                    string eventName = "Removed doctor from favourites";
                    Dictionary<string, object> body = new Dictionary<string, object>
                    {
                        {"Doctor Name", DocName},
                        {"Doctor Id", ViewModel?.Id},
                        {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                        {"Profile View Mode", DisplayMode.ToString()},
                        {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                        {"Doctor Country", ViewModel?.CountryName_en}
                    };
                    Analytics.Track(eventName, body);
                }
                else
                {
                    string eventName = "Added doctor to favourites";
                    Dictionary<string, object> body = new Dictionary<string, object>
                    {
                        {"Doctor Name", DocName},
                        {"Doctor Id", ViewModel?.Id},
                        {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                        {"Profile View Mode", DisplayMode.ToString()},
                        {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                        {"Doctor Country", ViewModel?.CountryName_en}
                    };
                    Analytics.Track(eventName, body);
                }
                // OnRefresh and the broadcast are posted to the UI thread. SendBroadcastSync runs
                // any receivers registered for "LoadRemoteData" before it returns. The dialog is
                // dismissed without waiting for this posted work.
                Activity.RunOnUiThread(() =>
                {
                    OnRefresh();
                    LocalBroadcastManager.GetInstance(Activity).SendBroadcastSync(new Intent("LoadRemoteData"));
                });
                dialog?.Dismiss();
            }).Error(ex =>
            {
                dialog?.Dismiss();
                // A failed toggle leaves isFavourite and the button label unchanged and shows the
                // error text from the logger.
                DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString(StringConstants.Error), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }

        /// <summary>
        /// Consult taps follow the chain btnConsultClicked → CheckProfileDatatCompleted →
        /// LoadRemoteData. LoadRemoteData performs only the completeness check below.
        /// </summary>
        public void CheckProfileDatatCompleted()
        {
            LoadRemoteData();
        }

        public void LoadRemoteData()
        {
            if (ValidationHelper.IsDataCompleted())
            {
                StartConsult();
            }
            else
            {
                ShowCompleteProfile();
            }
        }

        void ShowCompleteProfile()
        {
            try
            {
                // Nothing happens if the host has not subscribed. The activity responds by showing
                // the edit-profile sheet, which can later call StartConsult. Exceptions thrown by
                // handlers are logged here.
                EditProfileEvent?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void StartConsult()
        {
            // The "Clicked Consult" event is tracked before the availability check, so it is
            // recorded even when the doctor is not accepting consults.
            string eventName = "Clicked Consult";
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                {"Doctor Profile", DocName},
                {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                {"Doctor Country", ViewModel?.CountryName_en}
            };
            Analytics.Track(eventName, body);

            try
            {
                // The attribution event is wrapped so that a logging failure never blocks the
                // consult flow. The id is boxed to Java.Lang.Object explicitly, with null when
                // ViewModel is missing, and PriceWithVAT is sent as both price and revenue.
                AppsFlyerLibrary.Instance.LogEvent(
                                Activity,
                                "af_initiated_checkout",
                                new System.Collections.Generic.Dictionary<string, Java.Lang.Object>() {
                            { "af_content_id", ViewModel != null ? (Java.Lang.Object)ViewModel.Id : null },
                            { "af_content_type","DoctorProfile"},
                            { "af_description", DocName },
                            { "af_price", PriceWithVAT },
                            { "af_revenue", PriceWithVAT },
                            { "af_currency", ViewModel?.CurrencyCode_en },
                            { "af_customer_user_id", CurrentUser.UserId }
                        });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // ViewModel is dereferenced here without a null check, so StartConsult needs a loaded
            // profile.
            if (ViewModel.AvailabilityAcceptsNewConsults)
            {
                // Primary specialty id 22 skips product selection and creates a session directly.
                // BindHeader hides the follow-up button for the same id.
                if (ViewModel.PrimarySpecialtyId == 22)
                {
                    ConsultOffline();
                }
                else
                {
                    var intent = new Intent(Context, typeof(ProductRotatorActivity));
                    intent.PutExtra("isPresented", true);
                    // The seller id is the DocId field assigned by the host, not ViewModel.Id.
                    intent.PutExtra(ExtrasKeys.ProductSellerId, DocId); //doctorId
                    intent.PutExtra(ExtrasKeys.MarketingType, MarketingTypeEnum.DoctorConsultation.ToString());
                    intent.PutExtra(ExtrasKeys.DocName, DocName);
                    intent.PutExtra(ExtrasKeys.DocSpecialty, ViewModel?.SpecialtyTitle_en);
                    if (ViewModel != null)
                    {
                        intent.PutExtra(ExtrasKeys.DocSpecialtyId, ViewModel.PrimarySpecialtyId);
                    }

                    // Non-subscribers, and subscribers whose benefits are unusable, get
                    // ConsultationProductId. Subscribers with usable benefits get
                    // SubscribersConsultationProductId. Only the "Suspended" status shows an alert
                    // first, and the activity then starts from the alert's callback.
                    if (CurrentUser.isSubscriber)
                    {
                        if (!CurrentUser.CanUseSubscriptionBenefits)
                        {
                            intent.PutExtra(ExtrasKeys.ProductId, ViewModel.ConsultationProductId);
                            if (CurrentUser.SubscriptionStatus == "Suspended")
                            {
                                DialogHelper.ShowAlert(Activity,
                                    Globalization.LocalizedString(StringConstants.SubscriptionSuspended),
                                    Globalization.LocalizedString(StringConstants.CantBenefitFromDiscountedConsults),
                                    () =>
                                    {
                                        StartActivity(intent);
                                    }
                                );
                            }
                            else if (CurrentUser.SubscriptionStatus == "Canceled")
                            {
                                //Dont show any alert. Let shopping cart show an alert to renew subscription.
                                StartActivity(intent);
                            }
                            else
                            {
                                StartActivity(intent);
                            }
                        }
                        else
                        {
                            intent.PutExtra(ExtrasKeys.ProductId, ViewModel.SubscribersConsultationProductId);
                            StartActivity(intent);
                        }
                    }
                    else
                    {
                        intent.PutExtra(ExtrasKeys.ProductId, ViewModel.ConsultationProductId);
                        StartActivity(intent);
                    }
                }
            }
            else
            {
                DialogHelper.ShowAlert(Context, null, Globalization.LocalizedString(StringConstants.NotAcceptingConsults));
            }
        }

        public void btnConsultClicked(View sender)
        {
            CheckProfileDatatCompleted();
        }

        public void ConsultOffline()
        {
            // Here the user id is read as a string with Get, whereas AddToFavClicked uses GetInt.
            // The third argument, 2, is passed to the backend unchanged.
            string userId = AppPreferencesHelper.Get(Constants.UserId);
            Int32 DoctorId = Convert.ToInt32(ViewModel.Id);
            ProgressDialog dialog = ProgressHud.Show(Activity, null, Globalization.LocalizedString(StringConstants.Loading));
            BLL.CreateNewConsultationSesison(userId, DoctorId, 2).Success(q =>
            {
                ConsultationSessionDto dto = q.Result;
                string eventName = "Consulted Help Doctors";
                Dictionary<string, object> body = new Dictionary<string, object>
                {
                    {"Doctor Profile", DocName},
                    {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                    {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                    {"Doctor Country", ViewModel?.CountryName_en}
                };
                Analytics.Track(eventName, body);

                // The returned session DTO is serialized to JSON and passed to the chat screen
                // under the ViewModel key. The progress dialog closes after the activity is
                // started.
                Intent intent = new Intent(Context, typeof(ConsultationChatActivity));
                intent.PutExtra(ExtrasKeys.ViewModel, dto.ToJson());
                StartActivity(intent);
                dialog?.Dismiss();
            }).Error(ex =>
            {
                dialog?.Dismiss();
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString(StringConstants.Error), Logger.HandleExceptionAndGetErrorMsg(ex));
            });
        }


        #endregion

        public override void BindHeader()
        {
            base.BindHeader();
            // The label is chosen from the current favourite state: "remove" when the doctor is
            // already a favourite, "add" otherwise.
            if (ViewModel.isFavourite)
            {
                btnAddToFav.Text = Globalization.LocalizedString(StringConstants.RemoveFromFav);
            }
            else
            {
                btnAddToFav.Text = Globalization.LocalizedString(StringConstants.AddToFav);
            }
            // The follow-up button appears only when the profile is loaded, follow-up requests are
            // enabled and the primary specialty is not 22. Gone also removes the button's space
            // from the layout.
            if (ViewModel != null && ViewModel.EnableFollowUpRequest && ViewModel.PrimarySpecialtyId != 22)
            {
                btnFollowupConsult.Visibility = ViewStates.Visible;
            }
            else
            {
                btnFollowupConsult.Visibility = ViewStates.Gone;
            }
        }
        public override void BindData()
        {
            base.BindData();
        }
        #region ActionBarMenuMethod
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            try
            {
                // If inflation throws, the exception is logged and the menu keeps whatever the
                // base class added.
                inflater.Inflate(Resource.Menu.menu_doctorFragment, menu);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            base.OnPrepareOptionsMenu(menu);
            try
            {
                // The shared menu resource contains an edit item that the customer view hides. If
                // that item is missing, the resulting exception is logged.
                menu.FindItem(Resource.Id.edit).SetVisible(false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.share)
            {
                try
                {
                    ShareButtonClickedAnalytics();
                    // The remove-then-add keeps a single subscription across repeated shares, and
                    // OnDestroy removes it. The item counts as handled even when ViewModel is null
                    // and nothing is shared.
                    SharePostIntentReciever.MyCallbackEvent -= ShareProfileAnalytics;
                    SharePostIntentReciever.MyCallbackEvent += ShareProfileAnalytics;
                    if (ViewModel != null)
                    {
                        ShareSocialMediaPostHelper.ShareDoctorsProfileToSocialMeda(Context, ViewModel, true);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    return false;
                }
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        void ShareButtonClickedAnalytics()
        {
            string eventName = "Clicked Doctor Profile Share Button";
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                {"Doctor Name", Activity?.Title},
                {"Doctor Id", ViewModel?.Id},
                {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                {"Profile View Mode", DisplayMode.ToString()},
                {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                {"Doctor Country", ViewModel?.CountryName_en}
            };
            Analytics.Track(eventName, body);
        }

        /// <summary>
        /// This handler is called through the receiver's callback with the channel the user picked.
        /// It adds that channel to the same fields as the button-click event.
        /// </summary>
        void ShareProfileAnalytics(string socialMediaChannel)
        {
            string eventName = "Shared Doctor Profile";
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                {"Doctor Name", Activity?.Title},
                {"Doctor Id", ViewModel?.Id},
                {"Doctor Specialty", ViewModel?.SpecialtyTitle_en},
                {"Profile View Mode", DisplayMode.ToString()},
                {"Doctor Tenant", ViewModel?.TenantCountryName_en},
                {"Doctor Country", ViewModel?.CountryName_en},
                {"Social Media Channel", socialMediaChannel},
            };
            Analytics.Track(eventName, body);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribing prevents the receiver's event from keeping this destroyed fragment
            // alive.
            SharePostIntentReciever.MyCallbackEvent -= ShareProfileAnalytics;
        }
        #endregion
    }
}
