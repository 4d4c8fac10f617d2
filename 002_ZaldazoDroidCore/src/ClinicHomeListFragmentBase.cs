/*
 * Shows a doctor-side list of consultation sessions, filtered by a four-button segmented control,
 * with pull-to-refresh. Resume, pull-to-refresh and a change of segment all turn the checked
 * button's index into a Filters value and call LoadRemoteData. Subclasses supply LoadRemoteData,
 * BindData and the chat activity class. They are expected to fill tableItems and invoke the
 * callback. The callback runs a one-time chat room sync and then BindData. Row taps and follow-up
 * button taps read tableItems by position, so it must stay in step with what the adapter shows.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Google.Android.Material.Tabs;
using Java.Lang;
using Java.Util;
using Zaldazo.Backend.Service.ServiceModel.Types;
using SegmentedControl.Core;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Carries the label text and colour that GetConsultBadge picks for one consultation state.
    /// </summary>
    public class ConsultBadgeViewModel
    {
        public string StateTitle { get; set; }
        public Color StateBadgeColor { get; set; }
    }

    /// <summary>
    /// Subclasses must set ConsultationChatActivityClass and override LoadRemoteData and BindData;
    /// the base versions of both do nothing.
    /// </summary>
    public class ClinicHomeListFragmentBase : RefreshableFragmentBase, AdapterView.IOnItemClickListener, RadioGroup.IOnCheckedChangeListener, View.IOnClickListener
    {
        protected View RootView;
        protected GenericAdapter<ConsultationSessionDto> mAdapter;
        protected ListView list;
        protected SegmentedGroup segmentedGroup;
        protected Java.Lang.Class ConsultationChatActivityClass;
        protected View EmptyView;
        protected TextView EmptyTitle, EmptyDescription;
        protected TabLayout TabLayout;
        /// <summary>
        /// A non-zero value, set before OnCreateView, locks the list to the fourth segment and
        /// hides the segment control.
        /// </summary>
        protected int DocId { get; set; }


        public enum Filters
        {
            All = 0,
            New = 1,
            Open = 2,
            Closed = 3
        }

        /// <summary>
        /// Holds the rows OnClick and OnItemClick index into; it should match the adapter's item
        /// order.
        /// </summary>
        protected List<ConsultationSessionDto> tableItems = new List<ConsultationSessionDto>();
        public ClinicHomeListFragmentBase() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnRefresh()
        {
            // Uses the index of the checked button, not its view id, so it follows the order of
            // the buttons in the layout.
            int index = GetCheckedButtonIndex(segmentedGroup.CheckedRadioButtonId);
            FetchData(index);
        }

        public override void OnResume()
        {
            base.OnResume();
            OnRefresh();
        }

        public virtual void RequestFollowUpClicked(ConsultationSessionDto consult) { }

        /// <summary>
        /// Only Button views are handled, so other views that use this fragment as their click
        /// listener are ignored.
        /// </summary>
        public void OnClick(View v)
        {
            if (v is Button)
            {
                // Relies on the button's Tag holding the row position as an int, which the row
                // binding code is expected to set.
                int pos = (int)v.Tag;
                ConsultationSessionDto consult = tableItems[pos];
                RequestFollowUpClicked(consult);
            }
        }

        /// <summary>
        /// The fetch is handed to BackgroundWorker with an argument of 10 rather than run inline.
        /// The spinner is switched on first so the user sees the reload.
        /// </summary>
        public virtual void OnCheckedChanged(RadioGroup group, int checkedId)
        {
            BackgroundWorker.InvokeInBackgroundRunnable(() => {
                PullToRefresh.Refreshing = true;
                int index = GetCheckedButtonIndex(segmentedGroup.CheckedRadioButtonId);
                FetchData(index);
            }, 10);
        }

        /// <summary>
        /// When no button is checked or the id is not a child, FindViewById gives null and
        /// IndexOfChild gives -1. GetSegmentFilter turns that into Filters.All.
        /// </summary>
        public int GetCheckedButtonIndex(int checkedId)
        {
            RadioButton checkedButton = segmentedGroup.FindViewById<RadioButton>(checkedId);
            return segmentedGroup.IndexOfChild(checkedButton);
        }

        /// <summary>
        /// Checking the button fires OnCheckedChanged, which reloads the list with the Open filter.
        /// Failures, such as a missing view before OnCreateView, are logged instead of thrown.
        /// </summary>
        public void SelectMyOpenConsultaiton()
        {
            try
            {
                segmentedGroup.Check(Resource.Id.btnOpen);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Nothing after LoadRemoteData runs here unless the subclass invokes the callback.
        /// </summary>
        public void FetchData(int index)
        {
            var Filter = GetSegmentFilter(index);
            LoadRemoteData(Filter, () =>
            {
                // The "DidUpdateToSNS" preference makes the chat room sync run once per install.
                // It runs on the first load that finds the key empty, and writing "Yes" stops
                // every later run.
                if (string.IsNullOrEmpty(AppPreferencesHelper.Get("DidUpdateToSNS")))
                {
                    UpdateChatRooms();
                    AppPreferencesHelper.Put("DidUpdateToSNS", "Yes");
                }

                BindData();
            });
        }

        public void UpdateChatRooms()
        {
            try
            {
                // Sync runs on the freshly loaded tableItems, so it only sees the rows of the
                // current filter.
                ChatRoomRepository.SyncChatRoomsWithDtos(tableItems);
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            RootView = inflater.Inflate(Resource.Layout.cliniclist_fragment, container, false);
            PullToRefresh = RootView.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();
            list = RootView.FindViewById<ListView>(Resource.Id.list);
            list.OnItemClickListener = this;

            EmptyView = RootView.FindViewById<View>(Resource.Id.empty1);
            EmptyTitle = EmptyView.FindViewById<TextView>(Resource.Id.emptyTitle);
            EmptyDescription = EmptyView.FindViewById<TextView>(Resource.Id.emptyDescription);

            segmentedGroup = RootView.FindViewById<SegmentedGroup>(Resource.Id.segmentedGroupOptions);
            // The button is checked before SetOnCheckedChangeListener is attached, so this preset
            // does not trigger a fetch; OnResume loads the data instead.
            if (DocId != 0)
            {
                ((RadioButton)segmentedGroup.GetChildAt(3)).Checked = true;
                segmentedGroup.Visibility = ViewStates.Gone;
                list.SetPadding(list.PaddingLeft, 20, list.PaddingRight, list.PaddingRight);
            }
            segmentedGroup.SetOnCheckedChangeListener(this);

            return RootView;
        }

        /// <summary>
        /// Segment index n maps to the Filters value with the same number. For example, 2 gives
        /// Open, and any index outside 0 to 3 keeps the default All.
        /// </summary>
        private Filters GetSegmentFilter(int SelectedSegment)
        {
            var Filter = Filters.All;
            switch (SelectedSegment)
            {
                case 0:
                    Filter = Filters.All;
                    break;
                case 1:
                    Filter = Filters.New;
                    break;
                case 2:
                    Filter = Filters.Open;
                    break;
                case 3:
                    Filter = Filters.Closed;
                    break;
            }

            return Filter;
        }

        /// <summary>
        /// Checks run in order: New first, then Closed (only when it was extended before), then
        /// ClosedViaCron and ClosedViaAutoExpiry, then the switch. For example, Closed with
        /// wasExtendedBefore false matches none of the earlier branches or switch cases and gets
        /// the Open badge from the default.
        /// </summary>
        public virtual ConsultBadgeViewModel GetConsultBadge(Backend.Service.ServiceModel.ConsultationState LastState, bool wasExtendedBefore)
        {
            ConsultBadgeViewModel vm = new ConsultBadgeViewModel();
            if (LastState == Backend.Service.ServiceModel.ConsultationState.New)
            {
                vm.StateTitle = Globalization.LocalizedString("BadgeNew");
                vm.StateBadgeColor = Color.ParseColor("#F5AB35");
                return vm;
            }

            if (LastState == Backend.Service.ServiceModel.ConsultationState.Closed && wasExtendedBefore)
            {
                vm.StateTitle = Globalization.LocalizedString("BadgeClosed");
                vm.StateBadgeColor = Color.ParseColor("#EF4836");
                return vm;
            }
            else if (LastState == Backend.Service.ServiceModel.ConsultationState.ClosedViaCron)
            {

                vm.StateTitle = Globalization.LocalizedString("BadgeClosedSystem");
                vm.StateBadgeColor = Color.ParseColor("#EF4836");
                return vm;
            }
            else if (LastState == Backend.Service.ServiceModel.ConsultationState.ClosedViaAutoExpiry)
            {
                vm.StateTitle = Globalization.LocalizedString("BadgeClosedConsumedAllExtensions");
                vm.StateBadgeColor = Color.ParseColor("#fa6607");
                return vm;
            }
            else
            {
                switch (LastState)
                {
                    case Backend.Service.ServiceModel.ConsultationState.Paused:
                    case Backend.Service.ServiceModel.ConsultationState.ClosedViaContinue:
                    case Backend.Service.ServiceModel.ConsultationState.EndedViaContinue:
                        vm.StateTitle = Globalization.LocalizedString("BadgeClosed");
                        vm.StateBadgeColor = Color.ParseColor("#EF4836");
                        return vm;

                    default:
                        vm.StateTitle = Globalization.LocalizedString("BadgeOpen");
                        vm.StateBadgeColor = Color.ParseColor("#3FC380");
                        return vm;
                }

            }

        }

        /// <summary>
        /// The base version never asks the user for action; subclasses may override it.
        /// </summary>
        public virtual bool isActionRequiredByAppUser(Backend.Service.ServiceModel.ConsultationState LastState, bool isFollowup)
        {
            return false;
        }

        /// <summary>
        /// The whole session DTO is serialized to JSON and sent in the "ViewModel" extra, so the
        /// chat activity gets it without a refetch. Errors such as a stale position are logged.
        /// </summary>
        public virtual void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                ConsultationSessionDto consult = tableItems[position];
                var intent = new Intent(Context, ConsultationChatActivityClass);

                var jsonContent = ServiceStack.Text.JsonSerializer.SerializeToString(consult);
                intent.PutExtra("ViewModel", jsonContent);
                StartActivity(intent);
                
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public virtual void LoadRemoteData(Filters filter, Action Callback = null)
        {
        }

        public virtual void BindData()
        {

        }
    }
}
