/*
 * Edits a numeric range filter through two text fields, one for the minimum and one for the
 * maximum. Accepted numbers are written back to the bound RangeFilterModel and reported to the
 * listener. Bind copies the model into the fields, and each text-change handler parses its own
 * field. A value is kept only when it stays on the correct side of the other bound. Setting the
 * field text in Bind also fires both handlers, which read Item, so Item must be assigned before
 * the text is.
 */
using System;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Droid.Core
{
    class RangeViewHolder : RecyclerView.ViewHolder
    {
        private TextView titleTextView;
        private TextView txtMin;
        private TextView txtMax;
        private EditText editTextMin;
        private EditText editTextMax;
        private RangeFilterModel Item;
        private IOnFilterItemChangedListener listener;

        public RangeViewHolder(View itemView, IOnFilterItemChangedListener listener) : base(itemView)
        {
            try
            {
                titleTextView = itemView.FindViewById<TextView>(Resource.Id.range_item_text);
                txtMin = itemView.FindViewById<TextView>(Resource.Id.range_txt_min);
                txtMax = itemView.FindViewById<TextView>(Resource.Id.range_txt_max);
                editTextMin = itemView.FindViewById<EditText>(Resource.Id.editTextMin);
                editTextMax = itemView.FindViewById<EditText>(Resource.Id.editTextMax);
                this.listener = listener;
                // Removing each handler before adding it keeps a single subscription per field.
                editTextMin.TextChanged -= EditTextMin_TextChanged;
                editTextMin.TextChanged += EditTextMin_TextChanged;
                editTextMax.TextChanged -= EditTextMax_TextChanged;
                editTextMax.TextChanged += EditTextMax_TextChanged;

                var tf = TypeFaceCacheHelper.GetTypeFace(itemView.Context, FontHelper.MainRegularFontName);
                titleTextView.Typeface = tf;
                txtMin.Typeface = tf;
                txtMax.Typeface = tf;
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void Bind(RangeFilterModel item)
        {
            try
            {
                Item = item;
                titleTextView.Text = item.Title;
                // An empty string here makes the handler set that bound to null, which matches the
                // model's missing value.
                editTextMin.Text = item.MinValue.HasValue ? Convert.ToString(item.MinValue) : string.Empty;
                editTextMax.Text = item.MaxValue.HasValue ? Convert.ToString(item.MaxValue) : string.Empty;
                editTextMin.Hint = item.PlaceHolder;
                editTextMax.Hint = item.PlaceHolder;
                txtMin.Text = Item.MinimumValueTitle;
                txtMax.Text = Item.MaximumValueTitle;
                // Only fields with no value get the rounded background resource here. Fields that
                // hold a value are left as they are.
                if (!item.MinValue.HasValue)
                {
                    editTextMin.SetBackgroundResource(Resource.Drawable.rounded_range_edt_bg);
                }
                if (!item.MaxValue.HasValue)
                {
                    editTextMax.SetBackgroundResource(Resource.Drawable.rounded_range_edt_bg);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void EditTextMax_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (int.TryParse(editTextMax.Text, out int value))
                {
                    // A maximum is accepted when there is no minimum, or when it is strictly
                    // greater than the minimum. For example, with a minimum of 10, typing 15
                    // stores 15 and notifies the listener, while 10 or 5 clears MaxValue without
                    // notifying.
                    if (!Item.MinValue.HasValue || (value > Item.MinValue.GetValueOrDefault() && Item.MinValue.HasValue))
                    {
                        Item.MaxValue = value;
                        listener.OnRangeChanged(Item, value, false);
                    }
                    else
                    {
                        Item.MaxValue = null;
                    }
                }
                else
                {
                    // Empty text, non-integer text such as "1.5", or a number too large for int
                    // also clears the bound without notifying the listener.
                    Item.MaxValue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void EditTextMin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (int.TryParse(editTextMin.Text, out int value))
                {
                    // This mirrors the maximum rule: a minimum must be strictly less than any
                    // existing maximum. For example, with a maximum of 100, typing 20 is stored
                    // and typing 100 clears MinValue.
                    if (!Item.MaxValue.HasValue || (value < Item.MaxValue.GetValueOrDefault() && Item.MaxValue.HasValue))
                    {
                        Item.MinValue = value;
                        // The third argument, true, marks the value as the minimum; the maximum
                        // handler passes false.
                        listener.OnRangeChanged(Item, value, true);
                    }
                    else
                    {
                        Item.MinValue = null;
                    }
                }
                else
                {
                    Item.MinValue = null;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
