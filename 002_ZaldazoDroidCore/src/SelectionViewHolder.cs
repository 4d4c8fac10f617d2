/*
 * Row view for a selectable list entry that shows a title plus either a checkbox for multi-select
 * or a glyph for single-select, and reports taps to an IOnFilterItemChangedListener. The two Bind
 * overloads decide how a tap is reported. Bind with a SelectionFilterModel stores the item, and
 * taps report that item. Bind with plain values clears the item, and taps report the adapter
 * position instead.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace Zaldazo.Droid.Core
{
    internal class SelectionViewHolder : RecyclerView.ViewHolder
    {
        private TextView titleTextView;
        private CheckBox chkFilter;
        private TextView radioBtn;
        private SelectionFilterModel Item;
        private IOnFilterItemChangedListener listener;
        private View ItemView;

        public SelectionViewHolder(View itemView, IOnFilterItemChangedListener listener) : base(itemView)
        {
            try
            {
                this.listener = listener;
                ItemView = itemView;
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.sub_item_text);
                chkFilter = itemView.FindViewById<CheckBox>(Resource.Id.selection_filter_chk);
                radioBtn = itemView.FindViewById<TextView>(Resource.Id.selection_filter_radiobtn);

                // radioBtn is a TextView drawing one glyph from the FontAwesome typeface; showing
                // or hiding it is what marks a single-select row as selected.
                Typeface tf = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.FontAwesomeFontName);
                radioBtn.Typeface = tf;
                radioBtn.Text = "\uf00c";
                titleTextView.Typeface = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainRegularFontName);
                ItemView.Click -= (s, e) => listener?.OnItemClick(Item);
                // This handler reports only when Item is set, so after the position-based Bind
                // clears Item it stays silent and OnPositionClick alone reports the tap.
                ItemView.Click += (s, e) => { if (Item != null) listener?.OnItemClick(Item); };
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public void Bind(SelectionFilterModel item)
        {
            try
            {
                Item = item;
                // Detaching OnPositionClick keeps a holder that was earlier bound by position from
                // reporting both the item and a position on one tap.
                ItemView.Click -= OnPositionClick;
                titleTextView.Text = item.Title;

                if (item.AllowMultiSelect)
                {
                    chkFilter.Visibility = ViewStates.Visible;
                    radioBtn.Visibility = ViewStates.Gone;
                    chkFilter.Checked = item.IsSelected;
                }
                else
                {
                    chkFilter.Visibility = ViewStates.Gone;
                    radioBtn.Visibility = Item.IsSelected ? ViewStates.Visible : ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        public void Bind(string title, bool isSelected, bool allowMultiSelect)
        {
            try
            {
                Item = null;
                titleTextView.Text = title;

                if (allowMultiSelect)
                {
                    chkFilter.Visibility = ViewStates.Visible;
                    radioBtn.Visibility = ViewStates.Gone;
                    chkFilter.Checked = isSelected;
                }
                else
                {
                    chkFilter.Visibility = ViewStates.Gone;
                    radioBtn.Visibility = isSelected ? ViewStates.Visible : ViewStates.Gone;
                }
                ItemView.Click -= OnPositionClick;
                // Removing before adding keeps exactly one OnPositionClick subscription when the
                // same holder is bound again.
                ItemView.Click += OnPositionClick;
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        private void OnPositionClick(object sender, EventArgs e)
        {
            // AdapterPosition is read at tap time, so it is -1 if the row is no longer in the
            // adapter; the listener receives that value unchanged.
            listener?.OnItemClick(AdapterPosition);
        }
    }
}
