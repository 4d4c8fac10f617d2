/*
 * Shows one server-rendered browser page in a list that can be pulled to refresh. OnCreate reads
 * the section, the render flag and the entity id from the intent. LoadRenderData then builds a
 * BrowserDataRenderV2 request, records an analytics event and asks BLL for the page. A successful
 * reply is mapped to client section view models and shown through a new GenericBrowserAdapter, and
 * a failure is shown as an error alert. Each pull repeats the same request with the same inputs.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using ServiceStack;
using ServiceStack.Text;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Renders the page behind a browser section's slug ("SerializedSectionModel"): the section's
    /// detail page when "IsDetailRenderType" is set, else its own render type, for the entity in
    /// "PrimaryEntityId". Pull-to-refresh loads it again.
    /// </summary>
    [Activity(Label = "BrowserDynamicRenderActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BrowserDynamicRenderActivity : RefreshableActivityBase
    {
        RecyclerView parentRecyclerView;
        /// <summary>
        /// These are set once in OnCreate from the intent and reused by every load, so a refresh
        /// always asks for the same page.
        /// </summary>
        SectionViewModel sectionModel;
        bool isDetailRenderType;
        int primaryEntityId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.category_detail_activity);
            parentRecyclerView = FindViewById<RecyclerView>(Resource.Id.parentRecyclerView);

            try
            {
                var sectionModelString = Intent.GetStringExtra("SerializedSectionModel");
                if (sectionModelString != null)
                    sectionModel = JsonSerializer.DeserializeFromString<SectionViewModel>(sectionModelString);
            }
            catch (System.Exception ex)
            {
                // A malformed section string is only logged. sectionModel stays null, the title is
                // empty, and LoadRenderData returns without loading.
                Logger.LogException(ex);
            }
            isDetailRenderType = Intent.GetBooleanExtra("IsDetailRenderType", false);
            primaryEntityId = Intent.GetIntExtra("PrimaryEntityId", 0);

            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            Title = sectionModel?.Title ?? string.Empty;

            // PullToRefresh is assigned before ConfigureSwipeRefresh and before the first load,
            // which sets its Refreshing flag.
            PullToRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();
            LoadRenderData();
        }

        public override void OnRefresh()
        {
            LoadRenderData();
        }

        void LoadRenderData()
        {
            if (sectionModel == null)
                return;
            PullToRefresh.Refreshing = true;
            // RenderType is Detail when the intent asked for it, otherwise the section's own
            // detail view type. EntityId is the section's id, while PrimaryEntityId comes from the
            // intent and is 0 when absent.
            var request = new BrowserDataRenderV2
            {
                SlugTitle = sectionModel.Slug,
                RenderType = isDetailRenderType ? SlugRenderType.Detail : sectionModel.SlugDetailViewType,
                LayoutType = sectionModel.LayoutType,
                EntityId = sectionModel.Id,
                PrimaryEntityId = primaryEntityId,
                RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId")
            };
            Analytics.Track("Viewed Dynamic Render Page", new Dictionary<string, object>
            {
                { "Slug", request.SlugTitle },
                { "PrimaryEntityId", primaryEntityId }
            });

            BLL.GetDynamicRenderDataV2(request)
                .Success(render =>
                {
                    var clientSectionViewModels = new List<SectionViewModel>();
                    // With no results the list stays empty, so the adapter below clears whatever
                    // an earlier load showed.
                    if (render.Results != null && render.Results.Count > 0)
                    {
                        // Errors raised while mapping are reported through the callback as an
                        // error alert.
                        clientSectionViewModels = CommonHelpers.MapToClientSectionViewModels(render.Results, Globalization.CurrentAppLanguage, e => { DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(e)); });
                    }
                    // Each successful load replaces the adapter instead of updating the old one.
                    parentRecyclerView.SetAdapter(new GenericBrowserAdapter(clientSectionViewModels, this, sectionModel.Title, string.Empty));
                    DoctorBrowserHelpers.EnforceSingleScrollDirection(parentRecyclerView);
                    parentRecyclerView.SetLayoutManager(new LinearLayoutManager(this));
                    PullToRefresh.Refreshing = false;
                }).Error(ex =>
                {
                    // On failure the spinner stops and the list shown before is left as it was.
                    PullToRefresh.Refreshing = false;
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
