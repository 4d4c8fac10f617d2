/*
 * Shows a scrolling browser of doctor-related sections for one tenant country, with toolbar items
 * for search and for switching country. OnCreateView reads the stored country id and calls
 * LoadRemoteData. That method fetches the sections, adopts the server's tenant (id, ISO code,
 * flag) when it differs, and inflates one row per section with a child list and a See All button.
 * OnCreateOptionsMenu sets the flag from preferences and calls LoadTenants, whose country list and
 * default id feed the dialog in OnTenantFilterItemClicked. Picking a country reloads and stores
 * its id; See All routes by render and layout type to one of three activities, each receiving the
 * section as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Content;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using ServiceStack.Text;

namespace Zaldazo.Droid.Core
{
    public class DoctorBrowserFragmentBaseNew : RefreshableFragmentBase
    {
        /// <summary>
        /// Countries from LoadTenants, kept in the same order as countriesViewModel, so a row index
        /// chosen in the dialog maps straight to an id here.
        /// </summary>
        private List<DoctorBrowserCountriesDTO> countriesModel = new List<DoctorBrowserCountriesDTO>();
        /// <summary>
        /// Localized country names shown as the dialog rows; built from countriesModel in the app's
        /// current language.
        /// </summary>
        private List<string> countriesViewModel = new List<string>();
        protected IMenuItem searchBrowserItem;
        protected IMenuItem tenantFlagItem;
        protected List<SectionViewModel> localDataCopy;
        public AndroidX.AppCompat.Widget.SearchView searchView;
        protected string CountryISOCode;
        /// <summary>
        /// Country of the data on screen; 0 means unknown, which makes the next successful response
        /// adopt the server's tenant unconditionally.
        /// </summary>
        protected int CurrentCountryId;
        /// <summary>
        /// Country picked in the dialog during this fragment's life; 0 until a pick, after which it
        /// wins over DefaultCountryId when preselecting a row.
        /// </summary>
        private int selectedTenencyId;
        private LinearLayout BrowserContainerLayout;
        /// <summary>
        /// Server default from LoadTenants, used to preselect the dialog row while nothing has been
        /// picked.
        /// </summary>
        public int DefaultCountryId;

        #region Lifecycle

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this the fragment's OnCreateOptionsMenu and OnOptionsItemSelected are not
            // called.
            this.HasOptionsMenu = true;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try
            {
                inflater.Inflate(Resource.Menu.generic_browser_menu, menu);

                searchBrowserItem = menu.FindItem(Resource.Id.search_browser);
                tenantFlagItem = menu.FindItem(Resource.Id.menu_tenant_flag);

				// The flag comes from the stored ISO code so it can show before any response
				// arrives; LoadRemoteData replaces it when the tenant changes.
				CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode");

                if (tenantFlagItem != null && !string.IsNullOrEmpty(CountryISOCode))
                {
                    SetTenantFlag(CountryISOCode);
                }

                // Runs every time the menu is created, refreshing the country list the dialog
                // depends on.
                LoadTenants();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.search_browser)
            {
                BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(Context);
                return true;
            }
            else if (item.ItemId == Resource.Id.menu_tenant_flag)
            {
                OnTenantFilterItemClicked();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        public override void OnRefresh()
        {
            try
            {
                // Reads the stored id rather than CurrentCountryId; LoadRemoteData writes both
                // together, and a dialog pick writes the stored one too.
                LoadRemoteData(AppPreferencesHelper.GetInt("CurrentTenantCountryId"), DismissProgressHud);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                var view = inflater.Inflate(Resource.Layout.generic_doctor_browser_layout, container, false);
                PullToRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);

                ConfigureSwipeRefresh();

                BrowserContainerLayout = view.FindViewById<LinearLayout>(Resource.Id.browser_container_layout);

                // A missing preference becomes an empty string so later string checks don't meet
                // null.
                CountryISOCode = AppPreferencesHelper.Get("TenantCountryISOCode") ?? string.Empty;
                CurrentCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");

                // The HUD callback lets the first load close any progress HUD once data or an
                // error arrives.
                LoadRemoteData(CurrentCountryId, DismissProgressHud);

                return view;
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                // On failure the fragment gets no view, after the error alert.
                return null;
            }
        }

        #endregion

        private void DismissProgressHud()
        {
            ProgressHud.Dismiss();
        }

        private void OnTenantFilterItemClicked()
        {
            try
            {
                FragmentManager manager = Activity.SupportFragmentManager;

                int selectionIndex = 0;

                // Preselects the current country's row. Example: ids [3, 7, 9], nothing picked,
                // default 7: index 1. If neither id is set or the id isn't in the list, row 0 is
                // used.
                if (selectedTenencyId != 0 || DefaultCountryId != 0)
                {
                    if (countriesModel.Count() > 0)
                    {
                        if ((countriesModel.Select(c => c.DoctorBrowserCountryId).Contains(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId)))
                        {
                            selectionIndex = countriesModel.Select(c => c.DoctorBrowserCountryId).ToList().IndexOf(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId);
                        }
                    }
                }

                // The dialog reports a row index; because countriesModel shares the rows' order,
                // that index picks the country id.
                new TenancySelectionDialogFragment(countriesViewModel, (int tenencyIndex) =>
                {
                    try
                    {
                        int requestedCountryId = countriesModel[tenencyIndex].DoctorBrowserCountryId;
                        selectedTenencyId = requestedCountryId;
                        // No HUD callback here; LoadRemoteData still clears the refresh spinner
                        // itself.
                        LoadRemoteData(requestedCountryId);
                        AppPreferencesHelper.Put("CurrentTenantCountryId", selectedTenencyId.ToString());
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                    }
                }, selectionIndex).Show(manager, "FILTER_TENANCY_DIALOG");
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
            }
        }

        private void LoadTenants()
        {
            // Asynchronous: until it succeeds both country lists stay empty and DefaultCountryId
            // stays 0, so the dialog has no rows.
            BLL.GetDoctorBrowserCountries()
                .Success(s =>
                {
                    try
                    {
                        countriesModel = s.Result;

                        // Arabic and Turkish get their own name columns; every other language
                        // falls back to English.
                        if (Globalization.isArabic)
                        {
                            countriesViewModel = countriesModel.ConvertAll(q => q.CountryName_ar);
                        }
                        else if (Globalization.isTurkish)
                        {
                            countriesViewModel = countriesModel.ConvertAll(q => q.CountryName_tr);
                        }
                        else
                        {
                            countriesViewModel = countriesModel.ConvertAll(q => q.CountryName_en);
                        }

                        DefaultCountryId = s.DefaultTenantCountryID;
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                    }
                })
                .Error(ex =>
                {
                    DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                });
        }

        private void LoadRemoteData(int? requestedCountryId, Action dismissProgressHud = null)
        {
            // Spinner is turned on before the request; the success path and the error path each
            // turn it off.
            PullToRefresh.Refreshing = true;

            BLL.GetBrowserDataV2(requestedCountryId)
            .Success(q =>
           {
               try
               {
                   if (q.Tenant != null)
                   {
                       // Adopts the server's tenant when none is known yet or it differs. Example:
                       // current 0, server 5 with code "TR": id 5, ISO "TR" and flag_tr are stored
                       // and shown.
                       if (CurrentCountryId == 0 || CurrentCountryId != q.Tenant.TenantCountryId)
                       {
                           CountryISOCode = q.Tenant.TenantCountryISOCode;
                           CurrentCountryId = q.Tenant.TenantCountryId;
						   AppPreferencesHelper.Put("TenantCountryISOCode", CountryISOCode);
						   AppPreferencesHelper.Put("CurrentTenantCountryId", CurrentCountryId.ToString());
                           SetTenantFlag(CountryISOCode);
                       }
                   }

                   // A missing or empty Results list shows a bare error alert and leaves the rows
                   // already on screen untouched.
                   if (q.Results != null && q.Results.Count > 0)
                   {
                       List<SectionViewModel> localData = q.Results;

                       var mappedData = new List<SectionViewModel>();
                       // Converts the server sections into client view models for the current
                       // language; mapping errors are reported through the alert callback.
                       mappedData = CommonHelpers.MapToClientSectionViewModels(localData, Globalization.CurrentAppLanguage,
                                                                                (ex) =>
                                                                                {
                                                                                    DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
                                                                                });

                       // Clearing first makes a reload replace the rows instead of appending below
                       // them.
                       BrowserContainerLayout.RemoveAllViews();
                       foreach (SectionViewModel m in mappedData)
                       {
                           // Inflate
                           var view = LayoutInflater.From(Context).Inflate(Resource.Layout.browser_listing_cell, null);
                           GenericBrowserViewHolder viewHolder = new GenericBrowserViewHolder(view);

                           FontHelper.SetCustomFont(viewHolder.TitleTextView, "Button");
                           FontHelper.SetCustomFont(viewHolder.SubtitleTextView, "Regular");
                           FontHelper.SetCustomFont(viewHolder.SeeAllButton, "Regular");
                           // Removing the transformation method shows the See All text in its
                           // given letter case instead of the button's default transformation.
                           viewHolder.SeeAllButton.TransformationMethod = null;
                           viewHolder.SeeAllButton.Click -= SeeAllButton_Click;
                           viewHolder.SeeAllButton.Click += SeeAllButton_Click;

                           if (!string.IsNullOrEmpty(m.Title))
                           {
                               viewHolder.TitleTextView.Visibility = ViewStates.Visible;
                               viewHolder.TitleTextView.Text = m.Title;
                           }
                           else
                           {
                               viewHolder.TitleTextView.Visibility = ViewStates.Gone;
                           }

                           if (!string.IsNullOrEmpty(m.Subtitle))
                           {
                               viewHolder.SubtitleTextView.Visibility = ViewStates.Visible;
                               viewHolder.SubtitleTextView.Text = m.Subtitle;
                           }
                           else
                           {
                               viewHolder.SubtitleTextView.Visibility = ViewStates.Gone;
                           }

                           // Only an explicit true hides the button; any other value shows it with
                           // the localized label.
                           if (m.IsSeeAllHidden == true)
                           {
                               viewHolder.SeeAllButton.Visibility = ViewStates.Gone;
                           }
                           else
                           {
                               viewHolder.SeeAllButton.Visibility = ViewStates.Visible;
                               viewHolder.SeeAllButton.Text = Globalization.LocalizedString("SeeAll");
                           }

                           DoctorBrowserHelpers.EnforceSingleScrollDirection(viewHolder.ChildRecyclerView);

                           DoctorBrowserHelpers.LoadRecyclerView(viewHolder.ChildRecyclerView, m, Context);

                           // The section's position in mappedData; the click handler reads it back
                           // to find which section to open.
                           viewHolder.SeeAllButton.Tag = mappedData.IndexOf(m);

                           BrowserContainerLayout.AddView(view);

                           void SeeAllButton_Click(object sender, EventArgs e)
                           {
                               int sectionIndex;
                               Button s = sender as Button;
                               // A sender that is not a Button yields -1, which makes the list
                               // indexer throw and ends in the catch below as an alert.
                               sectionIndex = s != null ? (int)s.Tag : -1;

                               try
                               {
                                   OnSeeAllButtonClicked(mappedData[sectionIndex]);
                               }
                               catch (Exception ex)
                               {
                                   DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                               }
                           }
                       }
                   }
                   else
                   {
                       DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), null, null);
                   }

                    // Reached only when the body above finishes without throwing.
                    PullToRefresh.Refreshing = false;
                    dismissProgressHud?.Invoke();
               }
               catch (Exception ex)
               {
                   DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
               }
           })
            .Error(ex =>
           {
                // Failure path: stop the spinner and close the HUD before showing the error, so
                // the screen isn't left busy.
                PullToRefresh.Refreshing = false;

                dismissProgressHud?.Invoke();
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex), null);
           });
        }

        private void OnSeeAllButtonClicked(SectionViewModel sectionViewModel)
        {
            // Only Generic and Detail render types act; any other value makes See All do nothing.
            switch (sectionViewModel.SlugDetailViewType)
            {
                // Generic Full Section View
                case SlugRenderType.Generic:
                    OpenSectionViewByRenderType(sectionViewModel, false);
                    break;
                // Detail Type Views
                case SlugRenderType.Detail:
                    // Detail render type means the opened screen shows the section as a detail
                    // view.
                    bool isDetailRenderType = true;
                    switch (sectionViewModel.LayoutType)
                    {
                        case ItemLayoutType.Generic:
                        case ItemLayoutType.Generic_2:
                        case ItemLayoutType.BookingSlots:
                            OnStickyRecyclerViewButtonClick(sectionViewModel);
                            break;
                        case ItemLayoutType.ReviewDetailed:
                        case ItemLayoutType.ReviewDetailed_2:
                            // Only these two slugs open the patients screen; other detailed review
                            // sections do nothing on See All.
                            if (sectionViewModel.Slug == "my_ptnts" || sectionViewModel.Slug == "prvs_encntrs")
                            {
                                ShowPatients(sectionViewModel);
                            }
                            break;
                        case ItemLayoutType.ClinicList:
                            // Clinic lists open only for this slug; other clinic list sections
                            // ignore See All.
                            if (sectionViewModel.Slug == "sb_spcltis")
                            {
                                OpenSectionViewByRenderType(sectionViewModel, isDetailRenderType);
                            }
                            break;
                        default:
                            // Any other layout opens the dynamic render screen in detail mode.
                            OpenSectionViewByRenderType(sectionViewModel, isDetailRenderType);
                            break;
                    }
                    break;
            }
        }

        private void OpenSectionViewByRenderType(SectionViewModel requestData, bool isDetailRenderType)
        {
            try
            {
                Intent intent = new Intent(Context, typeof(BrowserDynamicRenderActivity));
                // The target activity gets the whole section as JSON under SerializedSectionModel,
                // plus a flag telling it whether to render as detail.
                string jsonStr = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", jsonStr);
                intent.PutExtra("IsDetailRenderType", isDetailRenderType);
                Context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }


        private void ShowPatients(SectionViewModel requestData)
        {
            try
            {
                Intent intent = new Intent(Context, typeof(ConsultationDetailActivity));
                string jsonStr = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", jsonStr);
                // Tells the consultation screen to show the patients list for the serialized
                // section.
                intent.PutExtra("ShowPatients", true);
                Context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        private void OnStickyRecyclerViewButtonClick(SectionViewModel requestData)
        {
            try
            {
                Intent intent = new Intent(Context, typeof(StickyRecyclerViewActivity));
                string jsonStr = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", jsonStr);
                Context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        private void SetTenantFlag(string countryISOCode)
        {
            if (tenantFlagItem != null)
            {
                try
                {
                    // Finds the drawable by name, e.g. "TR" gives flag_tr. An unknown name gives
                    // id 0, GetDrawable then throws, and the catch falls back to the globe icon.
                    tenantFlagItem.SetIcon(ContextCompat.GetDrawable(Activity, Resources.GetIdentifier("flag_" + countryISOCode.ToLower(), "drawable", Activity.PackageName)));
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    tenantFlagItem.SetIcon(ContextCompat.GetDrawable(Activity, Resource.Drawable.ic_globe_white_48dp));
                }
            }
        }
    }
}
