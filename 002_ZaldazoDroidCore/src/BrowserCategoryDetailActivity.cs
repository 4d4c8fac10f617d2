/*
 * Shows the detail screen for one category. It reads a JSON-serialized section item and an
 * optional subtitle from the launching Intent, and puts the item's title in a custom action bar
 * view. It then asks the backend for the category's general list, once on creation and again on
 * each pull-to-refresh. Each load records analytics and AppsFlyer events, and on success binds the
 * returned sections to a new GenericBrowserAdapter. The refresh spinner and the Intercom launcher
 * are toggled around every request, and pending analytics are flushed when the activity is
 * destroyed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using ServiceStack;
using System;
using System.Collections.Generic;
using Com.Appsflyer;
using Java.Lang;
using Math = System.Math;

namespace Zaldazo.Droid.Core
{
    [Activity(Label = "BrowserCategoryDetailActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BrowserCategoryDetailActivity : RefreshableActivityBase
    {
        RecyclerView parentRecyclerView;
        RecyclerView.Adapter mAdapter;
        /// <summary>
        /// Stays null when the extra is missing or cannot be parsed; loading checks for that, and
        /// the action bar falls back to an empty title.
        /// </summary>
        SectionItemViewModel itemModel;
        string largeSubtitleText;
        /// <summary>
        /// Only read to fill the FromDeepLink analytics property; nothing in this class sets it, so
        /// it stays false unless a caller sets it.
        /// </summary>
        public bool FromDeepLink;
        AndroidX.CoordinatorLayout.Widget.CoordinatorLayout mainLayout;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.category_detail_activity);

            parentRecyclerView = FindViewById<RecyclerView>(Resource.Id.parentRecyclerView);
            mainLayout = FindViewById<AndroidX.CoordinatorLayout.Widget.CoordinatorLayout>(Resource.Id.mainLayout);

            var itemModelString = Intent.GetStringExtra("SerializedItemModel");
            largeSubtitleText = Intent.GetStringExtra("LargeSubtitleText");

            // Turns a missing subtitle into an empty string, so the adapter never receives null.
            if (string.IsNullOrEmpty(largeSubtitleText))
            {
                largeSubtitleText = string.Empty;
            }

            // A parse failure is logged and swallowed, which leaves itemModel null instead of
            // crashing the activity.
            try
            {
                if (itemModelString != null)
                {
                    itemModel = itemModelString.FromJson<SectionItemViewModel>();
                }
            }
            catch (System.Exception exception)
            {
                Logger.LogException(exception);
            }


            // Must run after deserialization, because the title view reads the item's TitleText.
            SetUpSupportActionBar();

            // PullToRefresh has to be assigned before the first load, which sets Refreshing on it
            // even when there is no item.
            PullToRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();

            LoadMedicalCategoryHomeRenderData();

        }

        protected override void OnResume()
        {
            base.OnResume();
            SyreLinDelegate.SetInAppContext(InAppContextEnum.BrowserCategoryDetail.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
            IntercomDelegate.ShowIntercomLauncher(true);

            // Resets the JVM default locale to the language code alone. For example, a
            // configuration of "es" with a default of "en" makes the default "es", and any country
            // part is dropped.
            if (Resources.Configuration.Locale.Language != Java.Util.Locale.Default.Language)
            {
                Java.Util.Locale.Default = new Java.Util.Locale(Resources.Configuration.Locale.Language);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The Up arrow enabled in SetUpSupportActionBar simply finishes this activity.
                case Android.Resource.Id.Home:
                    Finish();

                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }


        void SetUpSupportActionBar()
        {

            var layoutParams = new AndroidX.AppCompat.App.ActionBar.LayoutParams(AndroidX.AppCompat.App.ActionBar.LayoutParams.MatchParent, AndroidX.AppCompat.App.ActionBar.LayoutParams.WrapContent);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowCustomEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false); //hide the title

            // A one-line, end-ellipsized title replaces the hidden default title, so long category
            // names are cut off instead of wrapping.
            var titleTextView = new TextView(this)
            {
                Text = itemModel?.TitleText ?? string.Empty,
                TextSize = 20,
            };
            titleTextView.Ellipsize = TextUtils.TruncateAt.End;
            titleTextView.SetMaxLines(1);
            titleTextView.SetTextColor(Color.White);
            FontHelper.SetCustomFont(titleTextView, "TextView");
            SupportActionBar.SetCustomView(titleTextView, layoutParams);
        }

        public override void OnRefresh()
        {
            LoadMedicalCategoryHomeRenderData();
        }

        private void LoadMedicalCategoryHomeRenderData()
        {
            // Without an item there is no entity id to request. The spinner is stopped and nothing
            // else runs, including analytics.
            if (itemModel == null)
            {
                PullToRefresh.Refreshing = false;
                return;
            }

            PullToRefresh.Refreshing = true;
            IntercomDelegate.ShowIntercomLauncherOnRefresh(false);
            // Requests the general list under the category whose id is the item's Id, scoped to
            // the stored tenant country.
            var request = new BrowserDataRenderV2
            {
                SlugTitle = "ctgrs",
                RenderType = SlugRenderType.CategoryToGeneralList,
                RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId"),
                EntityId = itemModel.Id,
                
            };

            var analyticsProperties = new Dictionary<string, object>
            {
                { "Category Name", itemModel?.TitleText },
                { "Category Id", request.EntityId },
                { "FromDeepLink", FromDeepLink },
                { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong("InsuranceProviderId") },
                { "SelectedTenantCountryId", AppPreferencesHelper.GetLong("TenantCountryId") }
            };

            Analytics.Track("Viewed Medical Category", analyticsProperties);

            // AppsFlyer failures are logged and ignored, so they cannot prevent the data request
            // below.
            try
            {
                // The nullable id is boxed into a Java object only when it has a value; otherwise
                // null is sent.
                var entityId = request?.EntityId;
                AppsFlyerLib.Instance.LogEvent(this, "af_list_view", new Dictionary<string, Java.Lang.Object>
                {
                    { "af_content_id", entityId.HasValue ? (Java.Lang.Object)entityId.Value : null },
                    { "af_content_type",  request?.SlugTitle },
                    { "af_description",  itemModel?.TitleText },
                    { "af_customer_user_id", CurrentUser.UserId }
                });
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
            }


            BLL.GetDynamicRenderDataV2(request)
                .Success(render =>
                {
                    var clientSectionViewModels = new List<SectionViewModel>();
                    // Null or empty results leave an empty list, so a refresh still replaces the
                    // adapter and clears old rows.
                    if (render.Results != null && render.Results.Count > 0)
                    {
                        // Mapping errors are reported through this callback as a localized alert,
                        // not by failing the whole render.
                        clientSectionViewModels = CommonHelpers.MapToClientSectionViewModels(render.Results, Globalization.CurrentAppLanguage, e => {DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(e)); });
                    }

                    // Each successful load builds a new adapter instead of updating the existing
                    // one.
                    mAdapter = new GenericBrowserAdapter(clientSectionViewModels, this, itemModel.TitleText,
                                    largeSubtitleText);

                    parentRecyclerView.SetAdapter(mAdapter);
                    DoctorBrowserHelpers.EnforceSingleScrollDirection(parentRecyclerView);
                    parentRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
                    
                    PullToRefresh.Refreshing = false;
                    IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                }).Error(ex =>
                {
                    // Restores the spinner and launcher the same way the success path does, then
                    // shows the error. Any previously bound adapter stays in place.
                    PullToRefresh.Refreshing = false;
                    IntercomDelegate.ShowIntercomLauncherOnRefresh(true);
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        protected override void OnDestroy()
        {
            // Sends queued analytics events before the activity is torn down.
            Analytics.Flush();
            
            base.OnDestroy();
        }
    }
}
