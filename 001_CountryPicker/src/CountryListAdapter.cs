/*
 * Binds a list of Country objects to the rows of an Android ListView. GetView picks a display name
 * by culture, writes the dial code, sets the flag and selection marker, and reuses inflated rows
 * through a cached Cell holder. SetItems swaps the backing list and refreshes the view.
 * SetDispalyConfig sets the dial code and culture options that later GetView calls read.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace CountryPicker
{
    public sealed class CountryListAdapter : BaseAdapter
    {
        readonly Context _context;
        List<Country> _countries;
        readonly LayoutInflater _inflater;
        bool _showInternationalDialcode;
        /// <summary>
        /// Starts as "ar", so Arabic names show until SetDispalyConfig passes a non-null culture.
        /// </summary>
        string _cultur = "ar";

        public CountryListAdapter(Context context, List<Country> countries)
        {
            _context = context;
            _countries = countries;
            _inflater = LayoutInflater.From(context);
        }

        public override int Count => _countries.Count;

        public override Object GetItem(int position)
        {
            return 0;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var country = _countries[position];

            // A recycled row is reused as is, and a layout is inflated only when ListView supplies
            // no view.
            if (convertView == null)
            {
                convertView = _inflater.Inflate(Resource.Layout.row, null);
            }

            var cell = Cell.From(convertView);
            string name;
            // Matched by substring, so "ar-SA" picks Arabic and any culture without "ar" or "tr"
            // falls back to English.
            if (_cultur.Contains("ar"))
                name = country.Name_ar;
            else if (_cultur.Contains("tr"))
                name = country.Name_tr;
            else
                name = country.Name_en;

            cell.TextView.Text = name;
            // With the flag set, the dial code is also appended to the name: "Chile" with dial
            // code "56" reads "Chile  56", while the code view shows "+ 56".
            cell.Code.Text = "+ " + country.DialCode;
            if (_showInternationalDialcode)
            {
                cell.TextView.Text = name +"  " + country.DialCode;
            }

            convertView.SetMinimumWidth(parent.Width);
            country.LoadFlagByCode(_context);

            // Flag is read after LoadFlagByCode runs with the context, and when it is -1 the image
            // view is left unchanged.
            if (country.Flag != -1)
            {
                cell.ImageView.SetImageResource(country.Flag);
            }

            cell.SelectionImage.SetBackgroundResource(Resource.Drawable.item_selection);
            // Invisible rather than Gone keeps the marker's space, so rows line up whether
            // selected or not.
            cell.SelectionImage.Visibility = country.IsSelected ? ViewStates.Visible : ViewStates.Invisible;

            return convertView;
        }

        /// <summary>
        /// Replaces the list reference, so Count and GetView read the new list after the refresh.
        /// </summary>
        public void SetItems(List<Country> countries)
        {
            _countries = countries;
            NotifyDataSetChanged();
        }


        public void SetDispalyConfig(bool showInternationalDialcode,string cultur)
        {
            _showInternationalDialcode = showInternationalDialcode;
            // A null culture keeps the previous value.
            _cultur = cultur ?? _cultur;
        }

        /// <summary>
        /// A row's view holder, stored as a tag on the row view. It derives from Java.Lang.Object
        /// because SetTag takes a Java object.
        /// </summary>
        sealed class Cell : Object
        {
            public TextView TextView;
            public TextView Code;
            public ImageView ImageView;
            public ImageView SelectionImage;

            public static Cell From(View view)
            {
                // For a null view it returns null, with no holder.
                if (view == null) return null;
                // A tag is present only once the row has been built, so the FindViewById lookups
                // below run once per inflated row.
                if (view.GetTag(Resource.Id.country_code_picker_listview) != null)
                {
                    return (Cell)view.GetTag(Resource.Id.country_code_picker_listview);
                }

                var cell = new Cell
                {
                    TextView = (TextView)view.FindViewById(Resource.Id.row_title),
                    ImageView = (ImageView)view.FindViewById(Resource.Id.row_icon),
                    Code = (TextView)view.FindViewById(Resource.Id.row_code),
                    SelectionImage = (ImageView)view.FindViewById(Resource.Id.row_icon_selected)
                };

                view.SetTag(Resource.Id.country_code_picker_listview, cell);
                // Alignment is set only when the holder is first created, not on each rebind.
                cell.ImageView.TextAlignment = TextAlignment.ViewEnd;
                cell.TextView.TextAlignment = TextAlignment.ViewStart;
                return cell;
            }
        }
    }
}
