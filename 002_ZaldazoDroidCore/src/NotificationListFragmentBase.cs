/*
 * Loads the signed-in user's notifications from the backend, sorts them newest first and shows
 * them in a list with an empty-state label and swipe-to-refresh. OnCreateView wires the views and
 * starts the first load, and every later swipe repeats the same load through OnRefresh. If a
 * successful load contains any unread item, the fragment asks the backend to mark the user's
 * notifications read, but the rows already on screen keep their unread dots. A tap passes the
 * notification's entity type and id to the application-wide deep-link handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Humanizer;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The user's notifications, newest first. Opening the list marks them read; tapping one that
    /// names an entity opens it through the deep-link router.
    /// </summary>
    public class NotificationListFragmentBase : RefreshableFragmentBase
    {
        ListView list;
        TextView tvNoNotifications;
        GenericAdapter<UserNotificationDto> mAdapter;
        List<UserNotificationDto> tableItems = new List<UserNotificationDto>();

        public NotificationListFragmentBase() { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.notification_list_fragment, container, false);
            list = view.FindViewById<ListView>(Resource.Id.notificationsListView);
            tvNoNotifications = view.FindViewById<TextView>(Resource.Id.tvNoNotifications);
            tvNoNotifications.Text = Globalization.LocalizedString("NoNotifications");
            list.ItemClick += List_ItemClick;
            // LoadRemoteData sets PullToRefresh.Refreshing, so this layout must be found before
            // the first load below.
            PullToRefresh = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ConfigureSwipeRefresh();
            LoadRemoteData();
            return view;
        }

        public override void OnRefresh()
        {
            LoadRemoteData();
        }

        void LoadRemoteData()
        {
            var userId = AppPreferencesHelper.GetInt("UserId");
            PullToRefresh.Refreshing = true;
            BLL.GetUserNotifications(userId)
                .Success(response =>
                {
                    // A null Results becomes an empty list, so BindData shows the empty label
                    // instead of failing.
                    tableItems = response.Results?.OrderByDescending(q => q.NotificationDate).ToList() ?? new List<UserNotificationDto>();
                    BindData();
                    PullToRefresh.Refreshing = false;
                    // The read-status update runs only when at least one item is unread. A failure
                    // is only logged, and the list is not reloaded afterwards, so the unread dots
                    // stay until the next refresh.
                    if (tableItems.Any(q => !q.Read))
                    {
                        BLL.UpdateUserNotificationStatus(userId, true).Error(ex => Logger.LogException(ex));
                    }
                })
                .Error(ex =>
                {
                    PullToRefresh.Refreshing = false;
                    DialogHelper.ShowErrorAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                });
        }

        void BindData()
        {
            tvNoNotifications.Visibility = tableItems.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            // The adapter is created on the first bind and reused after that. Later loads swap in
            // the new list and notify the adapter, so the ListView keeps the same adapter
            // instance.
            if (mAdapter == null)
            {
                mAdapter = new GenericAdapter<UserNotificationDto>(tableItems,
                    getView: convertView => LayoutInflater.From(Context).Inflate(Resource.Layout.notification_list_row, null),
                    setupView: (convertView, parent, model) =>
                    {
                        convertView.FindViewById<TextView>(Resource.Id.tvNotificationMessage).Text = model.Message;
                        // The date is converted to local time and shown as relative text in the
                        // app's current culture.
                        convertView.FindViewById<TextView>(Resource.Id.tvNotificationDate).Text = model.NotificationDate.ToLocalTime().Humanize(false, null, Globalization.CurrentAppCulture);
                        convertView.FindViewById<View>(Resource.Id.unreadIndicator).Visibility = model.Read ? ViewStates.Invisible : ViewStates.Visible;
                        return convertView;
                    });
                list.Adapter = mAdapter;
            }
            else
            {
                mAdapter.Items = tableItems;
                mAdapter.NotifyDataSetChanged();
            }
        }

        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var item = mAdapter?[e.Position];
            // A notification needs both an entity type and an entity id to open anything, so taps
            // on other notifications are ignored.
            if (item == null || string.IsNullOrEmpty(item.EntityType) || string.IsNullOrEmpty(item.EntityId))
                return;
            // The target is stored on the application object first, and then the deep-link handler
            // is called with a null argument. The item travels through oDeepLinkItem, not through
            // an intent.
            MainApplicationBase.App.oDeepLinkItem = new DeepLinkItem { ItemEntity = item.EntityType, ItemId = item.EntityId };
            MainApplicationBase.App.OnDeepLinkBroadcastReceived(null);
        }
    }
}
