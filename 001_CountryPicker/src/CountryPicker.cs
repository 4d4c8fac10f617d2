/*
 * Shows a searchable country list in a dialog fragment and reports the tapped country to callers.
 * NewInstance stores the title in the fragment arguments and the callback in a static field.
 * OnCreateView loads every country if none were set, builds the adapter over
 * _selectedCountriesList and wires tapping and search. _countriesList holds the full set, while
 * _selectedCountriesList is the filtered list that Search refills in place and the adapter
 * displays, so a tap indexes into what is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Annotations;
using AndroidX.Fragment.App;
using Java.Text;
using Integer = Java.Lang.Integer;

namespace CountryPicker
{
    [Register("com.zaldazo.CountryPicker")]
    public sealed class CountryPicker : DialogFragment
    {
        EditText _searchEditText;
        ListView _countryListView;
        CountryListAdapter _adapter;
        List<Country> _countriesList;
        List<Country> _selectedCountriesList;
        ICountryPickerListener _listener;

        /// <summary>
        /// Static, so it is shared by every picker, and each NewInstance call replaces it.
        /// </summary>
        public static Action<string,string,string,int> onCountrySelected;

        public bool ShowInternationalDialcode;
        public string culture;

        public static CountryPicker NewInstance(string dialogTitle, Action<string, string, string, int> callback, string culture)
        {
            var picker = new CountryPicker();
            picker.culture = culture;
            var bundle = new Bundle();
            bundle.PutString("dialogTitle", dialogTitle);
            picker.Arguments = bundle;
            // Invoked only when set, so a null callback is skipped when an item is tapped.
            onCountrySelected = callback;
            return picker;
        }

        public void SetCountriesList(IEnumerable<Country> newCountries)
        {
            // The new lists are built from newCountries after the old list is cleared.
            _countriesList?.Clear();
            _countriesList = new List<Country>(newCountries);

            // A separate list, so Search can clear and refill it while _countriesList keeps every
            // country.
            _selectedCountriesList = new List<Country>(_countriesList);
            // Before OnCreateView the adapter is null, and the list is picked up when the adapter
            // is built.
            _adapter?.SetItems(_selectedCountriesList);
        }

        public sealed class OnSelectCountryEventArgs : EventArgs
        {
            public string Name_ar { get; set; }
            public string Name_en { get; set; }
            public string Name_tr { get; set; }

            public string Code { get; set; }
            public string DialCode { get; set; }

            [DrawableRes]
            public int FlagDrawableResId { get; set; }
        }

        public event EventHandler<OnSelectCountryEventArgs> CountrySelect;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.country_picker, null);

            var bundle = Arguments;
            if (bundle != null)
            {
                Dialog.SetTitle(bundle.GetString("dialogTitle"));
                Dialog.Window.SetLayout(Resources.GetDimensionPixelSize(Resource.Dimension.cp_dialog_width), Resources.GetDimensionPixelSize(Resource.Dimension.cp_dialog_height));
            }

            _searchEditText = (EditText)view.FindViewById(Resource.Id.country_code_picker_search);
            _countryListView = (ListView)view.FindViewById(Resource.Id.country_code_picker_listview);

            // This must run before the adapter is built at the next step, since it is what first
            // fills _selectedCountriesList.
            if (_countriesList == null || (_countriesList != null && _countriesList.Count == 0))
            {
                SetCountriesList(Country.GetAllCountries(this.Context));
            }

            _adapter = new CountryListAdapter(Activity, _selectedCountriesList);
            _adapter.SetDispalyConfig(ShowInternationalDialcode, culture);
            _countryListView.Adapter = _adapter;

            _countryListView.OnItemClickListener = new MyOnItemClickListener((parent, v, position, id) =>
            {
                // Position indexes the filtered list, so after a search it maps to the visible
                // row, not the full list.
                var country = _selectedCountriesList[position];
                if (_listener != null)
                {
                    // The name is chosen by exact match on culture, and any other value, null
                    // included, gives the English name.
                    _listener.OnSelectCountry(culture == "ar" ? country.Name_ar : culture == "tr" ? country.Name_tr : country.Name_en, country.Code, country.DialCode, country.Flag);
                }
                onCountrySelected?.Invoke(culture == "ar" ? country.Name_ar : culture == "tr" ? country.Name_tr : country.Name_en, country.Code, country.DialCode, country.Flag);

                // The event carries all three names whatever the culture, leaving the choice to
                // the handler.
                CountrySelect?.Invoke(this,
                    new OnSelectCountryEventArgs
                    {
                        Name_ar = country.Name_ar,
                        Name_en = country.Name_en,
                        Name_tr = country.Name_tr,
                        Code = country.Code,
                        DialCode = country.DialCode,
                        FlagDrawableResId = country.Flag
                    });
            });

            _searchEditText.TextChanged += (s, e) => { };
            _searchEditText.BeforeTextChanged += (s, e) =>  { };
            // Only AfterTextChanged filters, and every edit reruns Search over the whole current
            // text.
            _searchEditText.AfterTextChanged += (s, e) => Search(e.Editable.ToString());

            return view;
        }

        public void SetListener(ICountryPickerListener listener)
        {
            _listener = listener;
        }

        /// <summary>
        /// Refills _selectedCountriesList in place; it is the same instance the adapter holds, so
        /// NotifyDataSetChanged is enough to show the result. Empty text matches every country.
        /// </summary>
        void Search(string text)
        {
            _selectedCountriesList.Clear();
            text = text.ToLower();
            var strippedTextCulture = Normalizer.Normalize(text, Normalizer.Form.Nfd).Replace(@"[\p{ASCII}]", "");
            foreach (var country in _countriesList)
            {
                // Case-insensitive substring test on all three names; for example, "ile" matches
                // any country whose lowercase Arabic, English or Turkish name contains "ile".
                if (country.Name_ar.ToLower().Contains(text) || country.Name_en.ToLower().Contains(text) || country.Name_tr.ToLower().Contains(text))
                {
                    _selectedCountriesList.Add(country);
                }
                else
                {
                    // Reached only when no plain name matched. It compares NFD-normalized forms of
                    // the query and of the Arabic name alone.
                    if (Normalizer.Normalize(country.Name_ar.ToLower(), Normalizer.Form.Nfd).Replace(@"[\p{ASCII}]", "").Contains(strippedTextCulture))
                    {
                        _selectedCountriesList.Add(country);
                    }
                }
            }

            _adapter.NotifyDataSetChanged();
        }
    }

    /// <summary>
    /// Wraps a delegate as a Java object, so a lambda can be assigned as a ListView item-click
    /// listener.
    /// </summary>
    public sealed class MyOnItemClickListener : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        readonly Action<AdapterView, View, int, long> _action;

        public MyOnItemClickListener(Action<AdapterView, View, int, long> action)
        {
            _action = action;
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // A null action makes the click do nothing.
            _action?.Invoke(parent, view, position, id);
        }
    }
}
