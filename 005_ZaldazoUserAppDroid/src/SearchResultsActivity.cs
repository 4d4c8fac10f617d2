/*
 * Hosts a single SearchResultFragment that is set up from intent extras. OnCreate reads the plain
 * search data, the optional advanced-search JSON, the optional filter JSON and the search string,
 * and logs the entry source when "From" is present. It then awaits the fragment's advanced-search
 * setup, builds a custom centred action bar title, and adds the fragment to the container. Because
 * OnCreate is async void, every step after the await runs when that task completes, which can be
 * after Android has finished calling OnCreate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.UserApp.Droid.Fragments;
using ServiceStack.Text;

namespace Zaldazo.UserApp.Droid
{
    [Android.App.ActivityAttribute(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchResultsActivity : BaseActivity
    {
        /// <summary>
        /// Filled from the advanced-search title, and read by SetUpSupportActionBar. It must be set
        /// before that call, otherwise the localized "Search" fallback is shown.
        /// </summary>
        string TitleString;
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.search_result_activity);

                var searchData = Intent.GetStringExtra("searchDataModel");
                SearchResultFragment fragment = new SearchResultFragment(SearchType.All, searchData);
                string advancedSearchData = Intent.GetStringExtra("advancedSearchDataModel");
                string filterContainer = Intent.GetStringExtra("appliedFilterContainer");

                string searchString = Intent.GetStringExtra("searchString");

                // The analytics event is sent only when the caller named a source, and that source
                // goes in as the "Source" property.
                if (Intent.HasExtra("From"))
                {
                    string from = Intent.GetStringExtra("From");
                    string eventDescription = AnalyticsEvent.HomeSearchTapped.Description();
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    properties.Add("Source", from);
                    Analytics.Track(eventDescription, properties);
                }

                // The advanced-search and filter payloads arrive as JSON strings in the intent and
                // are deserialized with ServiceStack.
                if (!String.IsNullOrEmpty(advancedSearchData))
                {
                    AdvancedSearchDataModel advancedSearch = JsonSerializer.DeserializeFromString<AdvancedSearchDataModel>(advancedSearchData);
                    TitleString = advancedSearch.Title;
                    // A request without a results limiter switches the fragment to the standard
                    // keyboard-search mode.
                    if (advancedSearch.Request != null && advancedSearch.Request.SearchResultsLimiter == null)
                    {
                        fragment.SearchAppliedType = SearchResultsBaseFragment.KeyboardSearchApplied.SearchTypeStandard;
                    }
                    // Filters the caller passed in take priority. Otherwise the defaults from
                    // SearchFiltersHelper are used, and the last argument below tells the fragment
                    // which of the two it received.
                    FilterContainer container = !String.IsNullOrEmpty(filterContainer)
                                                 ? JsonSerializer.DeserializeFromString<FilterContainer>(filterContainer)
                                                 : SearchFiltersHelper.GetFilters();
                    await fragment.SetupAdvancedSearchAsync(advancedSearch, container, !string.IsNullOrEmpty(filterContainer));
                }
                // Whitespace-only search strings are ignored, so the fragment keeps its own
                // default.
                if (!String.IsNullOrWhiteSpace(searchString))
                {
                    fragment.SearchString = searchString;
                }
                SetUpSupportActionBar();

                // The fragment is added only after all of its fields are configured, under a tag
                // that lets it be looked up again later.
                FragmentTransaction actTransaction = SupportFragmentManager.BeginTransaction();
                actTransaction.Add(Resource.Id.containerSearch, fragment, "searchresult_fragment");
                actTransaction.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            IntercomDelegate.ShowIntercomLauncher(true);
            // Brings Java's default locale into line with the language of the resource
            // configuration, so that locale-dependent formatting matches the UI language. The
            // default is reassigned only when the two differ.
            if (Resources.Configuration.Locale.Language !=
                Java.Util.Locale.Default.Language)
            {
                Java.Util.Locale.Default = 
                    new Java.Util.Locale(Resources.Configuration.Locale.Language);
            }
        }

        /// <summary>
        /// Swaps the built-in title for a single-line white TextView. It shows TitleString when
        /// that is set, and the localized "Search" otherwise.
        /// </summary>
        private void SetUpSupportActionBar()
        {
            try
            {
                var parms = new ActionBar.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                SupportActionBar.Elevation = 0;
                
                var titleText = new Android.Widget.TextView(this)
                {
                    Text = !String.IsNullOrWhiteSpace(TitleString) ? TitleString : Globalization.LocalizedString("Search"),
                    TextSize = 20f,
                    Ellipsize = global::Android.Text.TextUtils.TruncateAt.End,
                    LayoutParameters = parms,
                    Gravity = GravityFlags.Center
                };
                
                titleText.SetMaxLines(1);
                titleText.SetTextColor(Android.Graphics.Color.White);
                // The margin is changed after parms has been assigned to the TextView, and the
                // same object is then passed to SetCustomView, so the 72 dp end inset still takes
                // effect.
                parms.MarginEnd = AndroidUtilities.Dp(72);

                FontHelper.SetCustomFont(titleText, "Medium", string.Empty);
                
                SupportActionBar.SetCustomView(titleText, parms);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
