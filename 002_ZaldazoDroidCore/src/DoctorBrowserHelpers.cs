/*
 * Renders backend-described browser sections and carries out taps on their cells. LoadRecyclerView
 * picks an adapter and a layout manager for a RecyclerView from the section's LayoutType,
 * deferring to GetLayoutManagerForSlug for two layout types whose arrangement depends on the slug.
 * ExecuteClickAction switches on the tapped cell's ClickActionType to open a web view, an outside
 * app, a search, a doctor profile or another dynamic screen, sending analytics events and calling
 * TrackClickEvents along the way. Screens are opened with intents that carry the section or item
 * as a JSON string, so the receiving activity must read the same extra key and model type.
 * Failures are shown in an error alert or logged, not thrown to the caller.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Com.Appsflyer;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation.CommonModels;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// DoctorBrowserHelpers class is a helper class to load doctor browser sections dynamically
    /// </summary>
    public static partial class DoctorBrowserHelpers
    {
        /// <summary>
        /// Exchanges the elements at two positions in place. Both indexes must be valid or the list
        /// indexer throws; equal indexes leave the list as it was.
        /// </summary>
        public static void Swap<T>(this List<T> list, int index1, int index2)
        {
            var temp = list[index1];
            list[index1] = list[index2];
            list[index2] = temp;
        }


        /// <summary>
        /// this function enforces single scroll direction for recyclerview hierarchy
        /// </summary>
        /// <param name="recyclerView">recyclerView to listen scroll events for</param>
        public static void EnforceSingleScrollDirection(this RecyclerView recyclerView)
        {
            // Each call registers a new SingleScrollDirectionEnforcer, so calling it twice on one
            // view adds two listeners.
            recyclerView.AddOnItemTouchListener(new SingleScrollDirectionEnforcer());
        }

        /// <summary>
        /// This function helps to load cells into a recyclerview based on a specific layouttype from server
        /// </summary>
        /// <param name="recyclerView">recylerviwew to to be populated with data</param>
        /// <param name="sectionData">sectionModel from backend which will be used to populate that recyclerview</param>
        /// <param name="context">recyclerview context</param>
        public static void LoadRecyclerView(this AndroidX.RecyclerView.Widget.RecyclerView recyclerView, SectionViewModel sectionData, Context context)
        {
            // Any exception from building adapters or layout managers is shown to the user as an
            // error alert instead of propagating.
            try
            {
                // Null inputs and empty item lists return without touching the view, so a
                // previously set adapter stays in place.
                if (recyclerView == null || sectionData == null)
                    return;

                if (sectionData.ModelList == null)
                    return;

                if (sectionData.ModelList.Count == 0)
                    return;

                // Both start as null and stay null for a LayoutType with no case below; they are
                // still applied to the view at the end.
                RecyclerView.Adapter Adapter = null;

                RecyclerView.LayoutManager LayoutManager = null;

                // Every case pairs one adapter type with one layout manager. Grid span counts are
                // derived from the item count and capped, and the count is at least 1 here because
                // empty lists returned above.
                switch (sectionData.LayoutType)
                {

                    case ItemLayoutType.Big_Picture:
                        // Big_Picture, like Comfortable, takes its layout manager from the slug
                        // rules in GetLayoutManagerForSlug.
                        Adapter = new BigPictureCellAdapter(sectionData, context);
                        LayoutManager = GetLayoutManagerForSlug(context, sectionData);
                        break;

                    case ItemLayoutType.Promotions_General:
                        // The two Promotions_General cases share one adapter class and differ only
                        // in the extra true argument.
                        Adapter = new PromotionsGeneralCellAdapter(sectionData, context,true);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Promotions_General_without_gradient:
                        Adapter = new PromotionsGeneralCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Banner_Carousel:
                        Adapter = new BannerCarouselCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;
                    case ItemLayoutType.Comfortable:
                        Adapter = new ComfortableCellAdapter(sectionData, context);
                        LayoutManager = GetLayoutManagerForSlug(context, sectionData);
                        break;

                    case ItemLayoutType.Comfortable2:
                        Adapter = new Comfortable2CellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact2:
                        Adapter = new Compact2CellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact:
                        Adapter = new CompactCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact_Grid:
                        Adapter = new CompactCellAdapter(sectionData, context);
                        // In a horizontal grid the span count is the number of rows, capped at 2.
                        // For example, 5 items give 2 rows and 1 item gives 1 row, so the count is
                        // never zero.
                        int row = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, row, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Review_Compact:
                        Adapter = new ReviewCompactCellAdapter(sectionData, context);
                        // Only the sb_spcltis section gets a two-row grid; every other
                        // Review_Compact section is a single horizontal row.
                        if (sectionData.Slug == "sb_spcltis")
                        {
                            int row1 = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                            LayoutManager = new GridLayoutManager(context, row1, LinearLayoutManager.Horizontal, false);
                        }
                        else
                            LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Review_Detailed1:
                        Adapter = new ReviewDetailed1CellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Review_Detailed2:
                        Adapter = new ReviewDetailed2CellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact_Numbered:
                        Adapter = new CompactNumberedCellAdapter(sectionData, context);
                        // Same two-row cap as Compact_Grid, so numbered cells run in at most two
                        // rows.
                        int rowNumbered = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, rowNumbered, LinearLayoutManager.Horizontal, false);                        
                        break;

                    case ItemLayoutType.Plain:
                        Adapter = new PlainCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Plain_Grid:
                        Adapter = new PlainCellAdapter(sectionData, context);
                        // Plain_Grid reuses PlainCellAdapter and differs from Plain only by the
                        // capped two-row grid.
                        int row2 = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, row2, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Footer:
                        Adapter = new FooterCellAdapter(sectionData, context);
                        // The span count equals the item count, so each footer item gets its own
                        // span and the grid never grows a second line along the scroll direction.
                        LayoutManager = new GridLayoutManager(context, sectionData.ModelList.Count, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Simple:
                        Adapter = new SimpleCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Tag:
                        Adapter = new TagCellAdapter(sectionData, context);
                        // Staggered grid with at most 3 spans; for example, 7 tags give 3 spans
                        // and 2 tags give 2.
                        LayoutManager = new StaggeredGridLayoutManager(sectionData.ModelList.Count > 3 ? 3 : sectionData.ModelList.Count, LinearLayoutManager.Horizontal);
                        break;

                    case ItemLayoutType.Video:
                        Adapter = new VideoCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Feature:
                        Adapter = new FeatureCellAdapter(sectionData, context);
                        // Feature cells use up to 4 rows; for example, 6 items give 4 rows and 3
                        // items give 3.
                        int row2_row = sectionData.ModelList.Count > 4 ? 4 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, row2_row, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Quick_Links:
                        Adapter = new QuickLinksCellAdapter(sectionData, context);
                        // A vertical grid with at most 2 columns whose own scrolling is switched
                        // off after creation.
                        int numberOfColumns = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutNonScrollableManager(context, numberOfColumns, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);

                        break;

                    case ItemLayoutType.Feature_Simple:
                        // The third argument is true only for the slug nt_sr_whch_spctl_t_choose.
                        Adapter = new FeatureSimpleCellAdapter(sectionData, context, sectionData.Slug == "nt_sr_whch_spctl_t_choose");
                        // Up to 3 rows in a horizontal grid, following the same capping rule as
                        // the other grids.
                        int number_Of_Coloum = sectionData.ModelList.Count > 3 ? 3 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, number_Of_Coloum, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact_Info:
                        Adapter = new CompactInfoCellAdapter(sectionData, context);
                        int row1_row = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        // Compact_Info and Compact_Info2 both cap at two rows; only the adapter
                        // and its extra true argument differ.
                        LayoutManager = new GridLayoutManager(context, row1_row, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.Compact_Info2:
                        Adapter = new CompactInfo2CellAdapter(sectionData, context,true);
                        int rowCompactInfo2Count = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                        LayoutManager = new GridLayoutManager(context, rowCompactInfo2Count, LinearLayoutManager.Horizontal, false);
                        break;

                    case ItemLayoutType.CardView:
                        Adapter = new CardViewCellAdapter(sectionData, context);
                        // Vertical linear list; unlike most cases here it stacks cells top to
                        // bottom.
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
                        break;

                    case ItemLayoutType.HeaderView:
                        Adapter = new HeaderViewCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
                        break;

                    case ItemLayoutType.Category:
                        Adapter = new CategoryCellAdapter(sectionData, context);
                        // A fixed 3-column vertical grid, whatever the item count.
                        LayoutManager = new GridLayoutManager(context, 3, LinearLayoutManager.Vertical, false);
                        break;

                    case ItemLayoutType.CompactTable:
                        Adapter = new CompactTableCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
                        break;

                    case ItemLayoutType.VerticalGrid:
                        Adapter = new VerticalGridCellAdapter(sectionData, context);
                        // Fixed 2 columns, not capped by item count, with scrolling turned off
                        // like the other non-scrollable grids.
                        int numberOfColumns1 = 2;
                        LayoutManager = new GridLayoutNonScrollableManager(context, numberOfColumns1, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);
                        break;
                        
                    case ItemLayoutType.HorizontalGrid:
                        Adapter = new HorizontalGridCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;
                    case ItemLayoutType.GradientCardView:
                        Adapter = new GradientCardCellAdapter(sectionData, context);
                        // A one-column non-scrollable grid, the same setup used for
                        // Vertical_Categories, LinearHorizontalGradient and Organization.
                        LayoutManager = new GridLayoutNonScrollableManager(context, 1, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);
                        break;

                    case ItemLayoutType.Vertical_Categories:
                        Adapter = new VerticalCategoriesCellAdapter(sectionData, context);
                        LayoutManager = new GridLayoutNonScrollableManager(context, 1, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);
                        break;

                    case ItemLayoutType.Note:
                        Adapter = new NoteCellAdapter(sectionData, context);
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Vertical, false);
                        break;
                    case ItemLayoutType.LinearHorizontalGradient:
                        Adapter = new LinearHorizontalGradientCellAdapter(sectionData, context);
                        LayoutManager = new GridLayoutNonScrollableManager(context, 1, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);
                        break;
                    case ItemLayoutType.MyConsultations:
                        Adapter = new MyConsultationsCellAdapter(sectionData, context);
                        // My consultations scroll horizontally in a single row.
                        LayoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
                        break;
                    case ItemLayoutType.Organization:
                        Adapter = new OrganizationCellAdapter(sectionData, context);
                        LayoutManager = new GridLayoutNonScrollableManager(context, 1, LinearLayoutManager.Vertical);
                        ((GridLayoutNonScrollableManager)LayoutManager).SetScrollEnabled(false);
                        break;
                }

                // The adapter is set before the layout manager; for an unmatched LayoutType both
                // values passed are null.
                recyclerView.SetAdapter(Adapter);
                recyclerView.SetLayoutManager(LayoutManager);

            }
            catch (System.Exception Ex)
            {
                // The alert shows a localized "Error" title and the message returned by the logger
                // for this exception.
                DialogHelper.ShowAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
            }
        }

        /// <summary>
        /// This function is used to execute click actions for cells in item cell view model
        /// </summary>
        /// <param name="dataModel">dataModel for cell which has item details like slug </param>
        /// <param name="context">Current RecyclerView context used for navigation purpose</param>
        /// <param name="sectionModel">sectionModel from server which will be used to populate that recyclerview</param>
        /// <param name="stateFilter">used for session ('current' and 'past')</param>
        /// <param name="typeFilter">used for session ('messaging' and 'phone')</param>
        /// <returns>bool value stating if navigation action is supported for click action</returns>
        public static async Task<bool> ExecuteClickAction<T>(T dataModel, Context context, SectionViewModel sectionModel, string stateFilter = "", string typeFilter = "") where T : SectionItemViewModel
        {
            // The outer catch shows an alert and then falls through to return true, so callers get
            // true even when an unexpected exception occurred.
            try
            {
                var cell = dataModel;

                // The section slug decides extra analytics, and for web links also whether the URL
                // is fetched from the backend.
                var slug = sectionModel.Slug;

                // Premium member benefit taps get this event before the switch; the
                // InAppNavigatable case skips its own generic event for this slug, so such a tap
                // is not counted twice.
                if (slug == "wlcm_Prm_Usr")
                {
                    Analytics.Track("Clicked Browser Premium Member Benefit", new Dictionary<string, object>{
                        { "SourceSlug", slug },
                        { "SourceTitle",sectionModel.Title},
                        { "SourceInfo", sectionModel.Info },
                        { "ItemId",cell.Id},
                        { "ItemTitle",cell.TitleText},
                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                    });
                }

                // Returns false for DoNothing, unknown action types, a program link whose URL
                // could not be resolved, and an unknown in-app link; every other path, including
                // ones that showed an error alert, returns true.
                switch (cell.ClickActionType)
                {
                    case ClickActionType.DoNothing:
                        // No navigation and no tracking for cells that are not meant to react.
                        return false;

                    case ClickActionType.ExternalOutAppWebLink:
                        try
                        {
                            // A missing or non-http URL outside the six program slugs is treated
                            // as a non-web URI, for example a mailto: link, and handed to another
                            // app with ActionSendto. The program slugs are excluded because their
                            // URL is fetched from the backend below.
                            if ((string.IsNullOrEmpty(cell.WebUrl) || !cell.WebUrl.StartsWith("http", StringComparison.CurrentCultureIgnoreCase))
                                && (slug != "wllnss_Pgrms" && slug != "rltd_wllnss_pgrms" && slug != "lab_bunl_city"
                                && slug != "for_you_wllnss_Pgrms" && slug != "for_you_bunl" && slug != "bunls"))
                            {
                                // Parsing an empty URL here gives an empty URI; a failure to start
                                // an activity is caught below and shown as an error alert.
                                var sendToIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse(dataModel.WebUrl));
                                context.StartActivity(sendToIntent);
                                TrackClickEvents(sectionModel, cell, context);
                                Analytics.Track("Clicked Browser Non-Web Link", new Dictionary<string, object>{
                                                 { "SourceSlug", slug },
                                                 { "SourceTitle",sectionModel.Title},
                                                 { "SourceInfo", sectionModel.Info },
                                                 { "ItemId",cell.Id},
                                                 { "ItemTitle",cell.TitleText},
                                                 {"WebUrl",cell.WebUrl},
                                                 { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                                 { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                });
                                // Returns right away, so the web view path below never runs for
                                // these links.
                                return true;
                            }

                            // Passed to the web view as requireSSO; it becomes true only in the
                            // user app, for program slugs or qualifying advertisements.
                            bool requireSSO = false;

                            // Every http link, and every program-slug link, is tracked through
                            // TrackClickEvents before any branch-specific event.
                            TrackClickEvents(sectionModel, cell, context);

                            // These six program slugs ask the backend for the page URL instead of
                            // relying on the URL stored on the cell.
                            if (slug == "wllnss_Pgrms" || slug == "rltd_wllnss_pgrms" || slug == "lab_bunl_city"
                            || slug == "for_you_wllnss_Pgrms" || slug == "for_you_bunl" || slug == "bunls")
                            {
                                Analytics.Track("Clicked Browser Wellness Program Cell", new Dictionary<string, object>{
                                    { "SourceSlug", slug },
                                    { "SourceTitle",sectionModel.Title},
                                    { "SourceInfo", sectionModel.Info },
                                    { "Bundle ID",cell.Id},
                                    { "Bundle Name",cell.TitleText},
                                    { "WebUrl",cell.WebUrl},
                                    { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                    { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                });

                                try
                                {
                                    // The content-view event goes to the attribution SDK only if
                                    // its instance exists; any failure is logged so navigation
                                    // still goes on.
                                    var appInstance = AppsFlyerLib.Instance;
                                    appInstance?.LogEvent(context, "af_content_view", new Dictionary<string, Java.Lang.Object>{
                                        { "af_content_id", cell.Id}, { "af_content_type", slug},
                                        { "af_description", cell.TitleText },
                                        {"af_customer_user_id",  CurrentUser.UserId}});
                                }
                                catch (System.Exception Ex)
                                {
                                    Logger.LogException(Ex);
                                }

                                if (BLL.isUserApp)
                                    requireSSO = true;

                                try
                                {
                                    // The progress overlay is dismissed on success and in the
                                    // catch alike, so a failed request does not leave it on
                                    // screen.
                                    ProgressHud.Show(context);
                                    // Code is the cell's AdditionInfo only for Comfortable2ItemVM
                                    // and empty for other cells; Culture is the two-letter
                                    // language code, for example "en".
                                    var slugWebUrlResponse = await BLL.GetSlugWebUrlAsync(new GetSlugWebUrlRequest
                                    {
                                        Code = cell is Comfortable2ItemVM ? (cell as Comfortable2ItemVM).AdditionInfo : "",
                                        Slug = slug,
                                        Culture = Globalization.CurrentAppCulture.TwoLetterISOLanguageName
                                    });
                                    ProgressHud.Dismiss();

                                    // The cell's own WebUrl is overwritten only when the response
                                    // holds a non-empty URL; otherwise the URL the cell came with
                                    // is kept.
                                    if (slugWebUrlResponse != null && !string.IsNullOrEmpty(slugWebUrlResponse.WebUrl))
                                        cell.WebUrl = slugWebUrlResponse.WebUrl;
                                }
                                catch (System.Exception Ex)
                                {
                                    Logger.LogException(Ex);
                                    ProgressHud.Dismiss();
                                }

                                // No usable URL after the lookup means no web view opens, and the
                                // caller gets false.
                                if (string.IsNullOrEmpty(dataModel.WebUrl))
                                    return false;
                            }
                            else if (AutoLoginAdvertisement(cell, slug))
                            {
                                // Advertisements accepted by AutoLoginAdvertisement open with
                                // requireSSO set, but only in the user app.
                                if (BLL.isUserApp)
                                    requireSSO = true;
                            }
                            else if (slug == "dctr_hw_to" || slug == "usr_hw_to" || slug == "dctrs_zaldazo_trnng" || slug == "frm_our_docs")
                            {

                                // These four slugs are video sections and get a video event keyed
                                // by title instead of item id.
                                Analytics.Track("Clicked Browser Video Cell", new Dictionary<string, object>{
                                    { "SourceSlug", slug },
                                    { "SourceTitle",sectionModel.Title},
                                    { "SourceInfo", sectionModel.Info },
                                    { "Video Title", cell.TitleText},
                                    { "WebUrl",cell.WebUrl},
                                    { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                    { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                            });
                            }
                            else
                            {


                                // Every other web link cell gets the generic in-app web page
                                // event.
                                Analytics.Track("Clicked Browser In-App Web Page Cell", new Dictionary<string, object>{
                                 { "SourceSlug", slug },
                                             { "SourceTitle",sectionModel.Title},
                                             { "SourceInfo", sectionModel.Info },
                                             { "Item Id",cell.Id},
                                             { "Item Title",cell.TitleText},
                                             { "WebUrl",cell.WebUrl},
                                             { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                             { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                });
                            }

                            // A null WebUrl makes Contains throw here; the catch below reports it
                            // in an error alert. URLs holding either substring open
                            // WebViewActivity with the same extras as the path below.
                            if (cell.WebUrl.Contains("unbounce") || cell.WebUrl.Contains("get.zaldazo.example"))
                            {
                                var intent1 = new Intent(context, typeof(WebViewActivity));
                                intent1.PutExtra("Url", dataModel.WebUrl);
                                intent1.PutExtra("Title", dataModel.TitleText);
                                intent1.PutExtra("ShowProgressHudWhileLoadingResources", true);
                                intent1.PutExtra("DisablePullToRefresh", true);
                                intent1.PutExtra("requireSSO", requireSSO);
                                intent1.PutExtra("showIntercomLauncher", true);
                                context.StartActivity(intent1);
                                break;
                            }

                            // Both web view paths pass the URL, the title, requireSSO and the same
                            // four display flags; the receiving activity reads them by these key
                            // names.
                            Intent intent = new Intent(context, typeof(WebViewActivity));
                            intent.PutExtra("Url", dataModel.WebUrl);
                            intent.PutExtra("Title", dataModel.TitleText);
                            intent.PutExtra("ShowProgressHudWhileLoadingResources", true);
                            intent.PutExtra("DisablePullToRefresh", true);
                            intent.PutExtra("requireSSO", requireSSO);
                            intent.PutExtra("showIntercomLauncher", true);
                            context.StartActivity(intent);
                            break;
                        }
                        catch (System.Exception Ex)
                        {
                            // Any failure in this case, including the activity launch, ends in an
                            // error alert and a return of true.
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }

                    case ClickActionType.ExternalInAppWebLink:

                        try
                        {
                            // The URL goes out with ActionView to whatever app handles it, rather
                            // than to the in-app web view.
                            var clickInAppExternalLinkIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(dataModel.WebUrl));
                            context.StartActivity(clickInAppExternalLinkIntent);



                            // Tracked only after StartActivity returns, so a launch that throws
                            // sends no event.
                            Analytics.Track("Clicked Browser External Web Link", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "ItemId",cell.Id},
                                        { "ItemTitle",cell.TitleText},
                                        { "WebUrl", cell.WebUrl },
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                    });



                            break;
                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }
                    case ClickActionType.ExternalInAppMedicalCategory:

                        try
                        {
                            Analytics.Track("Clicked Browser Medical Category Cell", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "Medical Category ID",cell.Id},
                                        { "Medical Category Name",cell.TitleText},
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                            });

                            // The whole cell is serialized to JSON and passed as
                            // SerializedItemModel; BrowserCategoryDetailActivity must deserialize
                            // the same type.
                            var model = JsonSerializer.SerializeToString(cell);
                            var intent1 = new Intent(context, typeof(BrowserCategoryDetailActivity));
                            intent1.PutExtra("SerializedItemModel", model);
                            // LargeSubtitleText is null unless the cell is a SimpleItemVM.
                            intent1.PutExtra("LargeSubtitleText", (dataModel as SimpleItemVM)?.SubtitleText);
                            context.StartActivity(intent1);
                            break;
                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }
                    case ClickActionType.ExternalInAppVideo:
                        try
                        {
                            // cell is already known to be non-null by this point, so VideoUrl is
                            // read from it.
                            Analytics.Track("Viewed Browser Embeeded Video", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "VideoUrl",cell?.VideoUrl},
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                    });

                            var intent4 = new Intent(context, typeof(VideoPlayerActivity));
                            intent4.PutExtra("VideoTitle", dataModel.TitleText);
                            // VideoWebUrl is null unless the cell is a VideoItemVM, while the
                            // analytics above read VideoUrl from the base item.
                            intent4.PutExtra("VideoWebUrl", (dataModel as VideoItemVM)?.VideoUrl);
                            context.StartActivity(intent4);
                            break;
                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }

                    case ClickActionType.ExternalInAppFullScreenVideo:
                        try
                        {
                            Analytics.Track("Viewed Browser Full Screen Video", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "VideoUrl",cell.VideoUrl},
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                                    });

                            // Full-screen video is loaded as a page in the header-adding web view,
                            // always with requireSSO false.
                            var intent4 = new Intent(context, typeof(AddHttpHeadersCompatWebviewActivity));
                            intent4.PutExtra("Url", cell.VideoUrl);
                            intent4.PutExtra("Title", dataModel.TitleText);
                            intent4.PutExtra("DisablePullToRefresh", true);
                            intent4.PutExtra("requireSSO", false);
                            context.StartActivity(intent4);
                            break;
                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }

                    case ClickActionType.InAppDoctorProfile:
                        // For review cells the doctor id is SecondaryId, and the cell's Id is
                        // overwritten with it so that TrackClickEvents and NavigateToDoctorProfile
                        // both see the doctor id. For example, a review cell with Id 12 and
                        // SecondaryId 340 ends up with Id 340.
                        int doctorId = cell.Id;
                        if (cell is ReviewDetailed1ItemVM || cell is ReviewDetailed2ItemVM)
                        {
                            doctorId = cell.SecondaryId;
                            cell.Id = cell.SecondaryId;
                        }

                        TrackClickEvents(sectionModel, cell, context);

                        Analytics.Track("Clicked Browser Doctor Profile Cell", new Dictionary<string, object>{
                                    { "SourceSlug", slug },
                                    { "SourceTitle",sectionModel.Title},
                                    { "SourceInfo", sectionModel.Info },
                                    { "Doctor Id",doctorId},
                                    { "Doctor Name",cell.TitleText},
                                    { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                    { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                        });

                        BrowserNavigatorHelper.Navigator.NavigateToDoctorProfile(context, cell);
                        break;

                    case ClickActionType.InAppSearchTag:
                    case ClickActionType.InAppSearchUsecase:
                        try
                        {
                            // The search model is built from the item and section before tracking,
                            // because the usecase event reads its SearchString and SearchTag.
                            AdvancedSearchDataModel advancedSearchModel = SearchFiltersHelper.GetAdvancedSearchModel(dataModel, sectionModel);

                            TrackClickEvents(sectionModel, cell, context);

                            // Stores the use case id as a string and clears the saved search term,
                            // so the search screen sees this tap as the referrer.
                            AppPreferencesHelper.Put("ReferrerUseCaseId", cell.SecondaryId.ToString());
                            AppPreferencesHelper.Put("ReferrerSearchTerm", string.Empty);

                            Analytics.Track("Clicked Browser Usecase Tag", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "Usecase Id",cell.SecondaryId},
                                        { "Usecase Title",advancedSearchModel.SearchString},
                                        { "Search Tag",advancedSearchModel.SearchTag},
                                        { "Search Type", ((int)dataModel.SearchResultsLimiter)},
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                            });

                            try
                            {
                                // A navigation failure gets its own alert; both paths leave the
                                // switch and return true.
                                BrowserNavigatorHelper.Navigator.NavigateToSearchScreen(context, advancedSearchModel);
                                break;
                            }
                            catch (System.Exception Ex)
                            {
                                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                                break;
                            }

                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                            break;
                        }
                    case ClickActionType.InAppNavigatable:
                        // Skipped for premium member slugs, which were already tracked before the
                        // switch.
                        if (slug != "wlcm_Prm_Usr")
                        {
                            Analytics.Track("Clicked Browser In-App Navigatable Cell", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "ItemId",cell.Id},
                                        { "ItemTitle",cell.TitleText},
                                        { "ItemInAppNavigationLink",cell.InAppNavigationLink},
                                        { "SelectedInsuranceProviderId", AppPreferencesHelper.GetLong(UserPreferenceKeys.InsuranceProviderId) },
                                        { "SelectedTenantCountryId", AppPreferencesHelper.GetInt(UserPreferenceKeys.CurrentTenantCountryId) }
                            });
                        }


                        // Each InAppNavigationType opens its own screen; a value with no case
                        // shows an error alert and returns false.
                        switch (cell.InAppNavigationLink)
                        {
                            case InAppNavigationType.TabbyPromo:
                                BrowserNavigatorHelper.Navigator.NavigateToMyTabbyPromoScreen(context,sectionModel,cell);
                                break;
                            case InAppNavigationType.InAppConsultation:
                                BrowserNavigatorHelper.Navigator.NavigateToUserProfileScreen(context, cell.Id);
                                break;
                            case InAppNavigationType.IndividualConsultation:
                                try
                                {
                                    var item = new Intent(context, typeof(ConsultationDetailActivity));
                                    var model = JsonSerializer.SerializeToString(cell);
                                    item.PutExtra("SerializedItemModel", model);
                                    // ShowPatients is false on this path, while
                                    // NavigateToConsultationDetailActivity passes true.
                                    item.PutExtra("ShowPatients", false);

                                    // Caller-supplied filters, empty strings by default, are
                                    // passed straight through to the consultation screen.
                                    item.PutExtra("StateFilter", stateFilter);
                                    item.PutExtra("TypeFilter", typeFilter);

                                    // The navigation type goes as its integer value under
                                    // InAppNavigationLink.
                                    item.PutExtra("InAppNavigationLink", ((int)InAppNavigationType.IndividualConsultation));
                                    context.StartActivity(item);
                                }
                                catch (System.Exception Ex)
                                {
                                    DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                                }
                                break;

                            case InAppNavigationType.MessagingConsultation:
                                // The consultation chat is identified by the cell's SecondaryId,
                                // passed as a string.
                                MainApplicationBase.App.ProcessConsultationChatNotificationItem(context, cell.SecondaryId.ToString());
                                break;

                            case InAppNavigationType.BundleConsultation:
                                try
                                {
                                    var item = new Intent(context, typeof(BundleConsultationDetailActivity));
                                    var model = JsonSerializer.SerializeToString(cell);
                                    item.PutExtra("SerializedItemModel", model);
                                    // The bundle screen gets the state filter under the key
                                    // SessionStateFilter; typeFilter is not passed.
                                    item.PutExtra("SessionStateFilter", stateFilter);
                                    context.StartActivity(item);
                                }
                                catch (System.Exception Ex)
                                {
                                    DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                                }
                                break;

                            case InAppNavigationType.FAQScreen:
                                BrowserNavigatorHelper.Navigator.NavigateToZaldazoFooterServices(context, cell.Id);
                                break;

                            case InAppNavigationType.AnyTimeConsultation:
                                // Tracked before navigating, then a second event with
                                // contact-center details is sent afterwards.
                                TrackClickEvents(sectionModel, cell, context);
                                BrowserNavigatorHelper.Navigator.NavigateToZaldazoAnyTimeService(context, cell.Id);
                                // Both contact-center values are "Paid"/"Oneoff" unless the user
                                // is a subscriber who can also use subscription benefits, in which
                                // case they are "Subscription"/"Consumable".
                                Analytics.Track("Clicked Call Doctor Now From Doctor Browser", new Dictionary<string, object>{
                                        { "SourceSlug", slug },
                                        { "SourceTitle",sectionModel.Title},
                                        { "SourceInfo", sectionModel.Info },
                                        { "ItemId",cell.Id},
                                        { "ItemTitle",cell.TitleText},
                                        {"ccType", !CurrentUser.isSubscriber || !CurrentUser.CanUseSubscriptionBenefits ? ContactCenterTypeEnum.Paid.ToString() : ContactCenterTypeEnum.Subscription.ToString()},
                                        { "ccPaymentType", !CurrentUser.isSubscriber || !CurrentUser.CanUseSubscriptionBenefits ? ContactCenterPaymentTypeEnum.Oneoff.ToString() :ContactCenterPaymentTypeEnum.Consumable.ToString()},
                                });

                                break;
                            case InAppNavigationType.Intermediary:
                                BrowserNavigatorHelper.Navigator.NavigateToZaldazoAnyTimeServiceIntermediary(context, cell.Id);
                                break;
                            case InAppNavigationType.Subscription:
                                BrowserNavigatorHelper.Navigator.SubscriptionPlansComparison(context, cell.Id);
                                break;
                            case InAppNavigationType.MyConsultations:
                                BrowserNavigatorHelper.Navigator.NavigateToMyConsultationScreen(context);
                                break;
                            default:
                                try
                                {
                                    // Throwing and catching in place sends this message through
                                    // the same logger and error-alert path as real exceptions.
                                    throw new NotImplementedException("Invalid ClickAction Type");
                                }
                                catch (System.Exception Ex)
                                {
                                    DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                                }
                                return false;
                        }

                        break;
                    case ClickActionType.NavigateSLug:
                        // Without a section model the switch ends and the method returns true.
                        if (sectionModel == null)
                            break;
                        // Changes the caller's section model: Id, Info and Description take the
                        // tapped cell's values before it is serialized for the next screen.
                        sectionModel.Id = cell.Id;
                        sectionModel.Info = cell.TitleText;
                        sectionModel.Description = cell.SubtitleText;
                        TrackClickEvents(sectionModel, cell, context);
                        // The detail flag is true only when SlugDetailViewType is DetailBundle;
                        // the cell's PrimaryEntityId goes along as well.
                        NavigateToDynamicRenderActivity(context, sectionModel, sectionModel.SlugDetailViewType == SlugRenderType.DetailBundle, cell.PrimaryEntityId);
                        break;

                    default:
                        try
                        {
                            throw new NotImplementedException("Unknown ClickAction type");
                        }
                        catch (System.Exception Ex)
                        {
                            DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
                        }
                        // Unknown action types are reported in an error alert and return false.
                        return false;
                }
            }
            catch (System.Exception Ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
            }

            // Reached after any case that breaks out of the switch, and after the outer catch.
            return true;
        }

        /// <summary>
        /// True only for the "advertisements" slug when the item is a BigPicture3ItemVM whose Info
        /// equals the name of one of three AdvertisementType members, compared through enum
        /// ToString(). Other item types or slugs give false.
        /// </summary>
        private static bool AutoLoginAdvertisement<T>(T model, string slug) where T : SectionItemViewModel
        {
            try
            {
                if (slug != "advertisements")
                    return false;

                var sectionItemPromotion = model as BigPicture3ItemVM;

                if (sectionItemPromotion != null)
                    return sectionItemPromotion.Info == AdvertisementType.Curabot.ToString() || sectionItemPromotion.Info == AdvertisementType.WellnessPrograms.ToString() || sectionItemPromotion.Info == AdvertisementType.QualityPoll.ToString();

                return false;
            }
            catch (System.Exception Ex)
            {
                // Any exception counts as "not an auto-login advertisement".
                Logger.LogException(Ex);
                return false;
            }
        }

        /// <summary>
        /// function navigates to a new screen based on Slug
        /// </summary>
        /// <param name="context">current activity context</param>
        /// <param name="requestData">Section View Model to be pass to next navigated screen</param>
        public static void NavigateToDynamicRenderActivity(Context context, SectionViewModel requestData, bool isDetailRenderType = false, int primaryEntityId = 0)
        {
            // The section model travels to BrowserDynamicRenderActivity as a JSON string under
            // SerializedSectionModel, together with the detail flag (default false) and
            // PrimaryEntityId (default 0).
            try
            {
                var intent = new Intent(context, typeof(BrowserDynamicRenderActivity));
                var serializedSectionModel = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", serializedSectionModel);
                intent.PutExtra("IsDetailRenderType", isDetailRenderType);
                intent.PutExtra("PrimaryEntityId", primaryEntityId);
                context.StartActivity(intent);
            }
            catch (System.Exception Ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
            }
        }

        /// <summary>
        /// helper function to navigate to StickyRecyclerViewActivity API
        /// </summary>
        /// <param name="context">current activity context</param>
        /// <param name="requestData">Section View Model to be pass to next navigated screen</param>
        public static void NavigateToStickyRecyclerViewActivity(Context context, SectionViewModel requestData)
        {
            try
            {
                // Passes only the serialized section model; a serialization or launch failure is
                // shown as an error alert.
                var intent = new Intent(context, typeof(StickyRecyclerViewActivity));
                var serializedSectionModel = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", serializedSectionModel);
                context.StartActivity(intent);
            }
            catch (System.Exception Ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
            }
        }

        /// <summary>
        /// Opens the consultation detail screen from a whole section model with ShowPatients true,
        /// unlike the single-item path in ExecuteClickAction.
        /// </summary>
        public static void NavigateToConsultationDetailActivity(Context context, SectionViewModel requestData)
        {
            try
            {
                var intent = new Intent(context, typeof(ConsultationDetailActivity));
                var serializedSectionModel = JsonSerializer.SerializeToString(requestData);
                intent.PutExtra("SerializedSectionModel", serializedSectionModel);
                intent.PutExtra("ShowPatients", true);
                context.StartActivity(intent);
            }
            catch (System.Exception Ex)
            {
                DialogHelper.ShowErrorAlert(context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(Ex));
            }
        }

        /// <summary>
        /// helper function to determine if specific sluggable cell sections should be laid out as nonscrollable or horiztonal scollable
        /// </summary>
        /// <param name="context">current activity context</param>
        /// <param name="sectionData">sectionModel which will contain slug</param>
        /// <returns>layout manager to be used for the section</returns>
        private static RecyclerView.LayoutManager GetLayoutManagerForSlug(Context context, SectionViewModel sectionData)
        {
            // A null Slug or ModelList throws in here; the exception is logged and the default
            // horizontal list is returned.
            try
            {
                //user_services is a list of checklist items for home and premium home care 
                if (sectionData.Slug.Equals("type_of_care") || sectionData.Slug.Equals("user_services") || sectionData.Slug.Equals("insp_doc"))
                {
                    // Up to 2 columns in a vertical grid that does not scroll on its own; for
                    // example, 5 items give 2 columns and 1 item gives 1.
                    int numberOfColumns = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                    var nonScrollableLayoutManager = new GridLayoutNonScrollableManager(context, numberOfColumns, LinearLayoutManager.Vertical);
                    nonScrollableLayoutManager.SetScrollEnabled(false);

                    return nonScrollableLayoutManager;
                }

                // This rule applies only to the Comfortable layout, so a Big_Picture section with
                // this slug still gets the horizontal list.
                if (sectionData.LayoutType == ItemLayoutType.Comfortable && sectionData.Slug.Equals("home_care_bunl"))
                {
                    int numberOfColumns = sectionData.ModelList.Count > 2 ? 2 : sectionData.ModelList.Count;
                    var nonScrollableLayoutManager = new GridLayoutNonScrollableManager(context, numberOfColumns, LinearLayoutManager.Vertical);
                    nonScrollableLayoutManager.SetScrollEnabled(false);

                    return nonScrollableLayoutManager;
                }

            }
            catch (System.Exception Ex)
            {
                Logger.LogException(Ex);
            }

            // Default for all other slugs, and after an exception: a single horizontal scrolling
            // row.
            return new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
        }
    }
}
