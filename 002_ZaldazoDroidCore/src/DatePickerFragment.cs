using System;
using Android.App;
using Android.OS;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A date picker dialog opened on the given date; the chosen date goes to the listener.
    /// </summary>
    public class DatePickerFragment : AndroidX.Fragment.App.DialogFragment
    {
        readonly DateTime date;
        readonly DatePickerDialog.IOnDateSetListener listener;

        public DatePickerFragment(DateTime date, DatePickerDialog.IOnDateSetListener listener)
        {
            this.date = date;
            this.listener = listener;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // DatePickerDialog counts months from 0.
            return new DatePickerDialog(Activity, listener, date.Year, date.Month - 1, date.Day);
        }
    }
}
