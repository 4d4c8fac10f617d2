/*
 * Builds a bottom sheet that lists countries with a search field, and reports the tapped country's
 * localized name, code, dial code and flag to a callback. The constructor finds the container in
 * the activity, inflates the list layout detached, and wires the search, item-click and
 * editor-action handlers. It then hands the list view to a BottomSheetHelperMethods instance that
 * holds _countriesList and _selectedCountriesList. AddListBottomSheet must be called afterwards to
 * put the list on screen. Selection state lives in the IsSelected flags of those two lists.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Zaldazo.Droid.Core;
using Zaldazo.UserApp.Droid;
using CountryPicker;
using Google.Android.Material.BottomSheet;

namespace Zaldazo.UserApp.Droid
{
    public class CoutryCodeSelectionBottomSheetHelper
    {
        Activity ctx;
        private Android.Graphics.Typeface fontAwesomeFont;
        private LinearLayout bottomSheetVerificationLayout;
        private LinearLayout bottomSheetListLayout;
        BottomSheetBehavior sheetBehavior ;
        private bool isBottomSheetVisible;

        private LinearLayout BottomSheetContainer;
        private LinearLayout list_bottomsheetcontainer;
        private View countrycodeListBottomSheet;
        private View country_code_list_activity;
        private EditText country_code_search;
        private ListView country_code_listview;
        private CountryListAdapter _adapter;
        private List<Country> _countriesList;
        private List<Country> _selectedCountriesList;
        public Country defaultCountry { get; set; }
        public bool IsBottomSheetVisible { get => isBottomSheetVisible; set => isBottomSheetVisible = value; }

        private ICountryPickerListener _listener;
        public bool ShowInternationalDialcode = false;
        public string culture;
        bool changeradiobuttonstate = true;
        /// <summary>
        /// This is static, so it holds the callback of the last helper constructed. Each instance
        /// fires its own callback on selection.
        /// </summary>
        public static Action<string, string, string, int> onCountrySelected;
        private Action<string, string, string, int> instanceOnCountrySelected;

        BottomSheetHelperMethods bottomSheetHelperMethods = new BottomSheetHelperMethods();

        /// <summary>
        /// ctx must be set before RegisterUIElements, and RegisterUIElements must run before
        /// PopulateList because it assigns the list view passed there; an exception inside it is
        /// only logged, so the constructor carries on.
        /// </summary>
        public CoutryCodeSelectionBottomSheetHelper(Activity _ctx, Action<string, string, string, int> callbackonCountrySelected, Country country)
        {
            ctx = _ctx;
            RegisterUIElements();
            onCountrySelected = callbackonCountrySelected;
            instanceOnCountrySelected = callbackonCountrySelected;
            defaultCountry = country;

            bottomSheetHelperMethods.PopulateList(ctx, callbackonCountrySelected, country_code_listview, defaultCountry);
        }

        private void RegisterUIElements()
        {
            try
            {
                list_bottomsheetcontainer = ctx.FindViewById<LinearLayout>(Resource.Id.list_bottomsheetcontainer);

                // Inflated with no parent, so the list stays off screen until
                // AddCountryCodeListToBottomSheet adds it to the container.
                countrycodeListBottomSheet = ctx.LayoutInflater.Inflate(Resource.Layout.bottomsheet_countrycode_list, null);
                country_code_search = countrycodeListBottomSheet.FindViewById<EditText>(Resource.Id.country_code_search);
                country_code_listview = countrycodeListBottomSheet.FindViewById<ListView>(Resource.Id.country_code_listview);


                country_code_search.AfterTextChanged -= (s, e) => { bottomSheetHelperMethods.Search(e.Editable.ToString()); };
                country_code_search.AfterTextChanged += (s, e) => { bottomSheetHelperMethods.Search(e.Editable.ToString()); };
                // Removing each method-group handler before adding it keeps these views from
                // holding it twice.
                country_code_listview.ItemClick -= CoutryCodeSelectionBottomSheetHelper_ItemClick; ;
                country_code_listview.ItemClick += CoutryCodeSelectionBottomSheetHelper_ItemClick;
                country_code_search.EditorAction -= CountryCode_EditorAction;
                country_code_search.EditorAction += CountryCode_EditorAction;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Pressing the keyboard action reruns the search on the current text, then hides the
        /// keyboard; the cast needs ctx to be an AppCompatActivity, and an InvalidCastException
        /// would be logged after the search already ran.
        /// </summary>
        private void CountryCode_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            try
            {

                bottomSheetHelperMethods?.Search(country_code_search.Text);

                UIHelpers.HideSoftKeyboard((AndroidX.AppCompat.App.AppCompatActivity)ctx);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void CoutryCodeSelectionBottomSheetHelper_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // e.Position indexes _selectedCountriesList; a position outside it throws before
                // any flag changes, and the exception is only logged.
                var country = bottomSheetHelperMethods._selectedCountriesList[e.Position];

                // Clears the first flagged entry in _selectedCountriesList and in _countriesList,
                // then flags the tapped entry in _selectedCountriesList; for a tap at position 5
                // after position 2 was flagged, index 2 is cleared and 5 is set.
                int indexOfPreviouslySelectedCountry = bottomSheetHelperMethods._selectedCountriesList.FindIndex(item => item.IsSelected == true);
                int indexOfPreviouslySelectedCountryInMainCountriesList = bottomSheetHelperMethods._countriesList.FindIndex(item => item.IsSelected == true);
                if (indexOfPreviouslySelectedCountry >= 0)
                {
                    bottomSheetHelperMethods._selectedCountriesList[indexOfPreviouslySelectedCountry].IsSelected = false;
                }
                if (indexOfPreviouslySelectedCountryInMainCountriesList >= 0)
                {
                    bottomSheetHelperMethods._countriesList[indexOfPreviouslySelectedCountryInMainCountriesList].IsSelected = false;
                }
                bottomSheetHelperMethods._selectedCountriesList[e.Position].IsSelected = true;
                if (_listener != null)
                {
                    // culture picks the name: 'ar' gives Name_ar, 'tr' gives Name_tr, and any
                    // other value, null included, gives Name_en.
                    _listener.OnSelectCountry(culture == "ar" ? country.Name_ar : (culture == "tr" ? country.Name_tr : country.Name_en), country.Code, country.DialCode, country.Flag);
                }
                // This instance's callback is called with no null check. If no callback was given, the
                // NullReferenceException is caught and logged, so the selection is lost without
                // any message.
                instanceOnCountrySelected(culture == "ar" ? country.Name_ar : (culture == "tr" ? country.Name_tr : country.Name_en), country.Code, country.DialCode, country.Flag);
            }
            catch(Exception ex)
            {
                Logger.LogException(ex);
            }

        }

        private void AddCountryCodeListToBottomSheet(ViewGroup bottomSheetContainer)
        {
            try
            {
                bottomSheetListLayout = new LinearLayout(ctx);
                list_bottomsheetcontainer.AddView(countrycodeListBottomSheet);
                // Arabic sets the search field right-to-left; every other language sets it
                // left-to-right explicitly.
                if (Globalization.isArabic == true)
                {
                    country_code_search.LayoutDirection = Android.Views.LayoutDirection.Rtl;
                }
                else
                {
                    country_code_search.LayoutDirection = Android.Views.LayoutDirection.Ltr;
                }
                // The search field takes focus at once, while the keyboard request is posted 200
                // ms later on a Handler bound to the current thread's Looper.
                country_code_search.RequestFocus();
                new Handler().PostDelayed(
                   new Action(() =>
                   {
                       ((InputMethodManager)ctx.GetSystemService(Context.InputMethodService)).ShowSoftInput(country_code_search, ShowFlags.Implicit);
                   }
                   ), 200);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Puts the sheet on screen in a fixed order: background, initialization, clearing, handle,
        /// country list, and last the sheet behaviour; every exception is only logged.
        /// </summary>
        public void AddListBottomSheet()
        {
            try
            {
                list_bottomsheetcontainer.Background = ctx.Resources.GetDrawable(Resource.Drawable.BottomSheetContainerBg);
                BottomSheetHelperMethods.InitalizeBottomSheet(ctx, list_bottomsheetcontainer, false);
                // Clearing first lets this run again, because the list inflated once in the
                // constructor was added to this same container, and Android refuses to add a view
                // that still has a parent.
                list_bottomsheetcontainer.RemoveAllViews();
                BottomSheetHelperMethods.AddHandleToBottomSheet(list_bottomsheetcontainer, true);
                AddCountryCodeListToBottomSheet(list_bottomsheetcontainer);
                BottomSheetHelperMethods.SetUpBottomSheetBehaviourForLinearLayout(list_bottomsheetcontainer, false);


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
