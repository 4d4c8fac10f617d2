/*
 * Returns the words that stand for one spoken language in search text: English names, Arabic and
 * Turkish spellings, variant spellings and two-letter codes. It covers the fourteen
 * LanguagesBrowserFilter values handled in the switch.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.SearchCriteriaComponent
{
    public static class LanguageSeachText
    {
        /// <summary>
        /// Builds a fresh list on every call, so callers may change it. A value with no case falls
        /// through the switch and yields an empty list, never null.
        /// </summary>
        public static List<string> getSeachText(LanguagesBrowserFilter language)
        {
            List<string> seachText = new List<string>();
            switch (language)
            {
                case LanguagesBrowserFilter.English:
                    // English yields ten terms. Several Arabic entries leave off the first letter,
                    // so a term like نجليزي is a substring of both انجليزي and إنجليزي.
                    seachText.AddRange(new string[] { "english", "نجليزي", "نقليزي", "نكليزي", "en", "نجليش", "نقلش", "İngilizce", "نجليزيّ", "ingles" });
                    break;
                case LanguagesBrowserFilter.Arabic:
                    // A form ending in shadda, such as عربيّ, is a different string from the plain
                    // form, so both spellings are listed.
                    seachText.AddRange(new string[] { "arabic", "عربي", "ar", "arabia" ,"arapça" , "عربيّ" });
                    break;
                case LanguagesBrowserFilter.Turky:
                    seachText.AddRange(new string[] { "turkey", "تركي", "türkçe", "turkish" });
                    break;
                case LanguagesBrowserFilter.French:
                    seachText.AddRange(new string[] { "french", "فرنسي", "fr", "français", "francais", "fransızca" });
                    break;
                case LanguagesBrowserFilter.Deutsch:
                    seachText.AddRange(new string[] { "duech", "الماني", "ألماني", "german", "deutsch" });
                    break;
                case LanguagesBrowserFilter.Urdu:
                    seachText.AddRange(new string[] { "urdu", "اردو","أردو", "اوردو", "أوردو" });
                    break;
                case LanguagesBrowserFilter.Swedish:
                    seachText.AddRange(new string[] { "swedish", "سويدي" });
                    break;
                case LanguagesBrowserFilter.Hindi:
                    seachText.AddRange(new string[] { "hindi", "هندي" });
                    break;
                case LanguagesBrowserFilter.Spanish:
                    seachText.AddRange(new string[] { "spanish", "إسباني","اسباني" });
                    break;
                case LanguagesBrowserFilter.Italy:
                    // Terms are lower-case except the words starting with the dotted capital İ, so
                    // matching them depends on how the caller compares case.
                    seachText.AddRange(new string[] { "italiano", "İtalyanca", "italy", "ايطالي" });
                    break;
                case LanguagesBrowserFilter.Russain:
                    seachText.AddRange(new string[] { "rusça", "russain", "روسي" });
                    break;
                case LanguagesBrowserFilter.Chinese:
                    seachText.AddRange(new string[] { "chinese", "صيني" });
                    break;
                case LanguagesBrowserFilter.Korean:
                    seachText.AddRange(new string[] { "korean", "كوري" });
                    break;
                case LanguagesBrowserFilter.Japanese:
                    seachText.AddRange(new string[] { "japanese", "ياباني" });
                    break;
            }
            return seachText;
        }

    }
}
