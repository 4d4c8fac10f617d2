/*
 * Extension helpers for strings: resource lookup through Globalization, splitting text into words,
 * and turning Arabic-Indic digits into ASCII digits.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using Exception = System.Exception;
using Zaldazo.Mobile.Foundation;
using System.Text.RegularExpressions;
using System.Linq;
using System;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    public static class StringHelpers
    {
        /// <summary>
        /// The text of the string resource named by key, as Globalization.LocalizedString gives it.
        /// </summary>
        public static string LocalizedString(this string key)
        {
            return Globalization.LocalizedString(key);
        }

        /// <summary>
        /// The pattern matches runs of word characters and apostrophes between word boundaries. Its
        /// zero-width matches are dropped and each word is cut at its first apostrophe, so "don't
        /// stop" gives ["don", "stop"]. A null input throws from Regex.Matches.
        /// </summary>
        public static string[] GetWords(this string input)
        {
            return (from Match m in Regex.Matches(input , @"\b[\w']*\b")
                    where !string.IsNullOrEmpty(m.Value)
                    select TrimSuffix(m.Value)).ToArray();
        }

        /// <summary>
        /// Returns everything before the first apostrophe, or the word unchanged when it has none;
        /// "it's" becomes "it".
        /// </summary>
        public static string TrimSuffix(string word)
        {
            int apostropheLocation = word.IndexOf('\'');
            if (apostropheLocation != -1)
            {
                word = word.Substring(0, apostropheLocation);
            }

            return word;
        }

        /// <summary>
        /// Convert digits to English digits.
        /// Useful if you need to execute some logic/checks based on digits
        /// </summary>
        /// <param name="newContent"></param>
        /// <returns></returns>
        public static string NormalizeToEnglishDigits(this string newContent)
        {
            var original = newContent;

            if (string.IsNullOrEmpty(original))
            {
                return original;
            }

            // Only the ten Arabic-Indic digits U+0660 to U+0669 are mapped, and every other
            // character, separators included, passes through unchanged; "٣٤" becomes "34".
            return original
                .Replace('٠', '0')
                .Replace('١', '1')
                .Replace('٢', '2')
                .Replace('٣', '3')
                .Replace('٤', '4')
                .Replace('٥', '5')
                .Replace('٦', '6')
                .Replace('٧', '7')
                .Replace('٨', '8')
                .Replace('٩', '9');
        }
    }
}
