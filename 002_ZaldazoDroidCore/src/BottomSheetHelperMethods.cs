/*
 * Shows a single activity-wide bottom sheet and fills a country list inside it.
 * InitalizeBottomSheet stores the activity and container in static properties.
 * SetUpBottomSheetBehaviourForLinearLayout, AddHandleToBottomSheet, the close handler and
 * DismissBottomSheet all read those properties, so InitalizeBottomSheet must run first. Each
 * instance holds a full country list and a shown list: PopulateList loads the countries, marks the
 * default one and binds an adapter, and Search refills the shown list.
 * UserBottomSheetCallBackCustom dismisses the sheet when it collapses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;
using Android.Text.Format;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using CountryPicker;
using Google.Android.Material.BottomSheet;
using Java.Text;
using Java.Util;
using Square.Picasso;
using ServiceStack;
using Charset = Java.Nio.Charsets.Charset;

namespace Zaldazo.Droid.Core
{
	public class BottomSheetHelperMethods
	{

		public static Android.App.Activity activity { get; set; }
		public static LinearLayout bottomsheetcontainer { get; set; }
		public static BottomSheetBehavior bottomsheetBehavior { get; set; }

		public static LinearLayout bottomSheetListLayout { get; set; }

		public static bool IsBottomSheetVisible { get; set; }

		/// <summary>
		/// _countriesList is the full set and _selectedCountriesList is the list the adapter
		/// displays. Both are per instance, while _listener, culture and onCountrySelected below
		/// are static, so the last instance to set them wins.
		/// </summary>
		public List<Country> _countriesList;
		public List<Country> _selectedCountriesList; 
		public CountryListAdapter _adapter;
		public static ICountryPickerListener _listener;
		public static bool ShowInternationalDialcode;
		public static string culture;
		public static Action<string, string, string, int> onCountrySelected;
		public static TextView closeIcon;
		public static EventHandler closeIconClick;

		public static void InitalizeBottomSheet(Android.App.Activity ctx, LinearLayout list_bottomsheetcontainer, bool isBottomSheetVisible)
		{
			activity = ctx;
			bottomsheetcontainer = list_bottomsheetcontainer;
			IsBottomSheetVisible = isBottomSheetVisible;
		}

		/// <summary>
		/// The full list and the shown list are separate copies, so Search can empty the shown list
		/// without losing countries. The adapter is refreshed only if PopulateList has already
		/// created it. A null sequence throws after the old full list was cleared, and the
		/// exception is logged.
		/// </summary>
		public void SetCountriesList(IEnumerable<Country> newCountries)
		{
			try
			{
				if (_countriesList != null)
				{
					_countriesList.Clear();
				}
				_countriesList = new List<Country>(newCountries);
				_selectedCountriesList = new List<Country>(_countriesList);
				_adapter?.SetItems(_selectedCountriesList);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public void SetListener(ICountryPickerListener listener)
		{
			_listener = listener;
		}


		/// <summary>
		/// Rebuilds the shown list in place and then notifies the adapter. A country is kept when
		/// the lowercased text appears in Name_ar, Name_en or Name_tr. Otherwise the NFD-decomposed
		/// text is compared with the decomposed Name_ar. If this runs before PopulateList, the
		/// adapter or list may be null, and the exception is only logged.
		/// </summary>
		public void Search(string text)
		{
			try
			{
				_selectedCountriesList.Clear();
				text = text.ToLower();

				string normalizedText = Java.Text.Normalizer.Normalize(text, Java.Text.Normalizer.Form.Nfd).Replace("[\\p{ASCII}]", "");

				foreach (Country country in _countriesList)
				{
					if (country.Name_ar.ToLower().Contains(text)
						|| country.Name_en.ToLower().Contains(text)
						|| country.Name_tr.ToLower().Contains(text))
					{
						_selectedCountriesList.Add(country);
					}
					else
					{
						var countryNameAr = Java.Text.Normalizer.Normalize(country.Name_ar.ToLower(), Java.Text.Normalizer.Form.Nfd).Replace("[\\p{ASCII}]", "");
						if (countryNameAr.Contains(normalizedText))
						{
							_selectedCountriesList.Add(country);
						}
					}
				}
				_adapter.NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public void PopulateList(Android.App.Activity ctx,Action<string, string, string, int> callbackonCountrySelected, ListView country_code_listview, Country defaultCountry)
		{
			try
			{
				// Countries are loaded only when the full list is null or empty, so a list set
				// earlier through SetCountriesList is kept.
				if (_countriesList == null || _countriesList.Count == 0)
				{
					SetCountriesList(Country.GetAllCountries(ctx));
				}
				onCountrySelected = callbackonCountrySelected;
				culture = Globalization.ActiveLocaleId;

				if (defaultCountry != null)
				{
					// Select changes the same Country objects, so the flags also show in
					// _countriesList. A country whose DialCode equals defaultCountry.Code gets
					// IsSelected true, and every other country is reset to false.
					_selectedCountriesList = _selectedCountriesList.Select(x =>
					{
						if (x?.DialCode == defaultCountry?.Code)
						{
							x.IsSelected = true;
						}
						else
						{
							x.IsSelected = false;
						}
						return x;
					}).ToList();
				}

				// A new adapter is built on each call, and Search afterwards notifies this one.
				_adapter = new CountryListAdapter(ctx, _selectedCountriesList);
				_adapter.SetDispalyConfig(ShowInternationalDialcode, culture);

				country_code_listview.Adapter = _adapter;
				_adapter.NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public static void SetUpBottomSheetBehaviourForLinearLayout(Android.Views.ViewGroup bottomSheetContainer, bool isBottomSheetVisible = false)
		{
			try
			{
				// Reads the static bottomsheetcontainer and activity that InitalizeBottomSheet
				// set. The peek height is 0 dip, which is 0 pixels at any density, so a collapsed
				// sheet has no height, and UserBottomSheetCallBackCustom dismisses it.
				bottomsheetBehavior = BottomSheetBehavior.From(bottomsheetcontainer);
				bottomsheetBehavior.Draggable = true;
				bottomsheetBehavior.SetBottomSheetCallback(new UserBottomSheetCallBackCustom(bottomsheetBehavior, bottomsheetcontainer,activity));
				var peakHeight = Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, 0.0f, activity.Resources.DisplayMetrics));
				bottomsheetBehavior.PeekHeight = (int)peakHeight;
				bottomsheetBehavior.State = BottomSheetBehavior.StateExpanded;
				IsBottomSheetVisible = true;
				AdjustBottomToolbarHeightWithBottomSheet(true);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		//Add padding on bottom toolbar, when BottomSheet is shown
		public static void AdjustBottomToolbarHeightWithBottomSheet(bool bottomSheetExpanded)
		{
			// The padding is also converted from 0 dip, so both the expanded and the collapsed
			// call set a bottom padding of 0. A missing bottom_toolbar leaves the layout
			// untouched.
			try
			{
				View bot_toolbar = activity.FindViewById<ViewGroup>(Resource.Id.bottom_toolbar);
				int viewBottomPading = bottomSheetExpanded ? (int)Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, 0.0f, activity.Resources.DisplayMetrics)) : 0;

				if (bot_toolbar == null)
					return;

				bot_toolbar.SetPadding(0,0,0,viewBottomPading);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public static void AddHandleToBottomSheet(Android.Views.ViewGroup mainLayout, bool handleIconsVisibility = false)
		{
			try
			{
				// The handle is appended as the last child of mainLayout before the close icon is
				// looked up, because FindViewById searches mainLayout's tree.
				Android.Views.View handle = activity.LayoutInflater.Inflate(Resource.Layout.bottomsheet_handle_layout, null);
				mainLayout.AddView(handle);
				AddCloseIcontoHandleView(activity, mainLayout, handle, handleIconsVisibility);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public static void AddCloseIcontoHandleView(Android.App.Activity ctx, Android.Views.ViewGroup rootView, Android.Views.View handleView, bool handleIconsVisibility = false)
		{
			try
			{
				// Close view
				closeIcon = rootView.FindViewById<TextView>(Resource.Id.bottom_sheet_close_icon);
				FontHelper.ApplyFontIcon(ctx, closeIcon);
				closeIcon.SetTextSize(ComplexUnitType.Dip, 14);
				closeIcon.Text = "\uF00D";
				if (handleIconsVisibility)
				{
					closeIcon.Visibility = ViewStates.Gone;
				}

				// closeIconClick is static and holds the handler from the previous call. Removing
				// it first keeps exactly one handler when the icon is wired again.
				closeIcon.Click -= closeIconClick;
				closeIconClick = (sender, e) =>
				{
					// Hideable is set first because the behavior moves to the hidden state only
					// when hiding is allowed. Removing all views also drops the handle, so a new
					// handle must be added before the sheet is shown again.
					bottomsheetBehavior.Hideable = true;
					bottomsheetBehavior.State = BottomSheetBehavior.StateHidden;
					AdjustBottomToolbarHeightWithBottomSheet(false);
					rootView.RemoveAllViews();
					IsBottomSheetVisible = false;
				};
				closeIcon.Click += closeIconClick;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public static void DismissBottomSheet()
		{
			try
			{
				// Does nothing until the behavior exists. The field is never cleared, so each
				// later call tracks analytics and hides the sheet again. A non-AppCompatActivity
				// throws at the cast after the other steps have run.
				if (bottomsheetBehavior != null)
				{
					Analytics.Track("Complete Profile Bottom Sheet Dismissed");
					bottomsheetBehavior.Draggable = false;
					bottomsheetBehavior.Hideable = true;
					bottomsheetBehavior.State = BottomSheetBehavior.StateHidden;
					AdjustBottomToolbarHeightWithBottomSheet(false);
					bottomsheetcontainer?.RemoveAllViews();
					IsBottomSheetVisible = false;
					UIHelpers.HideSoftKeyboard((AppCompatActivity)activity);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}
	}

	public class UserBottomSheetCallBackCustom : BottomSheetBehavior.BottomSheetCallback
	{
		BottomSheetBehavior bottomSheetBehavior;
		BottomSheetBehavior sheetBehavior;
		LinearLayout bottomSheeteditProfileLayout;
		LinearLayout bottomSheetListLayout;
		Android.App.Activity ctx;
		int state = BottomSheetBehavior.StateHidden;


		public UserBottomSheetCallBackCustom(BottomSheetBehavior sheetBehavior, LinearLayout bottomSheetListLayout, Android.App.Activity ctx)
		{
			this.sheetBehavior = sheetBehavior;
			this.bottomSheetListLayout = bottomSheetListLayout;
			this.ctx = ctx;
		}

		public override void OnSlide(View bottomSheet, float slideOffset)
		{

		}

		public override void OnStateChanged(View bottomSheet, int newState)
		{
			// With no layout, every state change is ignored.
			if (bottomSheetListLayout != null)
			{
				//If a child view is scrolling to its top, we want the scroll to take precedence
				//over collapsing the sheet. If the child view is not at the top, then collapse.
				if (newState == BottomSheetBehavior.StateDragging &&
					(bottomSheetListLayout?.CanScrollVertically(-1)).Value)
				{
					// A drag that starts while the list is scrolled below its top is reverted to
					// expanded, so the content scrolls instead of the sheet.
					sheetBehavior.State = BottomSheetBehavior.StateExpanded;
					return;
				}

				if (newState == BottomSheetBehavior.StateDragging)
				{
					state = BottomSheetBehavior.StateDragging;
				}
				else if (newState == BottomSheetBehavior.StateCollapsed)
				{
					state = BottomSheetBehavior.StateCollapsed;
					// With a peek height of 0, a collapsed sheet is invisible, so collapsing is
					// treated as dismissal.
					BottomSheetHelperMethods.DismissBottomSheet();
				}
				else if (newState == BottomSheetBehavior.StateExpanded)
				{
					state = BottomSheetBehavior.StateExpanded;
				}
				else if (newState == BottomSheetBehavior.StateHalfExpanded)
				{
					state = BottomSheetBehavior.StateHalfExpanded;
				}
			}
		}
	}
}
