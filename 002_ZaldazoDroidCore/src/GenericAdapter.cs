using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// List adapter over a list of T. getView creates a row view when none can be reused;
    /// setupView binds the item to the row and returns the view to show.
    /// </summary>
    public class GenericAdapter<T> : BaseAdapter<T>
    {
        private IList<T> _Items;
        public IList<T> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        private Func<View, View> _GetView;
        private Func<View, ViewGroup, T, View> _SetupView;

        public GenericAdapter(IList<T> items, Func<View, View> getView, Func<View, ViewGroup, T, View> setupView)
        {
            _Items = items;
            _GetView = getView;
            _SetupView = setupView;
        }

        public override int Count
        {
            get { return _Items?.Count ?? 0; }
        }

        public override T this[int position]
        {
            get { return _Items[position]; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return _Items[position] as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = _GetView(convertView);
            }
            return _SetupView(convertView, parent, this[position]);
        }
    }
}
