/*
 * Shows search results for a browser deep link. OnCreate binds the list, the empty-state views and
 * pull-to-refresh, then reads the "DeepLinkSearchModel" intent extra and deserializes it with
 * ServiceStack into the BrowserSearchData kept in requestModel. It then runs the search.
 * LoadDeepLinkSearchResults sends that request through BLL.GetSearchResults. On success it maps
 * the items of the first result section into condensed rows and hands them, with the first mapped
 * section, to a DeepLinkRecyclerViewAdapter; on error it shows the empty state and an alert.
 * OnRefresh repeats the search with the stored request, so a pull always reloads the same query.
 */
using System;
using ServiceStack;
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using AndroidX.RecyclerView.Widget;
using System.Collections.Generic;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Content.PM;
using Android.Text;
using System.Linq;
using Zaldazo.Backend.Service.ServiceModel.Types;
using static AndroidX.AppCompat.App.ActionBar;
using AndroidX.AppCompat.Widget;
using Android.Graphics;
using Android.Views;
using static Android.Views.View;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;

namespace Zaldazo.Droid.Core
{
    [Activity(Label = "DeepLinkDestinationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DeepLinkDestinationActivity : RefreshableActivityBase
    {

        #region Layout Elements
        RecyclerView deeplinkRecyclerView;
        LinearLayout llNoResultsContainer;
        ImageView noResultsImageView;
        TextView noResultsTextView;
        RecyclerView.Adapter mAdapter;
        RecyclerView.LayoutManager mLayoutManager;
        #endregion

        #region Members

        int CountryId;
        /// <summary>
        /// Null when the extra is missing or fails to deserialize; LoadDeepLinkSearchResults then
        /// returns at once, both on create and on every refresh.
        /// </summary>
        private BrowserSearchData requestModel;

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.deeplink_results_activity);

            string message = "Opened Browser Search Deep link";
            Dictionary<string, object> parameters = new Dictionary<string, object>
{
    { "Search Tag", requestModel?.SearchTag },
    { "Search Text", requestModel?.SearchText },
    { "Requested CountryId", requestModel?.RequestedCountryId },
    { "Requested OrganizationId", requestModel?.OrganizationId }
};
            Analytics.Track(message, parameters);

            deeplinkRecyclerView = FindViewById<RecyclerView>(Resource.Id.deeplinkRecyclerView);
            llNoResultsContainer = FindViewById<LinearLayout>(Resource.Id.llNoResultsContainer);
            noResultsImageView = FindViewById<ImageView>(Resource.Id.noResultsImageView);
            noResultsTextView = FindViewById<TextView>(Resource.Id.noResultsTextView);
            FontHelper.SetCustomFont(noResultsTextView, "Button");

            string txtNoResults = Globalization.LocalizedString("NoResultsFound");
            CountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            noResultsTextView.Text = txtNoResults;
            // The empty state starts hidden; only HideNoResultsImage(false) makes it visible
            // again.
            llNoResultsContainer.Visibility = ViewStates.Gone;

            // Assigned before the first load, which sets PullToRefresh.Refreshing and would throw
            // on a null field.
            PullToRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();

            // Get the deep link search query parameters passed in when user click on deep link
            string requestModelString = Intent.GetStringExtra("DeepLinkSearchModel");
            try
            {
                // A missing extra skips deserialization and leaves requestModel null; an exception
                // from the deserializer is logged below and also leaves it null.
                if (requestModelString != null)
                {
                    requestModel = ServiceStack.Text.JsonSerializer.DeserializeFromString<BrowserSearchData>(requestModelString);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                // failed to deserialize to api search request
            }


            SetUpSupportActionBar();
            LoadDeepLinkSearchResults(requestModel);
        }

        /// <summary>
        /// The up arrow enabled in SetUpSupportActionBar behaves like the back button; every other
        /// item goes to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == 16908332) // android.R.id.home)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Pull-to-refresh reuses the request parsed in OnCreate; the intent extra is not read
        /// again.
        /// </summary>
        public override void OnRefresh()
        {
            LoadDeepLinkSearchResults(requestModel);
        }

        private void LoadDeepLinkSearchResults(BrowserSearchData request)
        {
            // Scenario: The search fields are populated when the user enters the app via a deep link to the search activity
            if (request == null)
            {
                // Returns before Refreshing is set, so no spinner is started for a null request.
                System.Console.WriteLine("REQUEST MODEL IS NULL");
                return;
            }

            // The spinner starts here, and both callbacks below clear it, so any new path out of
            // the request must also reset it.
            PullToRefresh.Refreshing = true;

            BLL.GetSearchResults(request)
                .Success(q =>
                {
                    // With null or empty Results, neither the list nor the empty state is changed;
                    // only the spinner is stopped below.
                    if (q.Results != null && q.Results.Count > 0)
                    {
                        HideNoResultsImage(true);
                        //Do the condensed search version
                        var items = q.Results[0].Items;
                        // Only q.Results[0] feeds the list. With three sections, for example, the
                        // items of the second and third are not shown.
                        List<CondensedItemVM> condensedSearchResult = new List<CondensedItemVM>();
                        
                        // Each exception handed to the callback during mapping is shown as an
                        // error alert.
                        List<SectionItemViewModel> itemViewModels = CommonHelpers.MapToClientSectionItemViewModels(items, ItemLayoutType.CondensedListNew, Globalization.CurrentAppLanguage, ex =>
                        {
                            DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        });

                        // The typed range variable turns this into a cast of every element. One
                        // element that is not a CondensedItemVM throws InvalidCastException, and
                        // the alert is shown. condensedSearchResult then stays the empty list
                        // created above, which leads to the no-results view.
                        try
                        {
                            // Convert the mapped item view models to condensed search list view item models
                            condensedSearchResult = (from CondensedItemVM m in itemViewModels
                                                     select m).ToList();
                        }
                        catch (Exception ex)
                        {
                            DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        }

                        // If we successfully converted the section items to condensed list items display the search results
                        if (condensedSearchResult != null)
                        {
                            // Sections are mapped from all results, but only sectionViewModels[0]
                            // reaches the adapter, matching the items taken from q.Results[0].
                            List<SectionViewModel> sectionViewModels = CommonHelpers.MapToClientSectionViewModels(q.Results, Globalization.CurrentAppLanguage, ex =>
                            {
                                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                            });
                            if (condensedSearchResult.Count == 0)
                            {
                                // Show no results view
                                HideNoResultsImage(false);
                            }
                            else
                            {
                                // We were able to convert the SDK section model into a condensed search view model
                                mAdapter = new DeepLinkRecyclerViewAdapter(this, condensedSearchResult, requestModel.SearchText, sectionViewModels[0], requestModel);
                                // A new adapter and layout manager are created on every successful
                                // load, so a refresh replaces the list rather than appending to
                                // it.
                                mLayoutManager = new LinearLayoutManager(this, LinearLayoutManager.Vertical, false);
                                deeplinkRecyclerView.SetAdapter(mAdapter);
                                deeplinkRecyclerView.SetLayoutManager(mLayoutManager);
                                mAdapter.NotifyDataSetChanged();
                            }
                        }

                    }

                    PullToRefresh.Refreshing = false;
                })
                .Error((ex) =>
                {

                    // On failure the spinner stops and the empty state becomes visible, while rows
                    // from an earlier load stay in the old adapter.
                    PullToRefresh.Refreshing = false;

                    HideNoResultsImage(false);
                    DialogHelper.ShowErrorAlert(
                        this,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        private void SetUpSupportActionBar()
        {
            // -1 and -2 are the platform MATCH_PARENT and WRAP_CONTENT values, so the custom title
            // spans the bar width at its own height.
            AndroidX.AppCompat.App.ActionBar.LayoutParams ap = new AndroidX.AppCompat.App.ActionBar.LayoutParams(-1, -2);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            // The built-in title is hidden and replaced by the TextView below, which starts empty
            // and is cut with an ellipsis after one line.
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            TextView text = new TextView(this);
            text.Text = "";
            text.TextSize = 20;
            text.Ellipsize = TextUtils.TruncateAt.End;
            text.SetMaxLines(1);
            text.SetTextColor(Color.White);
            FontHelper.SetCustomFont(text, "TextView");

            SupportActionBar.SetCustomView(text, ap);
        }

        #region Manage data handling layout
        /// <summary>
        /// Passing true hides the empty state; passing false shows it and brings the list view in
        /// front of its siblings.
        /// </summary>
        private void HideNoResultsImage(bool hide)
        {
            if (hide)
            {
                llNoResultsContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                llNoResultsContainer.Visibility = ViewStates.Visible;
                deeplinkRecyclerView.BringToFront();
            }
        }
        #endregion
    }
}
