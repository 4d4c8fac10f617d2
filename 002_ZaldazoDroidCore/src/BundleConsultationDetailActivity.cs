/*
 * Shows the consultation sessions of one bundle item, filtered by a session-state segmented
 * control. OnCreate binds the views and reads the item model as JSON from the Intent. It
 * pre-checks the segment whose label matches the "SessionStateFilter" extra, attaches the
 * checked-change listener, builds the title bar and runs a first load. The first load,
 * pull-to-refresh (OnRefresh) and picking another segment all turn a button label into a
 * ConsultationStateFilter and call LoadBundleConsultationDetail. That method locks the segments
 * while the request runs, then binds the first returned section to a CompactInfoCellAdapter or
 * shows the no-results message.
 */
using System;
using ServiceStack;
using System.Collections.Generic;
using AndroidX.AppCompat.Widget;
using SegmentedControl.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Android.App;
using Android.Widget;
using Zaldazo.Droid.Core;
using ServiceStack.Text;
using Zaldazo.Mobile.Foundation;
using Android.Views;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.AppCompat.App;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using System.Linq;
using Zaldazo.Mobile.Foundation.Helpers;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel;
using Android.Text;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Zaldazo.Droid.Core
{
    [Activity(Label = "BundleConsultationDetailActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class BundleConsultationDetailActivity : RefreshableActivityBase, RadioGroup.IOnCheckedChangeListener
    {
        /// <summary>
        /// Set once in OnCreate from the Intent JSON and read by every load and by the title. It
        /// stays null if the extra is absent or fails to parse, and then building the request
        /// throws and ends in an error alert.
        /// </summary>
        internal SectionItemViewModel itemModel;

        protected SegmentedGroup sessionsStateSegmentedGroup;

        protected RecyclerView bundleConsultationRecyclerView;

        private RecyclerView.Adapter mAdapter;

        /// <summary>
        /// Holds the label text passed in the Intent, not an enum name, because it is compared with
        /// the RadioButton captions.
        /// </summary>
        internal string stateFilter = "";

        protected ImageView noResultsImageView;

        protected LinearLayout llNoResultsContainer;

        protected TextView noResultsTextView;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                SetContentView(Resource.Layout.bundle_consultation_detail_activity);

                bundleConsultationRecyclerView = FindViewById<RecyclerView>(Resource.Id.parentRecyclerView);
                llNoResultsContainer = FindViewById<LinearLayout>(Resource.Id.llNoResultsContainer);
                noResultsImageView = FindViewById<ImageView>(Resource.Id.noResultsImageView);
                noResultsTextView = FindViewById<TextView>(Resource.Id.noResultsTextView);
                noResultsTextView.SetCustomFont("Button", "");
                llNoResultsContainer.Visibility = ViewStates.Gone;

                sessionsStateSegmentedGroup = FindViewById<SegmentedGroup>(Resource.Id.sessionStateSegmentedGroup);

                stateFilter = Intent.GetStringExtra("SessionStateFilter");
                string serializedConsultation = Intent.GetStringExtra("SerializedItemModel");

                // The parse has its own try so that bad JSON is only logged and the rest of the
                // screen setup still runs.
                try
                {
                    if (serializedConsultation != null)
                    {
                        itemModel = JsonSerializer.DeserializeFromString<CompactInfo2ItemVM>(serializedConsultation);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }

                // Every child is cast to RadioButton, so the segmented group may hold only radio
                // buttons. A button is pre-checked only if its displayed text equals the extra
                // exactly.
                for (int index = 0; index < sessionsStateSegmentedGroup.ChildCount; index++)
                {
                    if (((RadioButton)sessionsStateSegmentedGroup.GetChildAt(index)).Text == stateFilter)
                    {
                        ((RadioButton)sessionsStateSegmentedGroup.GetChildAt(index)).Checked = true;
                    }
                }

                // The listener is attached after the pre-check so that setting Checked above does
                // not fire OnCheckedChanged and start a second load alongside the one below.
                sessionsStateSegmentedGroup.SetOnCheckedChangeListener(this);

                // Runs after the item model is parsed, because the title text is built from its
                // Id.
                SetUpSupportActionBar();

                // PullToRefresh must be assigned before the first load, because
                // ShowPullToRefreshAnimation writes its Refreshing property.
                PullToRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
                ConfigureSwipeRefresh();

                // The first load uses the Intent text, not the checked button, so it still runs
                // when no button matched.
                var filterEnum = CommonHelpers.ConvertToConsultationStateEnum(stateFilter);

                LoadBundleConsultationDetail(filterEnum);
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            //set in app context
            SyreLinDelegate.SetInAppContext(InAppContextEnum.BundleConsultationDetail.ToString());
            //show in app message
            SyreLinDelegate.ShowInAppMessage(this);

        }

        /// <summary>
        /// Handles the swipe gesture. It reads the currently checked segment, so a refresh keeps
        /// the filter the user last chose rather than the one from the Intent.
        /// </summary>
        public override void OnRefresh()
        {
            try
            {
                var filterEnum = CommonHelpers.ConvertToConsultationStateEnum(sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId).Text);
                LoadBundleConsultationDetail(filterEnum);
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }

        /// <summary>
        /// Turns the spinner on or off and disables or enables all segment buttons in the same
        /// step, so the filter cannot change while a request is pending. Each exit path of
        /// LoadBundleConsultationDetail calls this with false to unlock them.
        /// </summary>
        private void ShowPullToRefreshAnimation(bool show)
        {
            try
            {
                PullToRefresh.Refreshing = show;

                for (int index = 0; index < sessionsStateSegmentedGroup.ChildCount; index++)
                {
                    ((RadioButton)sessionsStateSegmentedGroup.GetChildAt(index)).Enabled = !show;
                }
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }

        /// <summary>
        /// Passing true only hides the container. Passing false builds the message from the checked
        /// segment's label and shows it.
        /// </summary>
        private void HideNoResultsContainer(bool hide)
        {
            try
            {
                if (hide)
                {
                    llNoResultsContainer.Visibility = ViewStates.Gone;
                }
                else
                {
                    var stateBtn = sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId);
                    // The label is padded with spaces before it goes into the format's first
                    // argument. For example, a "Completed" segment gives " Completed ". The
                    // "FilterAll" label becomes a single space, so the sentence carries no state
                    // word.
                    string consultationStateString = " " + stateBtn.Text + " ";

                    if (consultationStateString == " " + Globalization.LocalizedString("FilterAll") + " ")
                        consultationStateString = " ";

                    string message = string.Format(Globalization.LocalizedString("NoBundleSessionsConsumed"), consultationStateString);

                    noResultsTextView.Text = message;
                    llNoResultsContainer.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }

        /// <summary>
        /// The parameter shadows the stateFilter field, so this method never reads the field and
        /// uses only the value passed in.
        /// </summary>
        private void LoadBundleConsultationDetail(ConsultationStateFilter stateFilter = ConsultationStateFilter.All)
        {
            try
            {
                // The old no-results message is hidden before the request so it does not linger
                // while the reload runs.
                ShowPullToRefreshAnimation(true);
                HideNoResultsContainer(true);
                // SecondaryId is sent as the patient and Id as the tracking id, which is why
                // itemModel must be set first.
                var request = new BundleConsultationData
                {
                    PatientId = itemModel.SecondaryId,
                    BundleBenefitsTrackingId = itemModel.Id,
                    StateFilter = stateFilter
                };

                // The handlers run when the call finishes. Only the first returned section,
                // Results[0], is shown, and any further sections are ignored.
                BLL.GetBundleConsultations(request).Success(q =>
                {
                    try
                    {
                        if (q.Results != null && q.Results.Count > 0)
                        {
                            BrowserSectionDto results = q.Results[0];

                            if (results.Items != null && results.Items.Count > 0)
                            {
                                List<BrowserSectionItemDto> CompactInfo2Item = results.Items;
                                List<SectionItemViewModel> clientResults = new List<SectionItemViewModel>();
                                // The lambda shows an error alert for any exception the mapper
                                // hands to it.
                                clientResults = CommonHelpers.MapToClientSectionItemViewModels(CompactInfo2Item,
                                    results.LayoutType, Globalization.CurrentAppLanguage, ex =>
                                    {
                                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"),
                                            Logger.HandleExceptionAndGetErrorMsg(ex));
                                    });

                                // The title and subtitle follow the app language: Arabic, then
                                // Turkish, otherwise English.
                                SectionViewModel sectionViewModel = new SectionViewModel
                                {
                                    Id = results.Id,
                                    Title = Globalization.isArabic ? results.Title_Ar : Globalization.isTurkish ? results.Title_Tr : results.Title_En,
                                    Subtitle = Globalization.isArabic ? results.Subtitle_Ar : Globalization.isTurkish ? results.Subtitle_Tr : results.Subtitle_En,
                                    LayoutType = results.LayoutType,
                                    SlugDetailViewType = results.RenderType,
                                    Slug = results.Slug,
                                    IsSeeAllHidden = results.IsSeeAllHidden,
                                    ModelList = clientResults,
                                };

                                // The adapter is replaced only when the first mapped item is a
                                // CompactInfoItemVM. Otherwise, including when mapping yields no
                                // items, the previous list stays on screen and the no-results
                                // message stays hidden.
                                if (clientResults.Count > 0 && clientResults[0] is CompactInfoItemVM)
                                {
                                    mAdapter = new CompactInfoCellAdapter(sectionViewModel, this);
                                    bundleConsultationRecyclerView.SetAdapter(mAdapter);
                                    bundleConsultationRecyclerView.SetLayoutManager(
                                        new LinearLayoutManager(this, LinearLayoutManager.Vertical,
                                            false));
                                    mAdapter?.NotifyDataSetChanged();
                                }
                            }
                            else
                            {
                                // The section exists but has no items, so an adapter over an empty
                                // model clears the list and the message is shown.
                                mAdapter = new CompactInfoCellAdapter(new SectionViewModel(), this);
                                bundleConsultationRecyclerView.SetAdapter(mAdapter);
                                HideNoResultsContainer(false);
                            }
                        }
                        else
                        {
                            // No sections came back at all, and this is handled the same way as an
                            // empty section.
                            mAdapter = new CompactInfoCellAdapter(new SectionViewModel(), this);
                            bundleConsultationRecyclerView.SetAdapter(mAdapter);
                            HideNoResultsContainer(false);
                        }

                        // The null check matters because mAdapter is still null if the first load
                        // bound nothing.
                        mAdapter?.NotifyDataSetChanged();
                        ShowPullToRefreshAnimation(false);
                    }
                    catch (Exception ex)
                    {
                        // Binding errors are caught here as well, so the segments are unlocked
                        // even when the response cannot be displayed.
                        DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"),
                            Logger.HandleExceptionAndGetErrorMsg(ex));
                        ShowPullToRefreshAnimation(false);
                    }


                }).Error(ex =>
                {
                    // On a failed request the list keeps whatever it showed before, and only the
                    // alert and the unlock happen.
                    DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                    ShowPullToRefreshAnimation(false);
                });
            }
            catch (Exception exception)
            {
                // This catches failures before the request is sent, such as a null itemModel.
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
                ShowPullToRefreshAnimation(false);
            }
        }

        private void SetUpSupportActionBar()
        {
            try
            {
                // The values -1 and -2 are MATCH_PARENT and WRAP_CONTENT, so the custom title
                // spans the bar's full width.
                var layoutParams = new AndroidX.AppCompat.App.ActionBar.LayoutParams(-1, -2);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowCustomEnabled(true);
                SupportActionBar.SetDisplayShowTitleEnabled(false);

                var title = new TextView(this);
                var clientItemModel = itemModel as CompactInfo2ItemVM;

                // The title is formatted with the item Id, with its digits converted when the
                // language is Arabic. It is empty when itemModel is not a CompactInfo2ItemVM, and
                // that includes null.
                title.Text = clientItemModel != null ? string.Format(Globalization.LocalizedString("BundleConsultationTitle"), Globalization.isArabic ? Globalization.ConvertEnglishToArabicDigits(clientItemModel.Id) : clientItemModel.Id.ToString()) : string.Empty;
                title.TextSize = 15f;
                // A long title is kept to one line and cut in the middle.
                title.Ellipsize = TextUtils.TruncateAt.Middle;
                title.SetMaxLines(1);
                title.SetTextColor(Color.White);
                title.SetCustomFont("TextView", "");

                SupportActionBar.SetCustomView(title, layoutParams);
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }

        /// <summary>
        /// Analytics are flushed before base.OnDestroy, while the activity is still alive.
        /// </summary>
        protected override void OnDestroy()
        {
            Analytics.Flush();

            base.OnDestroy();
        }

        /// <summary>
        /// Returns the position of the button with the given id among the group's children. An id
        /// that is not in the group gives -1 from IndexOfChild, and 0 is returned only when an
        /// exception is caught.
        /// </summary>
        public int GetSelectedButtonIndex(int stateBtnId)
        {
            try
            {
                var checkedRadioButton = sessionsStateSegmentedGroup.FindViewById<RadioButton>(stateBtnId);
                return sessionsStateSegmentedGroup.IndexOfChild(checkedRadioButton);
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
                return 0;
            }
        }

        /// <summary>
        /// The checkedId argument is ignored, and the group's checked button is read instead. Each
        /// change of selection starts a new load.
        /// </summary>
        public void OnCheckedChanged(RadioGroup group, int checkedId)
        {
            try
            {
                var filterEnum = CommonHelpers.ConvertToConsultationStateEnum(sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId).Text);
                LoadBundleConsultationDetail(filterEnum);
            }
            catch (Exception exception)
            {
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(exception));
            }
        }
    }
}
