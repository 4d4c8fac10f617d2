/*
 * Shows a filtered list of consultations in one of two modes: one patient's consultations, or a
 * doctor's patients. Two segmented radio groups set the state and type filters. OnCreate reads the
 * mode, the initial filter texts and the JSON-serialized item or section model from the Intent,
 * checks the matching buttons, then loads once. Later loads come from pull-to-refresh (OnRefresh)
 * or a filter change (OnCheckedChanged), and both read the checked buttons again. Each load shows
 * the spinner, disables the filters and calls BLL asynchronously. On success the first result is
 * mapped into a SectionViewModel, which LoadStickyRecyclerView sorts and binds; an empty result
 * gets an empty adapter and a localized no-results message.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Mobile.Foundation;
using Zaldazo.Mobile.Foundation.CommonModels;
using Zaldazo.Mobile.Foundation.Helpers;
using SegmentedControl.Core;
using ServiceStack;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using Lorletra.StickyHeadersRecyclerview;

namespace Zaldazo.Droid.Core
{
    [Activity(Label = "ConsultationDetailActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ConsultationDetailActivity : RefreshableActivityBase, RadioGroup.IOnCheckedChangeListener
    {
        /// <summary>
        /// Holds either the filled sticky-header list or an empty adapter after a load with no
        /// items.
        /// </summary>
        private RecyclerView stickyRecyclerView;
        /// <summary>
        /// Replaced by LoadStickyRecyclerView on each load that returns items.
        /// </summary>
        private ConsultationDetailRVAdapter stickyAdapter;
        /// <summary>
        /// Set from the SerializedItemModel extra. In patient mode its Id is sent as PatientId and
        /// its TitleText becomes the bar title.
        /// </summary>
        internal SectionItemViewModel itemModel;
        /// <summary>
        /// Set from the SerializedSectionModel extra. In doctor mode its render type, Id, Slug and
        /// LayoutType form the request, and its Slug is passed to the empty adapters in both modes.
        /// </summary>
        internal SectionViewModel sectionModel;
        /// <summary>
        /// Fixes the mode for the whole activity: true loads the doctor's patient list, false loads
        /// one patient's consultations.
        /// </summary>
        internal bool showPatients;
        internal InAppNavigationType inAppNavigationLink;

        protected SegmentedGroup sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup;
        /// <summary>
        /// Initial filter texts from the Intent, defaulting to the localized FilterAll text. Only
        /// OnCreate reads them; later loads read the checked buttons instead.
        /// </summary>
        internal string stateFilter, typeFilter;

        protected ImageView noResultsImageView;
        protected LinearLayout llNoResultsContainer;
        protected TextView noResultsTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.consultation_detail_activity);
                stickyRecyclerView = FindViewById<RecyclerView>(Resource.Id.stickyRecyclerView);

				llNoResultsContainer = FindViewById<LinearLayout>(Resource.Id.llNoResultsContainer);
				noResultsImageView = FindViewById<ImageView>(Resource.Id.noResultsImageView);
				noResultsTextView = FindViewById<TextView>(Resource.Id.noResultsTextView);
                FontHelper.SetCustomFont(noResultsTextView, "Button");
				llNoResultsContainer.Visibility = ViewStates.Gone;

				sessionsStateSegmentedGroup = (SegmentedGroup)FindViewById(Resource.Id.sessionStateSegmentedGroup);
				sessionsTypeSegmentedGroup = (SegmentedGroup)FindViewById(Resource.Id.sessionTypeSegmentedGroup);
				// Filters travel as display texts, not enum values. A caller must pass exactly the
				// localized strings the radio buttons show, or no button in that group gets
				// checked.
				typeFilter = !string.IsNullOrEmpty(Intent.GetStringExtra("TypeFilter")) ? Intent.GetStringExtra("TypeFilter") : Globalization.LocalizedString("FilterAll");
				stateFilter = !string.IsNullOrEmpty(Intent.GetStringExtra("StateFilter")) ? Intent.GetStringExtra("StateFilter") : Globalization.LocalizedString("FilterAll");
				// Buttons are checked before the listeners are attached below, so this setup does
				// not fire OnCheckedChanged and start a load. The single initial load runs at the
				// end of OnCreate.
				for(int i = 0; i < sessionsStateSegmentedGroup.ChildCount; i++)
				{
					if(((RadioButton)sessionsStateSegmentedGroup.GetChildAt(i)).Text == stateFilter)
					{
						((RadioButton)sessionsStateSegmentedGroup.GetChildAt(i)).Checked= true;
					}
                }
				for (int i = 0; i < sessionsTypeSegmentedGroup.ChildCount; i++)
				{
					if (((RadioButton)sessionsTypeSegmentedGroup.GetChildAt(i)).Text == typeFilter)
					{
						((RadioButton)sessionsTypeSegmentedGroup.GetChildAt(i)).Checked = true;
					}
				}
				// From here on, every check change in either group triggers a reload.
				sessionsStateSegmentedGroup.SetOnCheckedChangeListener(this);
				sessionsTypeSegmentedGroup.SetOnCheckedChangeListener(this);

                showPatients = Intent.GetBooleanExtra("ShowPatients", false);
                // Passed as an int extra; when the extra is absent it defaults to
                // ConsultationDetail.
                inAppNavigationLink = (InAppNavigationType)Intent.GetIntExtra("InAppNavigationLink", (int)InAppNavigationType.ConsultationDetail);

                var serializedItemModel = this.Intent.GetStringExtra("SerializedItemModel");
                var serializedSectionModel = this.Intent.GetStringExtra("SerializedSectionModel");
                // Each model is deserialized only when its extra is present; otherwise the field
                // stays null.
                if (serializedItemModel != null)
                {
                    itemModel = JsonSerializer.DeserializeFromString<SectionItemViewModel>(serializedItemModel);
                }
                if (serializedSectionModel != null)
                {
                    this.sectionModel = JsonSerializer.DeserializeFromString<SectionViewModel>(serializedSectionModel);
                }


                // Must run after deserialization, because the title it builds comes from
                // sectionModel or itemModel.
                SetUpSupportActionBar();

				// PullToRefresh must be assigned before any load, since ShowPullToRefreshAnimation
				// sets its Refreshing flag.
				PullToRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
				ConfigureSwipeRefresh();

                // The text filters are turned into the request enums through CommonHelpers.
                var selectedTypeFilter = CommonHelpers.ConvertToConsultationTypeEnum(typeFilter);
                var selectedStateFilter = CommonHelpers.ConvertToConsultationStateEnum(stateFilter);
                if (showPatients)
                {
                    LoadAllPatientsForADoctor(selectedStateFilter, selectedTypeFilter);
                }
                else
                {
                    LoadAllConsultationsForAPatient(selectedStateFilter, selectedTypeFilter);
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(
                    this,
                    Globalization.LocalizedString("Error"),
                    Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, not only on creation, so returning to this screen sets the
            // context and calls ShowInAppMessage again.
            SyreLinDelegate.SetInAppContext(InAppContextEnum.ConsultationDetail.ToString());
            SyreLinDelegate.ShowInAppMessage(this);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
		{
            // The Home id is the up arrow enabled in SetUpSupportActionBar; pressing it simply
            // finishes this activity.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();

                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void SetUpSupportActionBar()
        {
            try
            {
                // Full width and wrap-content height for the custom title view.
                var layoutParams = new AndroidX.AppCompat.App.ActionBar.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.WrapContent);

				SupportActionBar.SetDisplayHomeAsUpEnabled(true);
				SupportActionBar.SetDisplayShowCustomEnabled(true);
                // The built-in title is hidden so that only the custom TextView below shows.
                SupportActionBar.SetDisplayShowTitleEnabled(false);

                TextView titleTextView = new TextView(this);
                // Doctor mode titles the bar with the section, patient mode with the item. A null
                // model or a null title gives an empty title.
                titleTextView.Text = showPatients
                    ? sectionModel?.Title ?? string.Empty
                    : itemModel?.TitleText ?? string.Empty;
                titleTextView.TextSize = 20;
                // One line with an end ellipsis keeps long names from wrapping the bar.
                titleTextView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
                titleTextView.SetMaxLines(1);

                titleTextView.SetTextColor(Android.Graphics.Color.White);
                FontHelper.SetCustomFont(titleTextView, "TextView");

                SupportActionBar.SetCustomView(titleTextView, layoutParams);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(
                    this,
                    Globalization.LocalizedString("Error"),
                    Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Pull-to-refresh reloads with whatever is checked now, not with the initial Intent
        /// filters.
        /// </summary>
        public override void OnRefresh()
        {
			try
			{
				RadioButton checkedStateRadio = sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId);
				RadioButton checkedTypeRadio = sessionsTypeSegmentedGroup.FindViewById<RadioButton>(sessionsTypeSegmentedGroup.CheckedRadioButtonId);

				var selectedStateFilter = CommonHelpers.ConvertToConsultationStateEnum(checkedStateRadio.Text);
                var selectedTypeFilter = CommonHelpers.ConvertToConsultationTypeEnum(checkedTypeRadio.Text);
				if (showPatients)
				{
					LoadAllPatientsForADoctor(selectedStateFilter, selectedTypeFilter);
				}
				else
				{
					LoadAllConsultationsForAPatient(selectedStateFilter, selectedTypeFilter);
				}
			}
			catch (Exception ex)
			{
				DialogHelper.ShowErrorAlert(
					this,
					Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}

        /// <summary>
        /// Loads one patient's consultations, identified by itemModel.Id, for the given filters.
        /// The BLL call returns at once; the Success or Error callback later stops the spinner and
        /// re-enables the filters. The outer catch does this only for failures while starting the
        /// request.
        /// </summary>
        private void LoadAllConsultationsForAPatient(ConsultationStateFilter stateFilter = ConsultationStateFilter.All, ConsultationTypeFilter typeFilter = ConsultationTypeFilter.All)
        {
            try
            {
                ShowPullToRefreshAnimation(true);
                // Any earlier no-results message is hidden before the request starts.
                HideNoResultsContainer(true);

                BLL.GetPatientAllConsultationsData(new ConsultationData { PatientId = itemModel.Id, StateFilter = stateFilter, TypeFilter = typeFilter })
                .Success(q =>
                {
                    try
                    {
                        // Only the first result is used; any later results are ignored.
                        if (q.Results != null && q.Results.Count > 0)
                        {
                            var itemList = q.Results[0];

                            var itemsList = itemList.Items;
                            if (itemsList != null && itemsList.Count > 0)
                            {
                                List<SectionItemViewModel> sectionItems = new List<SectionItemViewModel>();
                                // Mapping errors are handed to the callback, which shows them in
                                // an error dialog. The empty list created above is simply
                                // replaced.
                                sectionItems = CommonHelpers.MapToClientSectionItemViewModels(itemsList, itemList.LayoutType, Globalization.CurrentAppLanguage, ex =>
                                {
                                    DialogHelper.ShowErrorAlert(
                                        this,
                                        Globalization.LocalizedString("Error"),
                                        Logger.HandleExceptionAndGetErrorMsg(ex));
                                });

                                // Title and subtitle take the Arabic field, then the Turkish one,
                                // and otherwise the English one, according to the current app
                                // language flags.
                                var clientSection = new SectionViewModel()
                                {
                                    Id = itemList.Id,
                                    Title = Globalization.isArabic ? itemList.Title_Ar : Globalization.isTurkish ? itemList.Title_Tr : itemList.Title_En,
                                    Subtitle = Globalization.isArabic ? itemList.Subtitle_Ar : Globalization.isTurkish ? itemList.Subtitle_Tr : itemList.Subtitle_En,
                                    LayoutType = itemList.LayoutType,
                                    SlugDetailViewType = itemList.RenderType,
                                    Slug = itemList.Slug,
                                    IsSeeAllHidden = itemList.IsSeeAllHidden,
                                    ModelList = sectionItems
                                };

                                LoadStickyRecyclerView(clientSection);
                                stickyAdapter?.NotifyDataSetChanged();
                            }
                            else
                            {
                                // With no items, an empty adapter with an empty index dictionary
                                // replaces the old list so stale rows disappear, and the
                                // no-results message is shown.
                                var adapter = new ConsultationDetailRVAdapter(new List<SectionItemViewModel>(), null, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, new Dictionary<string, int>(), sectionModel?.Slug);
                                stickyRecyclerView.SetAdapter(adapter);
                                HideNoResultsContainer(false);
                            }
                        }
                        else
                        {
                            // The same empty state is used when the response carries no results at
                            // all.
                            var adapter = new ConsultationDetailRVAdapter(new List<SectionItemViewModel>(), null, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, new Dictionary<string, int>(), sectionModel?.Slug);
                            stickyRecyclerView.SetAdapter(adapter);
                            HideNoResultsContainer(false);
                        }

                        // A fresh vertical LinearLayoutManager is set after every load, in both
                        // the filled and the empty case.
                        stickyRecyclerView.SetLayoutManager(new LinearLayoutManager(this, (int)Android.Widget.Orientation.Vertical, false));
                        ShowPullToRefreshAnimation(false);
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowErrorAlert(
                            this,
                            Globalization.LocalizedString("Error"),
                            Logger.HandleExceptionAndGetErrorMsg(ex));

                        // The spinner is stopped here too, because an exception skips the call at
                        // the end of the try and would otherwise leave the filters disabled.
                        ShowPullToRefreshAnimation(false);
                    }
                })
                .Error(ex =>
                {
                    DialogHelper.ShowErrorAlert(
                        this,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex));

                    // A failed request also shows the error and re-enables the filters.
                    ShowPullToRefreshAnimation(false);
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(
                    this,
                    Globalization.LocalizedString("Error"),
                    Logger.HandleExceptionAndGetErrorMsg(ex));

                ShowPullToRefreshAnimation(false);
            }
        }

        /// <summary>
        /// When hide is true, only the message is hidden. Otherwise the message is built from the
        /// checked button texts and shown.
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
					// The filter texts come from the checked buttons, not from the stateFilter and
					// typeFilter fields.
					RadioButton checkedStateRadio = sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId);
					RadioButton checkedTypeRadio = sessionsTypeSegmentedGroup.FindViewById<RadioButton>(sessionsTypeSegmentedGroup.CheckedRadioButtonId);

					// Both texts are padded with a space on each side so they sit between words in
					// the format pattern.
					string type = " " + checkedStateRadio.Text + " ";
                    String slug = " " + checkedTypeRadio.Text + " ";

                    // A FilterAll selection collapses to a single space, so the message names no
                    // filter for that group. For example, state X with type All gives the
                    // arguments " X " and " ".
                    if (type == " " + Globalization.LocalizedString("FilterAll") + " ")
                    {
						type = " ";
                    }
                    if (slug == " " + Globalization.LocalizedString("FilterAll") + " ")
                    {
						slug = " ";
                    }

                    // The localized NoConsultationsFound pattern receives the state text as the
                    // first format argument and the type text as the second.
                    var str = string.Format(Globalization.LocalizedString("NoConsultationsFound"), type, slug);

					noResultsTextView.Text = str;

					llNoResultsContainer.Visibility = ViewStates.Visible;
                }
			}
			catch (Exception ex)
			{
				DialogHelper.ShowErrorAlert(
					this,
					Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}

        /// <summary>
        /// Besides the spinner, every button in both filter groups is disabled while a load runs
        /// and re-enabled when it ends, so the filters cannot change mid-request.
        /// </summary>
        private void ShowPullToRefreshAnimation(bool show)
        {
            try
            {
                PullToRefresh.Refreshing = show;

				for (int i = 0; i < sessionsTypeSegmentedGroup.ChildCount; i++)
				{
					((RadioButton)sessionsTypeSegmentedGroup.GetChildAt(i)).Enabled = !show;
				}
				for (int i = 0; i < sessionsStateSegmentedGroup.ChildCount; i++)
				{
					((RadioButton)sessionsStateSegmentedGroup.GetChildAt(i)).Enabled = !show;
				}
			}
            catch(Exception ex)
			{
				DialogHelper.ShowErrorAlert(
					this,
					Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));
			}
        }

        /// <summary>
        /// Loads the doctor's patient list through a dynamic render request built from sectionModel
        /// and the filters. The flow matches LoadAllConsultationsForAPatient, except that
        /// SecondaryId is also copied to the new section.
        /// </summary>
        private void LoadAllPatientsForADoctor(ConsultationStateFilter stateFilter = ConsultationStateFilter.All, ConsultationTypeFilter typeFilter = ConsultationTypeFilter.All)
        {
            try
            {
                HideNoResultsContainer(true);
                ShowPullToRefreshAnimation(true);
                // sectionModel must be set here. A null field throws inside this try, which shows
                // the error and stops the spinner.
                BLL.GetDynamicRenderDataV2(new BrowserDataRenderV2 { RenderType = sectionModel.SlugDetailViewType, EntityId = sectionModel.Id, SlugTitle = sectionModel.Slug, LayoutType = sectionModel.LayoutType, StateFilter = stateFilter, TypeFilter = typeFilter })
                .Success(q =>
                {
                    try
                    {
                        if (q.Results != null && q.Results.Count > 0)
                        {
                            var itemList = q.Results[0];

                            if (itemList.Items != null && itemList.Items.Count > 0)
                            {
                                var itemsList = itemList.Items;
                                List<SectionItemViewModel> sectionItems = new List<SectionItemViewModel>();
                                sectionItems = CommonHelpers.MapToClientSectionItemViewModels(itemsList, itemList.LayoutType, Globalization.CurrentAppLanguage, ex =>
                                {
                                    DialogHelper.ShowErrorAlert(
                                        this,
                                        Globalization.LocalizedString("Error"),
                                        Logger.HandleExceptionAndGetErrorMsg(ex));
                                });

                                var clientSection = new SectionViewModel()
                                {
                                    Id = itemList.Id,
                                    Title = Globalization.isArabic ? itemList.Title_Ar : Globalization.isTurkish ? itemList.Title_Tr : itemList.Title_En,
                                    Subtitle = Globalization.isArabic ? itemList.Subtitle_Ar : Globalization.isTurkish ? itemList.Subtitle_Tr : itemList.Subtitle_En,
                                    LayoutType = itemList.LayoutType,
                                    SlugDetailViewType = itemList.RenderType,
                                    Slug = itemList.Slug,
                                    IsSeeAllHidden = itemList.IsSeeAllHidden,
                                    ModelList = sectionItems,
                                    SecondaryId = itemList.SecondaryId
                                };

                                LoadStickyRecyclerView(clientSection);
                                stickyAdapter?.NotifyDataSetChanged();
                            }
                            else
                            {
                                var adapter = new ConsultationDetailRVAdapter(new List<SectionItemViewModel>(), null, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, new Dictionary<string, int>(), sectionModel?.Slug);
                                stickyRecyclerView.SetAdapter(adapter);
                                HideNoResultsContainer(false);
                            }
                        }
                        else
                        {
                            var adapter = new ConsultationDetailRVAdapter(new List<SectionItemViewModel>(), null, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, new Dictionary<string, int>(), sectionModel?.Slug);
                            stickyRecyclerView.SetAdapter(adapter);
                            HideNoResultsContainer(false);
                        }

                        stickyRecyclerView.SetLayoutManager(new LinearLayoutManager(this, (int)Android.Widget.Orientation.Vertical, false));

					    ShowPullToRefreshAnimation(false);
                    }
                    catch (Exception ex)
                    {
                        DialogHelper.ShowErrorAlert(
                            this,
                            Globalization.LocalizedString("Error"),
                            Logger.HandleExceptionAndGetErrorMsg(ex));

                        ShowPullToRefreshAnimation(false);
                    }
                })
                .Error(ex =>
                {
                    DialogHelper.ShowErrorAlert(
                        this,
                        Globalization.LocalizedString("Error"),
                        Logger.HandleExceptionAndGetErrorMsg(ex));

                    ShowPullToRefreshAnimation(false);
                });
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(
                    this,
                    Globalization.LocalizedString("Error"),
                    Logger.HandleExceptionAndGetErrorMsg(ex));

                ShowPullToRefreshAnimation(false);
            }
        }

        /// <summary>
        /// Sorts the section's items by item type and mode, builds a new adapter, and rebinds the
        /// RecyclerView with a sticky-header decoration and, in doctor mode, an index bar. The
        /// parameter shadows the sectionModel field, so the adapter gets the freshly mapped
        /// section.
        /// </summary>
        private void LoadStickyRecyclerView(SectionViewModel sectionModel)
        {
            try
            {
                // Every load adds decorations, so all earlier ones are removed first; otherwise
                // headers and index bars would stack up with each refresh.
                while (stickyRecyclerView.ItemDecorationCount > 0)
                {
                    stickyRecyclerView.RemoveItemDecorationAt(0);
                }
                
                IndexedRecyclerViewItemDecoration indexBar = null;

                // The type of the first entry decides how the whole list is sorted. The Cast below
                // expects every item to share that type.
                if (sectionModel.ModelList[0] is CompactInfo2ItemVM)
                {
                    var modelItems = sectionModel.ModelList.Cast<CompactInfo2ItemVM>();

                    List<CompactInfo2ItemVM> items;

                    if (showPatients)
                    {
                        try
                        {
                            // Patients are ordered only by the first character of the title, and
                            // the sort is ordinal char order. Lowercase names therefore sort after
                            // all uppercase ones, and names sharing a first letter keep the server
                            // order. A null or empty title sorts first as '\0'.
                            items = modelItems.OrderBy(q => (!string.IsNullOrEmpty(q.TitleText) ? q.TitleText[0] : '\0')).ToList();

							// Maps each upper-cased first letter to the index of its first item in
							// the sorted list, for the index bar. For example, sorted titles Bob,
							// anna, bea give B to 0 and A to 1; the B of bea is already present
							// and is skipped, and empty titles add no key.
							var sectionIndices = new Dictionary<string, int>();
							for (var keyIndex = 0; keyIndex < items.Count; keyIndex++)
							{
								var name = items[keyIndex].TitleText ?? string.Empty;
								if (name.Length == 0)
								{
									continue;
								}
								var key = name.Substring(0, 1);
								// ToUpper uses the current culture, so under a Turkish culture a
								// lowercase i becomes a dotted capital I.
								key = key.ToUpper();
								if (!sectionIndices.ContainsKey(key))
								{
									sectionIndices.Add(key, keyIndex);
								}
							}

							stickyAdapter = new ConsultationDetailRVAdapter(items.Cast<SectionItemViewModel>().ToList(), sectionModel, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, sectionIndices, sectionModel.Slug);
                            // The index bar exists only in doctor mode and is added after the
                            // adapter is set below.
                            indexBar = new IndexedRecyclerViewItemDecoration(this);
                        }
                        catch (Exception exception)
                        {
                            Logger.LogException(exception);
                        }
                    }
                    else
                    {
                        try
                        {
							// Consultations are ordered by category using this localized list.
							// Array.IndexOf gives -1 for a category not in the list, so such items
							// come before all listed ones; OrderBy is stable, so items of equal
							// category keep the server order.
							string[] sortArray = { Globalization.LocalizedString("FilterSpecialized"), Globalization.LocalizedString("FilterInstant"), Globalization.LocalizedString("FilterWellness"), Globalization.LocalizedString("FilterOthers") };
							items = modelItems.OrderBy(q => Array.IndexOf(sortArray, q.AdditionalInfo3Text ?? string.Empty)).ToList();

                            // No section indices and an empty slug are passed, so patient mode
                            // gets no letter index.
                            stickyAdapter = new ConsultationDetailRVAdapter(items.Cast<SectionItemViewModel>().ToList(), sectionModel, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, null, "");
                        }
                        catch (Exception exception)
                        {
                            Logger.LogException(exception);
                        }
                    }
                }
                else if (sectionModel.ModelList[0] is CompactInfoItemVM)
                {
                    try
                    {
                        var modelItems = sectionModel.ModelList.Cast<CompactInfoItemVM>();

                        // Groups items by the month and year parsed from AdditionalInfo2Text, with
                        // the newest year first and then the newest month. For example, an item
                        // from month 11 comes before one from month 5 of the same year.
                        // Unparseable text falls into month 1 of year 1, which sorts last, and
                        // items within a group keep the server order.
                        var groupedData = modelItems
                            .GroupBy(q => 
                            {
                                int nonNullableMonth = 1, nonNullableYear = 1;
                                DateTime date;
								// DateTime.TryParse uses the current culture, so the same text can
								// parse differently under other regional settings.
								var isValidDateTime = DateTime.TryParse(q.AdditionalInfo2Text, out date);
								if (isValidDateTime)
                                {
                                    nonNullableMonth = date.Month;
									nonNullableYear = date.Year;
								}

                                return (nonNullableMonth, nonNullableYear);
                            })
                            .OrderByDescending(q => q.Key.Item2)
                            .ThenByDescending(q => q.Key.Item1)
                            .ToDictionary(
                                        g => new Tuple<int, int>(g.Key.Item1, g.Key.Item2),
                                        h => h.ToList()
                                    )
                            .Values
                            .SelectMany(v => v);

                        var items = groupedData.ToList();

                        // Adapter
                        stickyAdapter = new ConsultationDetailRVAdapter(items.Cast<SectionItemViewModel>().ToList(), sectionModel, this, showPatients, sessionsStateSegmentedGroup, sessionsTypeSegmentedGroup, null, "");
                    }
                    catch (Exception exception)
                    {
                        Logger.LogException(exception);
                    }
                }

                // The header decoration is built from stickyAdapter, so it must come after the
                // branches above have set it.
                StickyRecyclerHeadersDecoration sectionController = new StickyRecyclerHeadersDecoration(stickyAdapter);
                stickyRecyclerView.AddItemDecoration(sectionController);

                // The RecyclerView's adapter is replaced only when one exists.
                if (stickyAdapter != null)
                {
                    stickyRecyclerView.SetAdapter(stickyAdapter);
                }

                if (indexBar != null)
                {
                    stickyRecyclerView.AddItemDecoration(indexBar);
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowErrorAlert(
                    this,
                    Globalization.LocalizedString("Error"),
                    Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }

        /// <summary>
        /// Returns the child positions, within each group, of the buttons with the given ids. If
        /// the lookup throws, it shows an error dialog and returns (0, 0).
        /// </summary>
        public (int, int) GetSelectedButtonIndices(int stateBtnId, int typeBtnId)
		{
			try
			{
				RadioButton checkedRadioStateButton = sessionsStateSegmentedGroup.FindViewById<RadioButton>(stateBtnId);
				RadioButton checkedRadioTypeButton = sessionsTypeSegmentedGroup.FindViewById<RadioButton>(typeBtnId);
				int checkedStateIndex = sessionsStateSegmentedGroup.IndexOfChild(checkedRadioStateButton);
				int checkedTypeIndex = sessionsTypeSegmentedGroup.IndexOfChild(checkedRadioTypeButton);

                return (checkedStateIndex, checkedTypeIndex);
			}
			catch (Exception ex)
			{
				DialogHelper.ShowErrorAlert(
					this,
					Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));

                return (0, 0);
			}
		}

		/// <summary>
		/// Fires for a change in either group. group and checkedId are ignored and the checked
		/// buttons of both groups are read again, so one reload covers both filters.
		/// </summary>
		public void OnCheckedChanged(RadioGroup group, int checkedId)
		{
			try
			{
				RadioButton checkedStateRadio = sessionsStateSegmentedGroup.FindViewById<RadioButton>(sessionsStateSegmentedGroup.CheckedRadioButtonId);
				RadioButton checkedTypeRadio = sessionsTypeSegmentedGroup.FindViewById<RadioButton>(sessionsTypeSegmentedGroup.CheckedRadioButtonId);

				// The button texts are converted to the request enums, as in OnRefresh.
				var selectedStateFilter = CommonHelpers.ConvertToConsultationStateEnum(checkedStateRadio.Text);
                var selectedTypeFilter = CommonHelpers.ConvertToConsultationTypeEnum(checkedTypeRadio.Text);
				if (showPatients)
				{
					LoadAllPatientsForADoctor(selectedStateFilter, selectedTypeFilter);
				}
				else
				{
					LoadAllConsultationsForAPatient(selectedStateFilter, selectedTypeFilter);
				}
			}
			catch (Exception ex)
			{
				DialogHelper.ShowErrorAlert(
					this,
					Globalization.LocalizedString("Error"),
					Logger.HandleExceptionAndGetErrorMsg(ex));
			}
		}
	}
}
