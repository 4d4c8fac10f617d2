/*
 * Runs a five-tab home screen. A TabLayout is tied to a ViewPager whose adapter holds one fragment
 * per tab, and each tab has a green and a gray icon, read by tab position from a dictionary.
 * Selection events restyle the tab's icon and text, rebuild the action bar title, and show or hide
 * the toolbar. The first tab also turns on a scroll listener in its browser fragment. Other code
 * can switch tabs by number, open the account tab through an app-wide callback, or open the
 * consultations page on its open consultation. A separate fragment opens a doctor's profile when a
 * list row is tapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Google.Android.Material.Tabs;
using ServiceStack;
using Fragment = AndroidX.Fragment.App.Fragment;
using TabLayout = Google.Android.Material.Tabs.TabLayout;
using Timer = System.Threading.Timer;

namespace Zaldazo.UserApp.Droid
{
    [Activity(Theme = "@style/ZaldazoMaterialTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleInstance)]
    public class HomeTabBarActivity : HomeTabBarActivityBase
    {
        /// <summary>
        /// Each key is a tab's selected (green) icon and its value is the unselected (gray) one.
        /// The selection handlers read the entry with ElementAt(tab.Position), so the five entries
        /// must stay in the same order as the tabs built in SetupTabIcons. For example, position 3
        /// gives NotificationGreenIcon or NotificationGrayIcon.
        /// </summary>
        private readonly Dictionary<int, int> tabItems = new Dictionary<int, int>
                                                         {
                                                             {Resource.Drawable.doctor_green_icon, Resource.Drawable.doctor_gray_icon},
                                                             {Resource.Drawable.ic_search_green_icon, Resource.Drawable.search_gray_icon},
                                                             {Resource.Drawable.calemder_green_icon, Resource.Drawable.calemder_gray_icon},
                                                             {Resource.Drawable.NotificationGreenIcon, Resource.Drawable.NotificationGrayIcon},
                                                             {Resource.Drawable.icon_account_green, Resource.Drawable.icon_account_gray},
                                                         };

        private bool isCreated;

        private HomeFragment homeFragment;

        /// <summary>
        /// Depends on base.OnCreate having built tab1, the tab layout, the toolbar and the adapter
        /// before the lines after it use them.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            VideoCallManager.isContactCenterAgent = false;
            base.OnCreate(bundle);
            RecipientConsultationActivityClass = Java.Lang.Class.FromType(typeof(RecipientConsultationBaseActivity));
            
            // Runs the selection handler by hand for the first tab at startup. This gives it the
            // green icon, hides the toolbar and attaches the browser scroll listener as if the
            // user had tapped it.
            OnTabSelected(tab1, new TabLayout.TabSelectedEventArgs(tab1));
            BrowserNavigatorHelper.Navigator = new BrowserNavigator();
            // Registers an app-wide callback that selects the account tab. Any exception is logged
            // and not passed back to the code that calls it.
            MainApplicationBase.App.OpenUserProfileScreen = () =>
                                                            {
                                                                try
                                                                {
                                                                    LoadAccountTab();
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Logger.LogException(ex, null);
                                                                }
                                                            };
          
            // Styling failures here are only logged, so the activity still finishes starting.
            try
            {
                FindViewById<View>(Resource.Id.tabBlackLine).SetBackgroundColor(Color.ParseColor("#E0E0E0"));
                tabLayout.TabIndicatorFullWidth = false;
                tabLayout.SetSelectedTabIndicator(ContextCompat.GetDrawable(this, Resource.Drawable.divider));
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The Intercom launcher is shown only on positions 0 and 1. If tabLayout is null, both
            // comparisons are false and nothing is shown.
            if (tabLayout?.SelectedTabPosition == 0 || tabLayout?.SelectedTabPosition == 1)
            {
                IntercomDelegate.ShowIntercomLauncher(true);
            }
        }


        public void LoadAccountTab()
        {
            // Does nothing if the tabs have not been built yet.
            tab5?.Select();
        }

        /// <summary>
        /// Tab numbers start at 1, so 1 selects tab1 at position 0 and 5 selects the account tab.
        /// Any other number is ignored. Unlike LoadAccountTab, the tab fields are not null-checked
        /// here.
        /// </summary>
        public override void SwitchTab(int tabNumber)
        {
            switch (tabNumber)
            {
                case 1:
                    tab1.Select();
                    break;
                case 2:
                    tab2.Select();
                    break;
                case 3:
                    tab3.Select();
                    break;
                case 4:
                    tab4.Select();
                    break;
                case 5:
                    tab5.Select();
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Builds the tabs at positions 0 to 4, each with its gray icon. OnTabSelected swaps in the
        /// matching green icon from tabItems.
        /// </summary>
        protected override void SetupTabIcons()
        {
            string tab1Title = string.IsNullOrEmpty(CurrentUser.OrganizationType) || !CurrentUser.OrganizationType.ToLowerSafe().Equals("doctor") ? Globalization.LocalizedString(Resource.String.bratavia_consultations) : !Globalization.isArabic ? !Globalization.isTurkish ? CurrentUser.OrganizationName_en : CurrentUser.OrganizationName_tr : CurrentUser.OrganizationName_ar;
            tab1 = ConfigureTab(0, Globalization.LocalizedString(Resource.String.home), Resource.Drawable.doctor_gray_icon, 0);
            tab2 = ConfigureTab(1, Globalization.LocalizedString("Search"), Resource.Drawable.search_gray_icon, 0);
            tab3 = ConfigureTab(2, Globalization.LocalizedString(Resource.String.consultations), Resource.Drawable.calemder_gray_icon, 0);
            tab4 = ConfigureTab(3, Globalization.LocalizedString(Resource.String.notifications), Resource.Drawable.NotificationGrayIcon, 0);
            tab5 = ConfigureTab(4, Globalization.LocalizedString(Resource.String.account), Resource.Drawable.icon_account_gray, 0);
        }


        /// <summary>
        /// Fragments are added at positions 0 to 4 in the same order as the tabs. Other methods
        /// rely on this: OnTabSelected expects a GenericBrowserFragment at 0, and
        /// SwitchTabFromBrowserNavigation expects a ClinicHomeListFragment at the position it
        /// receives.
        /// </summary>
        protected override void SetupViewPager(ViewPager viewPager)
        {
            adapter = new ViewPagerAdapter<Fragment>(SupportFragmentManager);

            string tab1Title = string.IsNullOrEmpty(CurrentUser.OrganizationType) || !CurrentUser.OrganizationType.ToLowerSafe().Equals("doctor") ? Globalization.LocalizedString(Resource.String.bratavia_consultations) : !Globalization.isArabic ? !Globalization.isTurkish ? CurrentUser.OrganizationName_en : CurrentUser.OrganizationName_tr : CurrentUser.OrganizationName_ar;

            adapter.AddFragment(new GenericBrowserFragment(), 0, new Java.Lang.String(Globalization.LocalizedString(Resource.String.home)));

            adapter.AddFragment(new SearchResultFragment(SearchType.SearchAll), 1, new Java.Lang.String(Globalization.LocalizedString("Search")));
            adapter.AddFragment(new ClinicHomeListFragment(), 2, new Java.Lang.String(Globalization.LocalizedString(Resource.String.consultations)));
            Fragment notificationFragment = new NotificationListFragment();
            adapter.AddFragment(notificationFragment, 3, new Java.Lang.String(Globalization.LocalizedString(Resource.String.notifications)));
            adapter.AddFragment(new AccountFragment(), 4, new Java.Lang.String(Globalization.LocalizedString(Resource.String.account)));

            // A fresh adapter is attached only when the pager has none. Otherwise the pager's
            // current adapter is kept as the adapter field and notified.
            if (viewPager.Adapter == null)
            {
                viewPager.Adapter = adapter;
            }
            else
            {
                // If the pager's adapter is not a ViewPagerAdapter<Fragment>, the newly built
                // adapter stays in the field while the pager keeps showing its own adapter.
                adapter = viewPager.Adapter as ViewPagerAdapter<Fragment> ?? adapter;
                viewPager.Adapter.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Only request code 14 with non-null data is handled here. If
        /// ShouldOpenDoctorBrowserCategories is true, the category list opens and the base handler
        /// is skipped. Null data, any other request code, or none of the three flags goes to the
        /// base handler.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (data != null)
            {
                if (requestCode == 14)
                {
                    if (data.GetBooleanExtra("ShouldOpenDoctorBrowser", false)
                        || data.GetBooleanExtra("ShouldOpenDoctorBrowserBundles", false)
                        || data.GetBooleanExtra("ShouldOpenDoctorBrowserCategories", false))
                    {
                        // When only the Browser or Bundles flag is true, this branch is skipped
                        // and the method ends without navigating or calling the base handler.
                        if (data.GetBooleanExtra("ShouldOpenDoctorBrowserCategories", false))
                        {
                            DoctorBrowserHelpers.NavigateToDynamicRenderActivity(this, new SectionViewModel() { Slug = "ctgrs", LayoutType = ItemLayoutType.TilesDoctorCategory, SlugDetailViewType = SlugRenderType.ListView }, true);
                            return;
                        }
                    }
                    else
                    {
                        base.OnActivityResult(requestCode, resultCode, data);
                    }
                }
                else
                {
                    base.OnActivityResult(requestCode, resultCode, data);
                }
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }


        /// <summary>
        /// The fragment is looked up by the reselected tab's position. Only search-results pages
        /// react, by resetting their filters.
        /// </summary>
        protected override void OnTabReSelected(object sender, TabLayout.TabReselectedEventArgs e)
        {
            try
            {
                base.OnTabReSelected(sender, e);

                Fragment fragment = adapter.GetItem(e.Tab.Position);
                if (fragment is SearchResultsBaseFragment)
                {
                    (fragment as SearchResultsBaseFragment).ResetFilters();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        public override void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            try
            {
                base.OnTabSelected(sender, e);
                TabLayout.Tab tab = e.Tab;
                // The action bar title comes from the tab text. An empty title falls back to
                // "Search" inside SetUpSupportActionBar.
                SetUpSupportActionBar(tab.Text);
                // The key at this position is the green icon, drawn in the app color with the
                // "Button" font.
                UpdateTabIconAndText(tab, tabItems.ElementAt(tab.Position).Key, Resource.Color.appColor, "Button");
                GenericBrowserFragment genericBrowserFragment = null;
                // The fragment at position 0 is fetched whatever tab is selected, because the
                // scroll listener belongs to the home browser page. If that page is not a
                // GenericBrowserFragment, the listener calls below are skipped.
                Fragment tabFragment = adapter.GetItem(0);
                if (tabFragment is GenericBrowserFragment)
                {
                    genericBrowserFragment = tabFragment as GenericBrowserFragment;
                }

                // The home tab hides the toolbar and listens to scrolling. Every other tab shows
                // the toolbar and stops listening.
                if (tab.Position == 0)
                {
                    toolbar.Visibility = ViewStates.Gone;
                    genericBrowserFragment?.AddScrollListener();
                }
                else
                {
                    toolbar.Visibility = ViewStates.Visible;
                    genericBrowserFragment?.RemoveScrollListener();
                    // The variable is declared before it is assigned so the callback can capture
                    // it and dispose its own timer.
                    Timer timer = null;
                    // This is a one-shot timer: it fires once after 50 ms, and a period of 0 means
                    // it does not repeat. It runs on a thread-pool thread, so the status bar
                    // recolor is posted back with RunOnUiThread. The static light-status-bar flag
                    // is cleared first.
                    timer = new Timer(state =>
                    {
                        DiscoveryRecyclerScrollListener.isStatusBarLight = false;
                        RunOnUiThread(() => UIHelpers.UpdateStatusBarColors(this, Resource.Color.appColorDark, false));
                        timer.Dispose();
                    }, null, 50, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        public override void OnTabUnselected(object sender, TabLayout.TabUnselectedEventArgs e)
        {
            try
            {
                base.OnTabUnselected(sender, e);
                TabLayout.Tab tab = e.Tab;
                // The value at this position is the gray icon, drawn in the nav bar icon color
                // with the "TextView" font.
                UpdateTabIconAndText(tab, tabItems.ElementAt(tab.Position).Value, Resource.Color.navBarIconColor, "TextView");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        /// <summary>
        /// Expects the tab to have a custom view containing tabTextView. Old compound drawables are
        /// cleared first. The given resource id is then set as the top drawable so the icon sits
        /// above the text, with 10 pixels of bottom padding. If the text view is missing, the
        /// exception is logged and the tab keeps its old look.
        /// </summary>
        private void UpdateTabIconAndText(TabLayout.Tab tab, int resId, int colorResId, string fontName)
        {
            try
            {
                TextView tabTextView = tab.CustomView.FindViewById<TextView>(Resource.Id.tabTextView);
                tabTextView.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                tabTextView.SetCompoundDrawablesWithIntrinsicBounds(0, resId, 0, 0);
                tabTextView.SetPadding(0, 0, 0, 10);
                tabTextView.SetTextColor(Resources.GetColor(colorResId));
                FontHelper.SetCustomFont(tabTextView, fontName, string.Empty, false);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        public void SwitchTabFromBrowserNavigation(int position)
        {
            try
            {
                // The tab is selected first, so it changes even if the next line fails. Only a
                // position holding a ClinicHomeListFragment, which is 2, gets a non-null cast. For
                // any other position the call throws, and the exception is caught and logged.
                tabLayout?.GetTabAt(position)?.Select();
                (adapter.GetItem(position) as ClinicHomeListFragment).SelectMyOpenConsultaiton();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }

        /// <summary>
        /// Replaces the action bar's title with a custom one-line view: white 20 sp text in the
        /// "Medium" font, centered, and cut with an ellipsis at the end. Each call builds a new
        /// TextView. SupportActionBar must exist, or the exception is logged and the title stays
        /// unchanged.
        /// </summary>
        private void SetUpSupportActionBar(string titleString)
        {
            try
            {
                AndroidX.AppCompat.App.ActionBar.LayoutParams layoutParams = new AndroidX.AppCompat.App.ActionBar.LayoutParams(AndroidX.AppCompat.App.ActionBar.LayoutParams.MatchParent, AndroidX.AppCompat.App.ActionBar.LayoutParams.MatchParent);
                SupportActionBar.SetDisplayHomeAsUpEnabled(false);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);
                SupportActionBar.Elevation = 0;

                TextView titleTextView = new TextView(this)
                {
                    Text = !string.IsNullOrWhiteSpace(titleString) ? titleString : Globalization.LocalizedString("Search"),
                    TextSize = 20,
                    LayoutParameters = layoutParams,
                    Gravity = GravityFlags.Center | GravityFlags.CenterHorizontal | GravityFlags.CenterVertical
                };
                titleTextView.SetMaxLines(1);
                titleTextView.Ellipsize = TextUtils.TruncateAt.End;
                titleTextView.SetTextColor(Color.White);
                FontHelper.SetCustomFont(titleTextView, "Medium", string.Empty, false);
                SupportActionBar.SetCustomView(titleTextView, layoutParams);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, null);
            }
        }
    }

    /// <summary>
    /// Both constructors only pass through to the base class. The parameterless one is there
    /// because Android recreates fragments through a public no-argument constructor.
    /// </summary>
    public class DoctorCategoryListFragment : DoctorCategoryListFragmentBase
    {
        public DoctorCategoryListFragment() : base()
        {
        }

        public DoctorCategoryListFragment(int categoryId, string categoryTitle, int selectedCountryId, bool fromDeepLink) : base(categoryId, categoryTitle, selectedCountryId, fromDeepLink)
        {
        }

        /// <summary>
        /// Takes the row at the tapped position from tableItems. The doctor name is localized from
        /// its English and Arabic parts. The profile activity then opens with the doctor's Id and
        /// name as the DocId and DocName extras.
        /// </summary>
        public override void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            DoctorListingDto selectedItem = tableItems[position];
            int docId = selectedItem.Id;
            string docName = Globalization.GetLocalizedDoctorName(selectedItem.FirstName, selectedItem.FirstName_ar, selectedItem.LastName, selectedItem.LastName_ar, selectedItem.Id, selectedItem.PrimarySpecialtyId, selectedItem.DesignateAsDoctor);
            Intent profileIntent = new Intent(Context, typeof(DoctorProfileCustomerViewActivity));
            profileIntent.PutExtra("DocId", docId);
            profileIntent.PutExtra("DocName", docName);
            StartActivity(profileIntent);
        }
    }

}
