/*
 * Shows an on/off filter as a title and a switch, and passes each switch change to the filter
 * listener together with the bound model. Bind copies the model into the views. The switch handler
 * is attached once in the constructor.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.Widget;

namespace Zaldazo.Droid.Core
{
    class ToggleViewHolder : RecyclerView.ViewHolder
    {
        private TextView titleTextView;
        private SwitchCompat toggleSwitch;
        private IOnFilterItemChangedListener listener;
        private OnOffFilterModel Item;

        public ToggleViewHolder(View itemView, IOnFilterItemChangedListener listener) : base(itemView)
        {
            try
            {
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.toggle_item_text);
                toggleSwitch = itemView.FindViewById<SwitchCompat>(Resource.Id.filter_item_toggle);
                toggleSwitch.CheckedChange -= ToggleSwitch_CheckedChange;
                toggleSwitch.CheckedChange += ToggleSwitch_CheckedChange;
                this.listener = listener;
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainMediumFontName);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void Bind(OnOffFilterModel item)
        {
            try
            {
                Item = item;
                titleTextView.Text = item.Title;
                // A null IsOn is shown as off. Setting Checked fires the change handler whenever
                // the state actually changes, so a bind can itself notify the listener about this
                // item.
                toggleSwitch.Checked = item.IsOn.HasValue ? item.IsOn.Value : false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void ToggleSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                // Item is whatever Bind assigned last, and it is null before the first Bind.
                listener?.OnToggleCheckChanged(Item, e.IsChecked);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
