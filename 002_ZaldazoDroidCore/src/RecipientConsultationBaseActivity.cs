/*
 * Lists consultation sessions as recipients and hands a shared file or message to the chosen one.
 * OnCreate wires two RecyclerViews and the pull-to-refresh control, then OnRefresh calls
 * LoadRemoteData with the Open filter. LoadRemoteData fetches sessions and builds a
 * RecipientConsultation row for each, finding its last content message in the local chat store and
 * creating the chat room if absent. Rows fill an all-recipients list and a recent list of rows
 * with a message in the last 24 hours. On Send, the first selected row's ConsultationId is looked
 * up in ConsultationSessionList and the consultation screen opens with the shared file or text
 * placed on MainActivityBase, driven partly by the static chatData. Static helpers check and
 * request camera and storage permissions.
 */
using System;
using Zaldazo.Droid.Core.Helpers.FilePreview;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.RecyclerView.Widget;
using ServiceStack;
using static Zaldazo.Droid.Core.ClinicHomeListFragmentBase;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Droid.Core.Helpers;
using Zaldazo.Droid.Core.Common;
using Exception = System.Exception;
using Result = Android.App.Result;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Java.Util;

namespace Zaldazo.Droid.Core
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class RecipientConsultationBaseActivity : RefreshableActivityBase
    {
        /// <summary>
        /// Toolbar reference kept for subclasses; OnCreate here configures the bar through
        /// SupportActionBar instead.
        /// </summary>
        protected Toolbar toolbar;
        /// <summary>
        /// Every recipient row built by the latest successful load, rebuilt from scratch by
        /// SetupList on each load; the Send handler reads IsSelected from these rows.
        /// </summary>
        public List<RecipientConsultation> RecipientConsultationList;

		/// <summary>
		/// Subset of RecipientConsultationList whose last content message is newer than 24 hours,
		/// sorted newest first; the same row objects are shared with the full list, so selecting in
		/// one list affects the other.
		/// </summary>
		public List<RecipientConsultation> RecentRecipientConsultationList;

		/// <summary>
		/// Raw sessions from the last load, kept so the Send handler can map a selected row's
		/// ContactId back to its ConsultationSessionDto.
		/// </summary>
		public List<ConsultationSessionDto> ConsultationSessionList;

		/// <summary>
		/// Horizontal-or-recent list view backed by tAdapter; only given an adapter when at least
		/// one recent row exists.
		/// </summary>
		protected RecyclerView tRecycleView;

        protected RecyclerView.LayoutManager tLayoutManager;

        /// <summary>
        /// Adapter for the recent rows; stays null when the recent list is empty, which is why
        /// MAdapter_ItemClick checks the count before touching it.
        /// </summary>
        protected RecipientConsultationAdapter tAdapter;

        /// <summary>
        /// Main list of all recipients, backed by mAdapter.
        /// </summary>
        protected RecyclerView mRecycleView;

        protected RecyclerView.LayoutManager mLayoutManager;

        /// <summary>
        /// Wrapper around the recent list, hidden (Gone) whenever there are no recent rows so no
        /// empty header shows.
        /// </summary>
        protected LinearLayout recentLinearLayout;

        /// <summary>
        /// Held invisible from OnCreate until a load returns at least one session; an empty result
        /// leaves it invisible.
        /// </summary>
        protected LinearLayout mainContainerView;

        protected RecipientConsultationAdapter mAdapter;
        public IMenuItem menuItem;
        /// <summary>
        /// Static item being forwarded, shared across instances; its id removes that consultation
        /// from the recipient list and its file or Message decides what Send forwards. Code outside
        /// this class must set it before the screen opens.
        /// </summary>
        internal static ChatData chatData;


        /// <summary>
        /// Passed with every permission request so the activity's permission result callback can
        /// recognise the answer to this request.
        /// </summary>
        public const int Camera_Storage_PERMISSION_REQUEST_CODE = 12;

        public RecipientConsultationBaseActivity()
        {
        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when it wraps an existing Java-side instance of
        /// this activity.
        /// </summary>
        public RecipientConsultationBaseActivity(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        /// <summary>
        /// Returns true only when the permission set for the running API level is fully granted;
        /// any exception from the checks is logged and reported as false.
        /// </summary>
        public static bool CheckPermissionForStorageAndCamera(Context context)
        {
            try
            {
                // API 33 (Tiramisu) replaced broad storage reads with per-media permissions, so
                // images and video are checked alongside the camera here.
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    if (context.CheckSelfPermission(Android.Manifest.Permission.ReadMediaImages) == global::Android.Content.PM.Permission.Granted &&
                    context.CheckSelfPermission(Android.Manifest.Permission.ReadMediaVideo) == global::Android.Content.PM.Permission.Granted &&
                    context.CheckSelfPermission(Android.Manifest.Permission.Camera) == global::Android.Content.PM.Permission.Granted)
                    {
                        return true;
                    }
                }


                // API 29 (Q) and below still need WriteExternalStorage, so all three of read,
                // write and camera must be granted.
                if (Android.OS.Build.VERSION.SdkInt <= BuildVersionCodes.Q)
                {
                    if (context.CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == global::Android.Content.PM.Permission.Granted &&
                    context.CheckSelfPermission(Android.Manifest.Permission.Camera) == global::Android.Content.PM.Permission.Granted &&
                    context.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) == global::Android.Content.PM.Permission.Granted)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Above Q, write access to shared storage is no longer requested, so read
                    // storage plus camera is enough.
                    if (context.CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) == global::Android.Content.PM.Permission.Granted &&
                    context.CheckSelfPermission(Android.Manifest.Permission.Camera) == global::Android.Content.PM.Permission.Granted)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Shows the system permission dialog for the permission set matching the API level; the
        /// answer arrives asynchronously through the activity's result callback with
        /// Camera_Storage_PERMISSION_REQUEST_CODE.
        /// </summary>
        public static void RequestPermissionForStorageAndCamera(Activity context)
        {
            try
            {
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    // Requests camera plus per-media image and video access on API 33 and above.
                    ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadMediaImages, Android.Manifest.Permission.ReadMediaVideo }, Camera_Storage_PERMISSION_REQUEST_CODE);
                }
                if (Android.OS.Build.VERSION.SdkInt <= BuildVersionCodes.Q)
                {
                    // Up to Q the write permission is requested together with read and camera.
                    ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, Camera_Storage_PERMISSION_REQUEST_CODE);
                }
                else
                {
                    ActivityCompat.RequestPermissions(context, new[] { Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadExternalStorage }, Camera_Storage_PERMISSION_REQUEST_CODE);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Order matters: the layout must be set before FindViewById, and the layout managers must
        /// be attached before LoadRemoteData assigns adapters, or the RecyclerViews render nothing.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            try
            {
                // Title is the localized "Forward" string and is styled after setting, since
                // FontHelper works on the current toolbar title.
                SupportActionBar?.Show();
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.Title = Globalization.LocalizedString("Forward");
                FontHelper.ApplyFontForToolbarTitle(this);
                SetContentView(Resource.Layout.recipient_layout);
                mRecycleView = FindViewById<RecyclerView>(Resource.Id.recipientrecyclerView);
                tRecycleView = FindViewById<RecyclerView>(Resource.Id.recentRecipientrecyclerView);
                recentLinearLayout = FindViewById<LinearLayout>(Resource.Id.recentLinearLayout);
                mainContainerView = FindViewById<LinearLayout>(Resource.Id.mainContainerView);
                PullToRefresh = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);

                // Each RecyclerView gets its own LinearLayoutManager; a layout manager instance
                // cannot be shared between two RecyclerViews.
                mLayoutManager = new LinearLayoutManager(this);
                mRecycleView.SetLayoutManager(mLayoutManager);

                tLayoutManager = new LinearLayoutManager(this);
                tRecycleView.SetLayoutManager(tLayoutManager);

                // Invisible rather than Gone keeps the layout measured while the first load runs;
                // LoadRemoteData makes it visible once sessions arrive.
                mainContainerView.Visibility = ViewStates.Invisible;
                // Swipe handling is configured before the first OnRefresh so PullToRefresh is
                // ready when the load callbacks reset its Refreshing flag.
                ConfigureSwipeRefresh();
                OnRefresh();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Registers the in-app context name for this screen before asking for an in-app
            // message, so the message shown matches this screen.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.RecipientConsult.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }
        #region Menu

        /// <summary>
        /// Inflates the options menu and relabels its first item as the localized "Send";
        /// OnOptionsItemSelected handles that item through Resource.Id.menu_done.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater?.Inflate(Resource.Menu.recipient_options_menu, menu);
            menu.GetItem(0).SetTitle(Globalization.LocalizedString("Send"));
            FontHelper.ApplyFontForMenuItemTitle(this, menu.GetItem(0), Color.White);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// On API 21 to 25 (Lollipop to NMr1) the override configuration gets the app's active
        /// locale, so resources resolve in the chosen language on those versions.
        /// </summary>
        public override void ApplyOverrideConfiguration(Configuration overrideConfiguration)
        {
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop && Android.OS.Build.VERSION.SdkInt <= BuildVersionCodes.NMr1)
            {
                Locale langLocale = new Locale(Globalization.ActiveLocaleId);
                overrideConfiguration.SetLocale(langLocale);
            }
            base.ApplyOverrideConfiguration(overrideConfiguration);
        }

        /// <summary>
        /// Resets both row lists to empty and stores the fetched sessions; every load path calls it
        /// first, so rows never accumulate across refreshes.
        /// </summary>
        internal void SetupList(List<ConsultationSessionDto> c)
        {
            RecipientConsultationList = new List<RecipientConsultation>();
            RecentRecipientConsultationList = new List<RecipientConsultation>();
            ConsultationSessionList = c;
        }

        /// <summary>
        /// Wraps the base context with the app's active language before the activity is attached,
        /// so every resource lookup in this screen uses that locale.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            var languageId = Globalization.ActiveLocaleId;
            var context =  Zaldazo.Droid.Core.Globalization.ChangeLang(this, @base, languageId);

            base.AttachBaseContext(context);
        }

        /// <summary>
        /// Home closes the screen; menu_done forwards to the first selected recipient. Any
        /// exception is logged and the click is reported as unhandled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Android.Resource.Id.Home)
                {
                    Finish();
                    return true;
                }

                if (item.ItemId == Resource.Id.menu_done)
                {
                    // Only the first selected row is used below, so selecting several recipients
                    // still forwards to one consultation.
                    var selectedItems = RecipientConsultationList?.Where(x => x.IsSelected)?.Select(x => x)?.ToList();
                    if (selectedItems != null && selectedItems.Count > 0)
                    {
                        // If MainActivityBase already holds shared files, they are forwarded as
                        // they are and chatData is not consulted.
                        if (MainActivityBase.SharedFileList != null && MainActivityBase.SharedFileList.Count > 0)
                        {
                            // Find returns null when no session matches the ContactId, and that
                            // null is what gets passed to PushConsultationViewController.
                            var c = ConsultationSessionList?.Find(x => x.ConsultationId == selectedItems[0].ContactId);
                            Finish();
                            MainApplicationBase.App.PushConsultationViewController(MainActivityBase.GlobalContext, c, false, false, false, true, false);
                        }
                        else if (chatData != null)
                        {
                            // A file on chatData takes precedence over its Message; a chatData
                            // with neither leaves the screen open and does nothing.
                            if (chatData.file != null)
                            {
                                //List of files
                                MainActivityBase.SharedFileList = new List<FileData>();
                                //Add your shared File to the list>
                                MainActivityBase.SharedFileList.Add(chatData.file);

                                var c = ConsultationSessionList?.Find(x => x.ConsultationId == selectedItems[0].ContactId);
                                var intent = new Intent();

                                // Returns OK to the activity that started this one, with an empty
                                // intent, before the consultation screen is pushed.
                                SetResult(Result.Ok, intent);
                                MainApplicationBase.App.PushConsultationViewController(MainActivityBase.GlobalContext, c, false, false, false, true, false);
                                Finish();
                            }
                            else if (chatData.Message != null)
                            {

                                //List of Strings
                                MainActivityBase.SharedTextList = new List<string>();
                                //Add your shared String to the list>
                                MainActivityBase.SharedTextList.Add(chatData.Message);

                                var c = ConsultationSessionList?.Find(x => x.ConsultationId == selectedItems[0].ContactId);
                                var intent = new Intent();

                                SetResult(Result.Ok, intent);
                                // Same push as the file case except the last two flags are
                                // swapped, which selects the text path instead of the file path.
                                MainApplicationBase.App.PushConsultationViewController(MainActivityBase.GlobalContext, c, false, false, false, false, true);
                                Finish();
                            }
                        }
                    }
                    else
                    {
                        // Shown when nothing is selected; the click is still reported as handled,
                        // so the screen stays open.
                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("ZaldazoTabTitle"), Globalization.LocalizedString("SelectContactErrorMessage"));
                    }
                    return true;
                }

                return base.OnOptionsItemSelected(item);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        #endregion


        #region Load Data

        /// <summary>
        /// Fetches sessions for the filter and rebuilds both lists. The branch taken depends on
        /// whether PackageName equals the hard-coded package string: that app calls
        /// GetCustomerSessions with an int user id, any other calls GetDoctorSessions with the
        /// stored value. Completion and showLoading are not used.
        /// </summary>
        public virtual void LoadRemoteData(Filters filter, Action Completion = null, bool showLoading = true)
        {
            ProgressDialog dialog = null;
            // Both branches build the same two lists and adapters; they differ in the fetch call,
            // how the user id is read, the row text and whether the main list is brought to front.
            if (PackageName.Equals("com.cyrovo.zaldazo.userapp.droid"))
            {
                try
                {
                    dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.Loading));
                    var userId = AppPreferencesHelper.GetInt("UserId");
                    var filterTitle = "";
                    // Maps the filter enum to the title string the backend call expects; filter
                    // values other than New, Open and Closed leave the title empty.
                    if (filter == Filters.New)
                    {
                        filterTitle = "New";
                    }
                    else if (filter == Filters.Open)
                    {
                        filterTitle = "Open";
                    }
                    else if (filter == Filters.Closed)
                    {
                        filterTitle = "Closed";
                    }
                    BLL.GetCustomerSessions(userId, filterTitle)
                                .Success((e) =>
                                {
                                    var customerSessions = e.Result;
                                    // Resets the lists before any rows are added, so a refresh
                                    // replaces the old rows rather than appending to them.
                                    SetupList(customerSessions);
                                    if (customerSessions.Count > 0)
                                    {
                                        try
                                        {
                                            mainContainerView.Visibility = ViewStates.Visible;
                                            
                                            foreach (var obj in customerSessions)
                                            {
                                                // Skips the session whose ConsultationId equals
                                                // chatData.id, so the item's own consultation is
                                                // never offered as a recipient.
                                                if (chatData == null || chatData.id != obj.ConsultationId)
                                                {
                                                    // The room looked up here is passed in, but
                                                    // SetupLastMessage fetches it again and may create
                                                    // it, so room creation happens inside that call.
                                                    var chatRoom = ChatRoomRepository.GetChatRoom(obj.ChannelName);
                                                    var lastMessage = SetupLastMessage(obj, chatRoom);

                                                    RecipientConsultation recipientConsultation = new RecipientConsultation
                                                    {
                                                        ContactId = obj.ConsultationId,
                                                        ContactAdditionalInfromation = Globalization.isArabic == true ? obj.SpecialtyTitle_ar : Globalization.isTurkish == true ? obj.SpecialtyTitle_tr : obj.SpecialtyTitle_en,
                                                        ContactName = Globalization.GetLocalizedDoctorName(obj.DoctorFirstName, obj.DoctorFirstName_ar, obj.DoctorLastName, obj.DoctorLastName_ar, obj.PrimarySpecialtyId, obj.PrimarySpecialtyId, obj.DesignateAsDoctor, false),
                                                        ContactImage = obj.DoctorProfilePicThumbnail,
                                                        ContactLastText = lastMessage
                                                    };
                                                    RecipientConsultationList.Add(recipientConsultation);

                                                    if (lastMessage != null)
                                                    {
                                                        // A row counts as recent when its last message is
                                                        // less than 24 hours older than UtcNow; for example
                                                        // a message 23 hours old is added and one 25 hours
                                                        // old is not. Rows with no content message are never
                                                        // recent.
                                                        if (lastMessage.Date > DateTime.UtcNow.AddHours(-24))
                                                        {
                                                            RecentRecipientConsultationList.Add(recipientConsultation);
                                                        }

                                                    }


                                                }


                                            }

                                            // Sort ascending by last-message date, then Reverse,
                                            // gives newest first: dates 10:00, 12:00, 11:00 sort
                                            // to 10, 11, 12 and reverse to 12, 11, 10. Every row
                                            // here has a non-null ContactLastText, so the
                                            // comparison is safe.
                                            RecentRecipientConsultationList.Sort(delegate (RecipientConsultation x, RecipientConsultation y)
                                            {
                                                return DateTime.Compare(x.ContactLastText.Date, y.ContactLastText.Date);
                                            });
                                            RecentRecipientConsultationList.Reverse();


                                            // The main adapter gets the recent list as its second
                                            // argument only when it has rows, otherwise null; the
                                            // recent adapter below gets the full list the other
                                            // way round.
                                            mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, RecentRecipientConsultationList.Count > 0 ? RecentRecipientConsultationList : null, 0);
                                            // Both adapters subscribe the same handler so a tap in
                                            // either list refreshes both views.
                                            mAdapter.ItemClick += MAdapter_ItemClick;
                                            mRecycleView.SetAdapter(mAdapter);



                                            //Setup recent contact list
                                            if (RecentRecipientConsultationList.Count == 0)
                                            {
                                                // Recent section is hidden when no row had a message
                                                // in the last 24 hours, and tAdapter is left
                                                // unassigned.
                                                recentLinearLayout.Visibility = ViewStates.Gone;
                                            }
                                            else
                                            {
                                                tAdapter = new RecipientConsultationAdapter(RecentRecipientConsultationList, RecipientConsultationList, 4);
                                                tAdapter.ItemClick += MAdapter_ItemClick;
                                                tRecycleView.SetAdapter(tAdapter);
                                                recentLinearLayout.Visibility = ViewStates.Visible;
                                            }

                                            // The dialog is dismissed on both the normal and
                                            // exception paths of this block so the progress
                                            // spinner cannot stay on screen.
                                            dialog?.Dismiss();
                                        }
                                        catch (Exception ex)
                                        {
                                            dialog?.Dismiss();
                                            Logger.LogException(ex);
                                        }
                                    }
                                    else
                                    {
                                        // Empty result: the dialog is closed first, then the main
                                        // list gets an adapter over the empty row list so stale
                                        // rows from an earlier load disappear.
                                        dialog?.Dismiss();
                                        try
                                        {
                                            recentLinearLayout.Visibility = ViewStates.Gone;
                                            mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, null, 0);
                                            mRecycleView.SetAdapter(mAdapter);
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.LogException(ex);
                                        }
                                    }

                                    // Runs after either the populated or empty path so the
                                    // pull-to-refresh spinner always stops once the fetch
                                    // succeeds.
                                    PullToRefresh.Refreshing = false;

                                    // Raises the main list above its siblings in the layout after
                                    // each successful load.
                                    mRecycleView.BringToFront();
                                }, true, TaskContinuationOptions.OnlyOnRanToCompletion)
                        .Error((ex) =>
                        {
                            dialog?.Dismiss();
                            // Rows from an earlier successful load are kept on failure; only when
                            // there are none is the list reset to an empty adapter.
                            if (RecipientConsultationList == null || (RecipientConsultationList.Count < 1))
                            {

                                try
                                {
                                    List<ConsultationSessionDto> customerSessions = new List<ConsultationSessionDto>() { };

                                    SetupList(customerSessions);

                                    recentLinearLayout.Visibility = ViewStates.Gone;
                                    mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, null, 0);
                                    mRecycleView.SetAdapter(mAdapter);
                                }
                                catch (Exception exInner)
                                {
                                    Logger.LogException(exInner);
                                }

                            }

                            PullToRefresh.Refreshing = false;
                            // The error text shown comes from
                            // Logger.HandleExceptionAndGetErrorMsg, which turns the fault into a
                            // user message.
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        }, true, TaskContinuationOptions.OnlyOnFaulted);
                }
                catch (Exception ex)
                {
                    // Catches failures while starting the request itself; failures of the request
                    // arrive through the Error callback instead.
                    dialog?.Dismiss();
                    Logger.LogException(ex);
                }
            }
            else
            {
                try
                {
                    dialog = ProgressHud.Show(this, null, Globalization.LocalizedString(Resource.String.Loading));
                    // Reads the user id through Get rather than GetInt, unlike the other branch,
                    // and passes it to GetDoctorSessions.
                    var userId = AppPreferencesHelper.Get("UserId");
                    var filterTitle = "";
                    if (filter == Filters.New)
                    {
                        filterTitle = "New";
                    }
                    else if (filter == Filters.Open)
                    {
                        filterTitle = "Open";
                    }
                    else if (filter == Filters.Closed)
                    {
                        filterTitle = "Closed";
                    }
                    // This branch turns the refresh spinner on explicitly before the request; the
                    // callbacks below turn it off.
                    PullToRefresh.Refreshing = true;

                    BLL.GetDoctorSessions(userId, filterTitle)
                                .Success((e) =>
                                {
                                    var customerSessions = e.Result;
                                    SetupList(customerSessions);
                                    if (customerSessions.Count > 0)
                                    {
                                        try
                                        {
                                            mainContainerView.Visibility = ViewStates.Visible;
                                            
                                            foreach (var obj in customerSessions)
                                            {
                                                if (chatData == null || chatData.id != obj.ConsultationId)
                                                {
                                                    var chatRoom = ChatRoomRepository.GetChatRoom(obj.ChannelName);
                                                    var lastMessage = SetupLastMessage(obj, chatRoom);
                                                    RecipientConsultation recipientConsultation = new RecipientConsultation
                                                    {
                                                        ContactId = obj.ConsultationId,
                                                        ContactAdditionalInfromation = Globalization.GetLocalizedGender(obj.CustomerGender),
                                                        ContactName = obj.CustomerFirstName + " " + obj.CustomerLastName,
                                                        ContactImage = obj.CustomerProfilePicThumbnail,
                                                        ContactLastText = lastMessage,
                                                    };
                                                    RecipientConsultationList.Add(recipientConsultation);

                                                    if (lastMessage != null)
                                                    {
                                                        if (lastMessage.Date > DateTime.UtcNow.AddHours(-24))
                                                        {
                                                            RecentRecipientConsultationList.Add(recipientConsultation);
                                                        }

                                                    }


                                                }


                                            }

                                            // Same newest-first ordering as the other branch:
                                            // ascending sort by date, then Reverse.
                                            RecentRecipientConsultationList.Sort(delegate (RecipientConsultation x, RecipientConsultation y)
                                            {
                                                return DateTime.Compare(x.ContactLastText.Date, y.ContactLastText.Date);
                                            });
                                            RecentRecipientConsultationList.Reverse();


                                            mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, RecentRecipientConsultationList.Count > 0 ? RecentRecipientConsultationList : null, 0);
                                            mAdapter.ItemClick += MAdapter_ItemClick;
                                            mRecycleView.SetAdapter(mAdapter);



                                            //Setup recent contact list
                                            if (RecentRecipientConsultationList.Count == 0)
                                            {
                                                recentLinearLayout.Visibility = ViewStates.Gone;
                                            }
                                            else
                                            {
                                                // The recent adapter is only created when recent
                                                // rows exist, which MAdapter_ItemClick relies on
                                                // before notifying it.
                                                tAdapter = new RecipientConsultationAdapter(RecentRecipientConsultationList, RecipientConsultationList, 4);
                                                tAdapter.ItemClick += MAdapter_ItemClick;
                                                tRecycleView.SetAdapter(tAdapter);
                                                recentLinearLayout.Visibility = ViewStates.Visible;
                                            }

                                            dialog?.Dismiss();
                                        }
                                        catch (Exception ex)
                                        {
                                            dialog?.Dismiss();
                                            Logger.LogException(ex);
                                        }
                                    }
                                    else
                                    {
                                        dialog?.Dismiss();
                                        try
                                        {
                                            recentLinearLayout.Visibility = ViewStates.Gone;
                                            mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, null, 0);
                                            mRecycleView.SetAdapter(mAdapter);
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.LogException(ex);
                                        }
                                    }

                                    // Stops the spinner after success; unlike the other branch the
                                    // main list is not brought to front here.
                                    PullToRefresh.Refreshing = false;
                                }, true, TaskContinuationOptions.OnlyOnRanToCompletion)
                        .Error((ex) =>
                        {
                            dialog?.Dismiss();
                            // Keeps the previously loaded rows on failure and only shows an empty
                            // list when nothing was loaded before.
                            if (RecipientConsultationList == null || (RecipientConsultationList.Count < 1))
                            {

                                try
                                {
                                    List<ConsultationSessionDto> customerSessions = new List<ConsultationSessionDto>() { };

                                    SetupList(customerSessions);

                                    recentLinearLayout.Visibility = ViewStates.Gone;
                                    mAdapter = new RecipientConsultationAdapter(RecipientConsultationList, null, 0);
                                    mRecycleView.SetAdapter(mAdapter);
                                }
                                catch (Exception exInner)
                                {
                                    Logger.LogException(exInner);
                                }

                            }

                            PullToRefresh.Refreshing = false;
                            DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                        }, true, TaskContinuationOptions.OnlyOnFaulted);
                }
                catch (Exception ex)
                {
                    dialog?.Dismiss();
                    Logger.LogException(ex);
                }

            }

        }

        /// <summary>
        /// Returns the newest chat message whose type is text, photo, video, audio, pdf or file, or
        /// null when there is no room, no such message, or an exception occurs. The chatRoom
        /// argument is replaced by a fresh lookup.
        /// </summary>
        protected ChatMessage SetupLastMessage(ConsultationSessionDto ViewModel, ChatRoom chatRoom)
        {
            ChatMessage lastMessage = null;
            try
            {
                // Switches the running thread to an English locale before repository work, and
                // again before reading messages.
                ThreadingHelper.ForceEnLocaleOnRunningThread();

                chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);

                // With no local room for this channel, one is created from the session and looked
                // up again; if creation fails the second lookup can still return null, and null is
                // returned.
                if (chatRoom == null)
                {
                    int i = CreateNewChatRoom(ViewModel);
                    Logger.Log("CreateNewCharRoom() returned {0}", i);
                    try
                    {
                        // A zero result from SaveChatRoom is logged as an exception, but it is
                        // caught here so the method still retries the lookup.
                        if (i == 0)
                            throw new Exception($"CreateNewCharRoom() returned 0");
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                    chatRoom = ChatRoomRepository.GetChatRoom(ViewModel.ChannelName);
                }
                if (chatRoom != null)
                {



                    ThreadingHelper.ForceEnLocaleOnRunningThread();


                    var messages = ChatMessageRepository.GetChatMessages(chatRoom.Id);
                    int i;
                    if (messages.Count > 0)
                    {
                        // Walks the messages from the end toward the start and stops at the first
                        // content message, so other message types at the tail are skipped; for
                        // types [Text, Photo, other] the Photo message is returned.
                        for (i = messages.Count - 1; i >= 0; i--)
                        {
                            var message = messages[i];
                            if (message.Type == MessageType.Text || message.Type == MessageType.Photo || message.Type == MessageType.Video
                                || message.Type == MessageType.Audio || message.Type == MessageType.Pdf || message.Type == MessageType.File)
                            {
                                lastMessage = message;
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return lastMessage;
        }

        /// <summary>
        /// Builds a chat room from the session with a blank last state, zero completion and open
        /// status, saves it and returns SaveChatRoom's result; SetupLastMessage treats zero as a
        /// failed save.
        /// </summary>
        protected int CreateNewChatRoom(ConsultationSessionDto viewModel)
        {

            ThreadingHelper.ForceEnLocaleOnRunningThread();


            var newChatRoom = ConsultationSessionMapper.ToDomainModel(viewModel);

            newChatRoom.LastState = "";
            newChatRoom.CompletionPercentage = 0;
            newChatRoom.CompletionPercentageInDouble = 0;
            newChatRoom.isClosed = false;
            var i = ChatRoomRepository.SaveChatRoom(newChatRoom);

            return i;
        }

        #endregion

        /// <summary>
        /// Shared tap handler for both lists: redraws the main list and, when recent rows exist,
        /// the recent list, so a selection made in one list also shows in the other because both
        /// use the same row objects.
        /// </summary>
        protected void MAdapter_ItemClick(object sender, RecipientConsultation e)
        {
            mAdapter.NotifyDataSetChanged();
            if (RecentRecipientConsultationList.Count > 0)
                tAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Pull-to-refresh and OnCreate both load Open sessions; no other filter is used from this
        /// class.
        /// </summary>
        public override void OnRefresh()
        {
            LoadRemoteData(Filters.Open);
        }
    }

    /// <summary>
    /// One recipient row shown by the adapters, built from a ConsultationSessionDto in
    /// LoadRemoteData.
    /// </summary>
    public class RecipientConsultation
    {
        public string ContactName { get; set; }
        /// <summary>
        /// Holds the session's ConsultationId, which the Send handler uses to find the session in
        /// ConsultationSessionList.
        /// </summary>
        public int ContactId { get; set; }
        /// <summary>
        /// Read by the Send handler to find the chosen recipient; nothing in this class sets it.
        /// </summary>
        public bool IsSelected { get; set; }
        public FileData FileDataList { get; set; }
        public string ContactImage { get; set; }
        /// <summary>
        /// Newest content message for the row, or null when there is none; only rows with a
        /// non-null value can appear in the recent list.
        /// </summary>
        public ChatMessage ContactLastText { get; set; }
        /// <summary>
        /// Gender text or specialty title depending on which load branch built the row; settable
        /// only within this assembly.
        /// </summary>
        public string ContactAdditionalInfromation { get; internal set; }
    }
}
