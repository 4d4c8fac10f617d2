/*
 * Shows medical categories as pages of a vertical view pager, one MedicalCategoryListFragmentBase
 * per category, next to a side list of category icons that is kept on the same index as the pager.
 * LoadAndDisplayData either reuses FeaturedCategories or fetches them through LoadRemoteData, and
 * then InstantiateChildFragments builds the pages and InitializeMenu fills the icon list. A
 * country filter comes from LoadTenants on every resume: the picked country is stored in
 * selectedTenencyId and the categories are reloaded for it. A showcase tutorial walks through the
 * screen once the data is shown to a visible fragment. OnCreateView must run before
 * OnActivityCreated and OnResume, because both use the views it looks up.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Runtime;
using AndroidX.Fragment.App;
using System.Linq;
using Humanizer;
using Android.App;
using uk.co.deanwild.materialshowcaseview;
using uk.co.deanwild.materialshowcaseview.shape;
using uk.co.deanwild.materialshowcaseview.target;
using AndroidX.Core.Content;
using Android.Content;
using Android.Views.InputMethods;
using AndroidX.AppCompat.Widget;
using static Android.Views.View;
using Google.Android.Material.Tabs;
using AndroidX.SwipeRefreshLayout.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using ServiceStack;
using ActionBar = AndroidX.AppCompat.App.ActionBar;
using TaskExtensions = ServiceStack.TaskExtensions;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Implements the list click, list scroll, view click and showcase sequence listener interfaces
    /// itself. Subclasses supply the two class type names and override the click hooks.
    /// </summary>
    public class DoctorBrowserFragmentBase : RefreshableFragmentBase, Android.Widget.AdapterView.IOnItemClickListener, IOnClickListener, Android.Widget.AbsListView.IOnScrollListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        protected AndroidX.AppCompat.Widget.Toolbar toolbar;
        protected TabLayout tabLayout;
        protected Com.Ryanharter.Viewpager.ViewPager viewPager;
        protected LayoutInflater inflater;
        protected View RootView;
        /// <summary>
        /// Country id chosen in the filter dialog. A value of 0 means none was chosen, so
        /// LoadRemoteData uses the parameterless category request and the filter dialog preselects
        /// DefaultCountryId instead.
        /// </summary>
        int selectedTenencyId;
        /// <summary>
        /// Tenant country ISO code. It is lower-cased and prefixed with "flag_" to find the flag
        /// drawable, so "TR" becomes "flag_tr".
        /// </summary>
        public string iconName { get; set; }
        /// <summary>
        /// Filled from the countries response. Child pages use it as their tenantId while
        /// doctorBrowserCountryId is null.
        /// </summary>
        public int DefaultCountryId;
        protected GenericAdapter<string> mAdapter;
        protected ViewPagerStateAdapter viewPagerAdapter;
        /// <summary>
        /// A null value means LoadAndDisplayData must fetch from the service. Otherwise the list is
        /// reused as is. Each entry becomes one pager page and one slider icon, in the same order.
        /// </summary>
        protected List<Zaldazo.Backend.Service.ServiceModel.Types.MedicalCategoryDto> FeaturedCategories;
        protected List<string> Icons;
        protected SliderList categorySliderList;
        protected RelativeLayout categorySliderContainer;
        protected ImageView imgArrow;
        public IMenuItem flagItem;

        private FragmentActivity myContext;
        /// <summary>
        /// Parallel lists: countriesViewModel[i] is the localized display name of
        /// countriesModel[i]. The dialog returns an index, and that index is mapped back through
        /// countriesModel.
        /// </summary>
        private List < Zaldazo.Backend.Service.ServiceModel.Types.DoctorBrowserCountriesDTO> countriesModel = new List<Zaldazo.Backend.Service.ServiceModel.Types.DoctorBrowserCountriesDTO>();
        private List<string> countriesViewModel = new List<string>();

        public override void OnAttach(Context context)
        {
            // The cast requires the host to be a FragmentActivity; any other context throws
            // InvalidCastException here.
            myContext = (AndroidX.Fragment.App.FragmentActivity)context;
            base.OnAttach(context);
        }

        public string DoctorProfileClassType;
        public string CategoryDetailClassType;
        public bool isCreated = false;
        /// <summary>
        /// When set, it is passed to every new child page as tenantId. When null, the pages get
        /// DefaultCountryId instead.
        /// </summary>
        public int? doctorBrowserCountryId;
        /// <summary>
        /// Only ever set to true by the UserVisibleHint setter, which doesn't clear it. It gates
        /// DisplayTutorial.
        /// </summary>
        protected bool isVisible;

        public override void OnResume()
        {
            base.OnResume();

            // The countries are fetched again on each resume, so the filter dialog works from the
            // latest list.
            LoadTenants();
            // A null adapter means the pages were never built, or were torn down. An existing set
            // of pages is kept across a pause and resume.
            if (viewPager.Adapter == null)
            {
                LoadAndDisplayData();
            }
        }
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag Android would not call OnCreateOptionsMenu for this fragment.
            HasOptionsMenu = true;
            isCreated = true;
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try
            {
                inflater.Inflate(Resource.Menu.doctor_browser_menu, menu);

                flagItem = menu.FindItem(Resource.Id.menu_tenant_flag);

                // The flag item is shown only when the host package name equals this hard-coded
                // one, and is hidden in every other package.
                if (Activity.PackageName.Equals("com.cyrovo.zaldazo.userapp.droid"))
                {
                    if (flagItem != null && !string.IsNullOrEmpty(iconName))
                    {
                        // If no drawable has that name, GetIdentifier returns 0 and GetDrawable
                        // throws; the catch below logs it, and the menu keeps its default icon.
                        flagItem.SetIcon(ContextCompat.GetDrawable(Activity, Resources.GetIdentifier("flag_" + iconName.ToLower(), "drawable", Activity.PackageName)));
                    }
                }
                else
                {
                    flagItem.SetVisible(false);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Reload does not call Refresh directly here. It only sets the swipe layout to
            // refreshing, with a 1000 ms delay.
            if (item.ItemId == Resource.Id.menu_reload)
            {
                BackgroundWorker.InvokeInBackgroundRunnable(() =>
                {
                    PullToRefresh.Refreshing = true;
                }, delay: 1000);
                return true;
            }

            if (item.ItemId == Resource.Id.menu_filter)
            {
                OnMenuFilterItemClicked();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void LoadTenants()
        {
            // Runs asynchronously. On success it rebuilds both country lists and picks the display
            // name by language: Arabic, then Turkish, otherwise English.
            BLL.GetDoctorBrowserCountries()
                .Success(s =>
                {
                    countriesModel = s.Result;
                    countriesViewModel = countriesModel.ConvertAll(q => {
                    return Globalization.isArabic ? q.CountryName_ar : Globalization.isTurkish ? q.CountryName_tr : q.CountryName_en; });
                    
                    DefaultCountryId = s.DefaultTenantCountryID;
                })
                .Error(ex => DialogHelper.ShowAlert(Context,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex)));
        }

        /// <summary>
        /// Shows a progress HUD, fetches the categories for one country and stores them. Because
        /// FeaturedCategories is then non-null, LoadAndDisplayData builds the pages from them
        /// without a second fetch. The HUD is dismissed on both success and error.
        /// </summary>
        public void LoadFilteredDoctors(int countryId)
        {
            Dialog dialog = ProgressHud.Show(Activity, null, Globalization.LocalizedString(Resource.String.Loading), true);
            BLL.GetMedicalCategories(countryId)
                .Success(s =>
                {
                    FeaturedCategories = s.Result;

                    LoadAndDisplayData();

                    dialog?.Dismiss();
                })
                .Error(ex =>
                {
                    dialog?.Dismiss();
                    DialogHelper.ShowAlert(Context,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        public void OnMenuFilterItemClicked()
        {

            var manager = Activity.SupportFragmentManager;

            // Receives the index the user picked in the dialog and turns it into a country id
            // through countriesModel.
            Action<int> Callback = tenencyIndex =>
            {
                int tenantId = countriesModel[tenencyIndex].DoctorBrowserCountryId;

                selectedTenencyId = tenantId;

                LoadFilteredDoctors(tenantId);

                // Updated only when pages already exist; before that, new pages fall back to
                // DefaultCountryId.
                if (viewPagerAdapter != null)
                    doctorBrowserCountryId = selectedTenencyId;

            };

            // Preselects the chosen country, or else the default one. With ids [3, 7, 9], no
            // selection and a default of 7, the index is 1. An id that is not in the list, or an
            // empty list, leaves the index at 0.
            int DefaultTenantIndex = 0;
            if (selectedTenencyId != 0 || DefaultCountryId != 0)
            {
                if (countriesModel.Count() > 0)
                {
                    if (countriesModel.Select(c => c.DoctorBrowserCountryId).Contains(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId))
                        DefaultTenantIndex = countriesModel.Select(c => c.DoctorBrowserCountryId).ToList().IndexOf(selectedTenencyId == 0 ? DefaultCountryId : selectedTenencyId);
                }            
            }

            new TenancySelectionDialogFragment(countriesViewModel, Callback, DefaultTenantIndex).Show(manager, "FILTER_TENANCY_DIALOG");
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Keeps the two views in step: clicking an icon goes through OnItemClick, and each
            // page change scrolls the icon list to the same index.
            categorySliderList.OnItemClickListener = this;
            viewPager.PageSelected += (sender, e) =>
            {
                SlideListToItemAtIndex(e.P0);
            };
            viewPager.SetPageTransformer(true, new VerticalPageTransformer());
            // Keeps one page on each side of the current page alive.
            viewPager.OffscreenPageLimit = 1;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment
            this.inflater = inflater;

            RootView = inflater.Inflate(Resource.Layout.doctorbrowser_fragment, container, false);
            PullToRefresh = RootView.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();

            toolbar = RootView.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            viewPager = RootView.FindViewById<Com.Ryanharter.Viewpager.ViewPager>(Resource.Id.viewpager);
            tabLayout = RootView.FindViewById<TabLayout>(Resource.Id.tabs);
            categorySliderContainer = RootView.FindViewById<RelativeLayout>(Resource.Id.categorySliderContainer);
            categorySliderList = RootView.FindViewById<SliderList>(Resource.Id.categorySliderList);
            categorySliderList.TranslationX = -categorySliderList.Width;
            // Routes the slider's scroll states to OnScrollStateChanged, which moves the pager
            // when the user's scroll comes to rest.
            categorySliderList.SetOnScrollListener(this);
          
            imgArrow = RootView.FindViewById<ImageView>(Resource.Id.imgArrow);

            return RootView;
        }

        /// <summary>
        /// currentPosition holds the last index both views were moved to. scrolling is true only
        /// while a scroll started by the user is under way.
        /// </summary>
        int currentPosition;
        bool scrolling;
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        /// <summary>
        /// new Handler() binds to the looper of the calling thread, so the 200 ms scroll is posted
        /// back to that thread.
        /// </summary>
        public void smoothScrollDeferred(int scrollByF, ListView viewF)
        {
            new Handler().Post(() =>
            {
                viewF.SmoothScrollBy(scrollByF, 200);
            });
        }

        /// <summary>
        /// When a user-driven scroll stops, works out which icon sits at the snap position and
        /// moves the pager to it.
        /// </summary>
        public void OnScrollStateChanged(AbsListView lv, [GeneratedEnum] ScrollState scrollState)
        {
            if (scrollState == ScrollState.Idle && scrolling)
            {
                View v = lv.GetChildAt(0);
                // This is the scroll offset of the list, divided by the row height and rounded; it
                // assumes all rows have the same height. Example: height 100, first visible 2, top
                // -40, padding 300 gives (40+200+300)/100 = 5.4, so position 5.
                int listPosition = (int)Math.Round((double)(-v.Top + lv.FirstVisiblePosition * v.Height + lv.PaddingTop) / (double)v.Height);

                scrolling = false;

                Logger.Log("Scrolling Finished. New Position={0}".Fmt(listPosition));

                SlideViewPagerToItemAtIndex(listPosition);
            }
            else if (scrollState == ScrollState.TouchScroll || scrollState == ScrollState.Fling)
            {
                // Scrolls that the SliderList flags as programmaticScroll leave scrolling false. A
                // list scroll started by a page change therefore does not send a second move to
                // the pager.
                if ((lv as SliderList).programmaticScroll)
                {
                    scrolling = false;
                }
                else
                {
                    scrolling = true;
                }
            }
        }
        /// <summary>
        /// Moves both views to the clicked index. The tutorial also calls this with a null parent
        /// and id -1.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Logger.Log("Position=" + position.ToString());
            SlideListToItemAtIndex(position);
            SlideViewPagerToItemAtIndex(position);
        }
        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
        }
        public void OnNothingSelected(AdapterView parent)
        {
        }

        /// <summary>
        /// Asks for a smooth page change only when the page differs. The resulting PageSelected
        /// event then scrolls the list, and that list scroll is programmatic, so the loop ends
        /// there.
        /// </summary>
        private void SlideViewPagerToItemAtIndex(int position)
        {
            Logger.Log(string.Format("viewPager.CurrentItem={0}, position = {1}", viewPager.CurrentItem, position));
            if (viewPager.CurrentItem != position)
                viewPager.SetCurrentItem(position, true);

            currentPosition = position;
        }
        private void SlideListToItemAtIndex(int position)
        {
            // Puts the item at the top edge of the list's content area, just inside the padding
            // that InitializeMenu sets, over 400 ms.
            categorySliderList.SmoothScrollToPositionFromTop(position, 0, 400);
            currentPosition = position;
        }

        public override void OnRefresh()
        {
            Refresh();
        }

        /// <summary>
        /// Does nothing once detached. It parks the slider off-screen: to the right for
        /// right-to-left layouts, to the left otherwise. LoadAndDisplayData later animates it back
        /// to 0. Clearing FeaturedCategories forces a new fetch from the service.
        /// </summary>
        public void Refresh()
        {
            if (Activity == null)
                return;

            categorySliderContainer.Visibility = ViewStates.Invisible;
            var DirectionLang = Resources.Configuration.LayoutDirection;
            if (DirectionLang == Android.Views.LayoutDirection.Rtl)
                categorySliderContainer.TranslationX = categorySliderList.Width;
            else
                categorySliderContainer.TranslationX = -categorySliderContainer.Width;

            FeaturedCategories = null;
            LoadAndDisplayData();
        }

        /// <summary>
        /// Records that the fragment has been shown to the user, so that the tutorial can run.
        /// </summary>
        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }

            set
            {
                base.UserVisibleHint = value;

                if (value == true)
                    isVisible = value;
            }
        }

        /// <summary>
        /// Tears down any current pages first. It then builds them either from the cached
        /// categories or after a fetch. On both paths the slider fades in and slides to 0 over 1000
        /// ms after 100 ms, the spinner stops, and the tutorial runs if the fragment is visible.
        /// </summary>
        public void LoadAndDisplayData()
        {
            // Clear out memory if there's any active adapter and call this method
            if (viewPager.Adapter != null)
            {
                // The old pages are cleared and the pager is notified before the adapter is
                // detached, so the pager drops them.
                viewPagerAdapter.ClearFragments();

                viewPagerAdapter.NotifyDataSetChanged();

                viewPagerAdapter = null;

                viewPager.Adapter = null;
            }

            if (FeaturedCategories != null)
            {
                InstantiateChildFragments();

                categorySliderContainer.Visibility = ViewStates.Visible;
                categorySliderContainer.Alpha = 0;
                categorySliderContainer
                    .Animate()
                    .SetStartDelay(100)
                    .SetDuration(1000)
                    .TranslationX(0)
                    .Alpha(1);

                PullToRefresh.Refreshing = false;

                if (isVisible == true)
                    DisplayTutorial();
            }
            else    // Webservice Call
            {
                // LoadRemoteData runs this on the UI thread, and only after a successful fetch
                // while still attached.
                LoadRemoteData(Callback: () =>
                {
                    InstantiateChildFragments();

                    if (categorySliderContainer != null)
                    {
                        categorySliderContainer.Visibility = ViewStates.Visible;
                        categorySliderContainer.Alpha = 0;
                        categorySliderContainer
                        .Animate()
                        .SetStartDelay(100)
                        .SetDuration(1000)
                        .TranslationX(0)
                        .Alpha(1);
                    }

                    PullToRefresh.Refreshing = false;

                    if (isVisible == true)
                        DisplayTutorial();
                });
            }
        }

        /// <summary>
        /// Zero-based index of the tutorial step at which the slider demo runs. It is 4, which is
        /// step5 in both sequences.
        /// </summary>
        protected int CategoriesMenuSlider;
        protected int LastTutorialStepIndex;
        protected int ToolBarTutorialStepIndex;

        /// <summary>
        /// Builds the showcase steps and starts them as one sequence. Unless forceShow is set,
        /// SingleUse ties the sequence to the id "Browser_Tutorial", so the library shows it only
        /// once.
        /// </summary>
        protected void DisplayTutorial(int withDelay = 0, bool forceShow = false)
        {
            try
            {
                Activity?.RunOnUiThread(() =>
                {
                    try
                    {
                        var step1 = new MaterialShowcaseView.Builder(Activity)
                            .SetTarget(View)
                            .SetDismissOnTouch(true)
                            .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep1"))
                            .SetContentTextGravity(GravityFlags.Center)
                            .SetShape(new NoShape())
                            .Build();

                        var step2 = new MaterialShowcaseView.Builder(Activity)
                           .SetTarget(viewPager)
                           .SetDismissOnTouch(true)
                           .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep2"))
                           .SetShape(new RectangleShape(viewPager.Width, viewPager.Height))
                           .Build();

                        // The third step highlights a strip across the top of the pager, one ninth
                        // of its height. A 900 px pager gives a 100 px strip at the pager's screen
                        // position.
                        var topMargin = viewPager.Height / 9;

                        Point point = LocationHelper.GetCoordinates(viewPager);

                        var rect = new Rect(point.X, point.Y, point.X + viewPager.Width, point.Y + topMargin);

                        var step3 = new MaterialShowcaseView.Builder(Activity)
                           .SetTarget(rect)
                           .SetDismissOnTouch(true)
                           .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep3"))
                           .WithRectangleShape(false)
                           .SetContentTextGravity(GravityFlags.Center)
                           .Build();

                        var step4 = new MaterialShowcaseView.Builder(Activity)
                           .SetTarget(categorySliderContainer)
                           .SetDismissOnTouch(true)
                           .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep4"))
                           .WithRectangleShape(false)
                           .Build();

                        var step5 = new MaterialShowcaseView.Builder(Activity)
                           .SetTarget(categorySliderContainer)
                           .SetDismissOnTouch(true)
                           .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep5"))
                           .WithRectangleShape(false)
                           .Build();

                        // This Condition is to handle Revers Slider because the last Category should scroll up and not selected by default
                        // So , 1, We scroll to categoryslider index 4 , then scroll to index 0
                        CategoriesMenuSlider = 4;

                        // Looks up the reload menu item view on the activity, so the toolbar must
                        // already have its menu inflated.
                        var step65 = new MaterialShowcaseView.Builder(Activity)
                           .SetTarget(Activity.FindViewById<View>(Resource.Id.menu_reload))
                           .SetDismissOnTouch(true)
                           .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep65"))
                            .SetContentTextGravity(GravityFlags.Right)
                           .Build();

                        var step7 = new MaterialShowcaseView.Builder(Activity)
                         .SetTarget(Activity.FindViewById<View>(Resource.Id.menu_filter))
                         .SetDismissOnTouch(true)
                         .SetContentText(Globalization.LocalizedString("TutorialPickerView"))
                         .SetContentTextGravity(GravityFlags.Right)
                         .Build();

                        var step8 = new MaterialShowcaseView.Builder(Activity)
                         .SetDismissOnTouch(true)
                         .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep7"))
                         .SetContentTextGravity(GravityFlags.Right)
                         .Build();

                        var step9 = new MaterialShowcaseView.Builder(Activity)
                         .SetTarget(View)
                         .SetDismissOnTouch(true)
                         .SetContentText(Globalization.LocalizedString("TutorialFindDoctorStep6"))
                         .SetContentTextGravity(GravityFlags.Center)
                         .SetShape(new NoShape())
                         .Build();

                        // Only this package adds the flag step. It is inserted after index 5, so
                        // indexes 0 to 4 match in both sequences and CategoriesMenuSlider stays
                        // valid.
                        if (Activity.PackageName.Equals("com.cyrovo.zaldazo.userapp.droid"))
                        {
                            var step6 = new MaterialShowcaseView.Builder(Activity)
                            .SetTarget(Activity.FindViewById<View>(Resource.Id.menu_tenant_flag))
                            .SetDismissOnTouch(true)
                            .SetContentText(Globalization.LocalizedString("TutorialFlagView"))
                            .SetContentTextGravity(GravityFlags.Right)
                            .Build();

                            var sequence = new MaterialShowcaseSequence(Activity)
                            .AddSequenceItem(step1)
                            .AddSequenceItem(step2)
                            .AddSequenceItem(step3)
                            .AddSequenceItem(step4)
                            .AddSequenceItem(step5)
                            .AddSequenceItem(step65)
                            .AddSequenceItem(step6)
                            .AddSequenceItem(step7)
                            .AddSequenceItem(step8)
                            .AddSequenceItem(step9);

                            sequence.OnItemDismissedListener = this;
                            sequence.OnItemShownListener = this;
                            if (!forceShow)
                                sequence.SingleUse("Browser_Tutorial");

                            sequence.Start();
                        }
                        else
                        {
                            var sequence = new MaterialShowcaseSequence(Activity)
                            .AddSequenceItem(step1)
                            .AddSequenceItem(step2)
                            .AddSequenceItem(step3)
                            .AddSequenceItem(step4)
                            .AddSequenceItem(step5)
                            .AddSequenceItem(step65)
                            .AddSequenceItem(step7)
                            .AddSequenceItem(step8)
                            .AddSequenceItem(step9);

                            sequence.OnItemDismissedListener = this;
                            sequence.OnItemShownListener = this;
                            if (!forceShow)
                                sequence.SingleUse("Browser_Tutorial");

                            sequence.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }

                });
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// When the step at index 4 appears, both views jump to the last category to show the
        /// slider. With 6 categories that is index 5.
        /// </summary>
        public void OnShow(MaterialShowcaseView itemView, int position)
        {
            if (position == CategoriesMenuSlider && FeaturedCategories != null)
                OnItemClick(null, categorySliderList, FeaturedCategories.Count - 1, -1);
        }

        /// <summary>
        /// When that step is dismissed, both views return to the first category.
        /// </summary>
        public void OnDismiss(MaterialShowcaseView itemView, int position)
        {
            if (position == CategoriesMenuSlider)
                OnItemClick(null, categorySliderList, 0, -1);
        }

        /// <summary>
        /// Sets the list to an empty, non-null list before the request and runs the request through
        /// the background worker.
        /// </summary>
        private void LoadRemoteData(Action Callback = null)
        {
            FeaturedCategories = new List<Zaldazo.Backend.Service.ServiceModel.Types.MedicalCategoryDto>();

            BackgroundWorker.InvokeInBackgroundRunnable(() =>
            {
                // A country picked through the filter is kept when the list is fetched again.
                (selectedTenencyId != 0 ? BLL.GetMedicalCategories(selectedTenencyId) : BLL.GetMedicalCategories())
                    .Success(q =>
                    {
                        // The result is stored even if the fragment is detached by now; only the
                        // flag update and the callback are skipped in that case.
                        FeaturedCategories = q.Result;

                        if (Activity == null)
                            return;

                        DisplayTenantCountryFlag(q);

                        if (Callback != null)
                            Activity.RunOnUiThread(() => { Callback(); });
                    })
                    .Error(ex =>
                    {
                        // Resetting to null makes the next LoadAndDisplayData fetch again rather
                        // than show an empty list.
                        FeaturedCategories = null;
                        PullToRefresh.Refreshing = false;
                        DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                    });
            });
        }

        /// <summary>
        /// Stores the tenant ISO code and updates the flag icon on the UI thread. If the menu is
        /// not inflated yet, OnCreateOptionsMenu uses the stored code when it inflates the menu.
        /// </summary>
        public void DisplayTenantCountryFlag(MedicalCategoryListingResponse q)
        {
            if (Activity.PackageName.Equals("com.cyrovo.zaldazo.userapp.droid"))
            {

                try
                {
                    iconName = q.Tenant.TenantCountryISOCode;

                    Activity.RunOnUiThread(() =>
                    {
                        if (flagItem != null)
                        {
                            try
                            {
                                flagItem.SetIcon(ContextCompat.GetDrawable(Activity, Resources.GetIdentifier("flag_" + iconName.ToLower(), "drawable", Activity.PackageName)));
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        }
                    });
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
        }
        /// <summary>
        /// Empty hooks for subclasses to override.
        /// </summary>
        public virtual void OnCategoryClickAllClicked(int categoryId, string categoryTitle) { }
        public virtual void OnDoctorProfileClicked(int docId, string DocName) { }

        /// <summary>
        /// Builds Icons in category order and a new pager adapter on the child fragment manager,
        /// with one page per category. It attaches the adapter through the background worker with
        /// no delay, then fills the icon list. Any exception shows an error alert.
        /// </summary>
        public void InstantiateChildFragments()
        {
            try
            {
                Icons = FeaturedCategories.Select(mcdto => mcdto.Icon)
                                          .ToList();

                viewPagerAdapter = new ViewPagerStateAdapter(ChildFragmentManager);

                for (int i = 0; i < FeaturedCategories.Count; i++)
                    AddSelectedCategoryDoctors(i);

                BackgroundWorker.InvokeInBackgroundRunnable(() =>
                {
                    viewPager.Adapter = viewPagerAdapter;
                    viewPagerAdapter.NotifyDataSetChanged();
                }, 0);

                InitializeMenu();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        private void AddSelectedCategoryDoctors(int currentIndex)
        {
            var Category = FeaturedCategories[currentIndex];
            // Each page gets its own index and category, the class type names for its own
            // navigation, and a tenant id.
            var fragment = new MedicalCategoryListFragmentBase(currentIndex);
            fragment.ViewModel = Category;
            fragment.CategoryDetailClassType = CategoryDetailClassType;
            fragment.DoctorProfileClassType = DoctorProfileClassType;
            if (doctorBrowserCountryId != null)
                fragment.tenantId = (int)doctorBrowserCountryId;
            else
                fragment.tenantId = DefaultCountryId;

            Logger.Log("new MedicalCategoryListFragmentBase({0}) => {1} executed.".Fmt(currentIndex, Category?.Title_en));

            viewPagerAdapter.AddFragment(fragment, null);
        }

        /// <summary>
        /// Does nothing when there are no pages. Otherwise it empties the adapter and reattaches
        /// it, so the pager shows no pages.
        /// </summary>
        public void RemoveAllCategoryDoctors()
        {
            if (viewPagerAdapter == null || viewPagerAdapter.Count == 0)
                return;
            
            BackgroundWorker.InvokeInBackgroundRunnable(() => 
            {
                viewPagerAdapter.ClearFragments();
                viewPager.Adapter = viewPagerAdapter;
                viewPagerAdapter.NotifyDataSetChanged();
            }, 0);
        }

        /// <summary>
        /// On the first call it creates the icon adapter and its padding. On later calls it only
        /// swaps in the new Icons. Either way, the list then scrolls back to the first icon, which
        /// matches the pager starting at page 0.
        /// </summary>
        protected void InitializeMenu()
        {
            try
            {
                if (categorySliderList.Adapter == null)
                {
                    mAdapter = new GenericAdapter<string>(Icons, convertView =>
                    {
                        return (Activity.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.categoryslider_itemlayout, null);
                    }, (convertView, parent, Model) =>
                    {
                        if (!Model.IsNullOrEmpty())
                        {
                            // An icon name such as "Heart-Care" becomes the drawable name
                            // "heart_care".
                            string icoName = Model.ToLower();
                            icoName = icoName.Replace("-", "_");

                            ImageButton imgButton = convertView.FindViewById<ImageButton>(Resource.Id.imgButton);
                            Drawable drawable = Globalization.GetDrawable(icoName);
                            imgButton.SetImageDrawable(drawable);
                        }
                        return convertView;
                    });

                    // The top and bottom padding equal the arrow's Y position minus 25, so that
                    // the first and last icons can scroll to the arrow. An arrow at y 325 gives
                    // 300 px of padding.
                    var pad = (int)imgArrow.GetY() - 25;
                    categorySliderList.SetPadding(0, pad, 0, pad);

                    categorySliderList.Adapter = mAdapter;
                }
                else
                {
                    mAdapter.Items = Icons;
                    mAdapter.NotifyDataSetChanged();
                }

                categorySliderList.SmoothScrollToPositionFromTop(0, 0, 300);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }
        public void OnClick(View v)
        {
            // Only marks the clicked view as selected; no other state changes.
            v.Selected = true;
        }
    }
}
