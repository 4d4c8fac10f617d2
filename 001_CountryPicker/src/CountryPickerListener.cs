/*
 * Defines the callback contract for a picked country, plus an implementation that forwards each
 * call to a supplied delegate.
 */
using System;

namespace CountryPicker
{
    public interface ICountryPickerListener
    {
        void OnSelectCountry(string name, string code, string dialCode, int flagDrawableResId);
    }

    public sealed class CountryPickerListener : ICountryPickerListener
    {
        readonly Action<string, string, string, int> _action;

        public CountryPickerListener(Action<string, string, string, int> action)
        {
            _action = action;
        }

        public void OnSelectCountry(string name, string code, string dialCode, int flagDrawableResId)
        {
            // A null delegate makes the call do nothing.
            _action?.Invoke(name, code, dialCode, flagDrawableResId);
        }
    }
}
