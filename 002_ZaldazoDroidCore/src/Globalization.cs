/*
 * Resolves the app's language and localized resources through the shared application context. The
 * static locale ids record which language is the default and which is active. InitLocalization
 * sets the default from the device's system language and then applies any saved user override.
 * ChangeLang and GetLocalizedConfiguration switch the JVM default locale. The isArabic, isEnglish
 * and isTurkish checks read that same default locale, so every language-dependent helper here,
 * such as CurrentAppLanguage, CurrentAppCulture and GetLocalizedDoctorName, follows the latest
 * switch.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Core.OS;
using Zaldazo.Backend.Service.ServiceModel;
using System;
using System.Globalization;
using System.Linq;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Java.Util;

namespace Zaldazo.Droid.Core
{
    public static class Globalization
    {
        // locale ids
        public static string ActiveLocaleId = "";
        /// <summary>
        /// Stays empty until InitLocalization runs, so GetOverridenUserLocalizationOrDefault
        /// returns an empty id if it is called before that.
        /// </summary>
        public static string DefaultLocaleId = "";
        public static string ArabicLocaleId = "ar";
        public static string EnglishLocaleId = "en";
        public static string TurkishLocaleId = "tr";

        /// <summary>
        /// Reads the JVM default locale, which GetLocalizedConfiguration replaces, so the result
        /// changes after a language switch and not only with the device setting.
        /// </summary>
        public static bool isArabic
        {
            get
            {
                return Locale.Default.Language.Contains("ar");
            }
        }

        public static bool isEnglish
        {
            get
            {
                return Locale.Default.Language.Contains("en");
            }
        }

        public static bool isTurkish
        {
            get
            {
                return Locale.Default.Language.Contains("tr");
            }
        }

        public static string LocalizedString(string key)
        {
            try
            {
                // GetIdentifier returns 0 for an unknown key, and the int overload then catches
                // the failed lookup and returns "". The key itself comes back only when this
                // lookup throws.
                var resId = MainApplicationBase.GlobalContext.Resources.GetIdentifier(key, "string", MainApplicationBase.GlobalContext.PackageName);
                return LocalizedString(resId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return key;
            }
        }

        /// <summary>
        /// An unknown name resolves to id 0, and the int overload turns the failed lookup into
        /// null, so callers must handle a null drawable.
        /// </summary>
        public static Drawable GetDrawable(string key)
        {
            try
            {
                var resId = MainApplicationBase.GlobalContext.Resources.GetIdentifier(key, "drawable", MainApplicationBase.GlobalContext.PackageName);
                return GetDrawable(resId);
            }
            catch
            {
                return null;
            }
        }

        public static Drawable GetDrawable(int resId)
        {
            try
            {
                return MainApplicationBase.GlobalContext.Resources.GetDrawable(resId);
            }
            catch
            {
                return null;
            }
        }

        public static AppSupportedLanguage CurrentAppLanguage
        {
            get
            {
                // Arabic is checked first, and any language other than Arabic or Turkish falls
                // back to English.
                if (isArabic)
                    return AppSupportedLanguage.Arabic;
                else if (isTurkish)
                    return AppSupportedLanguage.Turkish;
                else
                    return AppSupportedLanguage.English;
            }
        }

        public static CultureInfo CurrentAppCulture
        {
            get
            {
                // Builds a new CultureInfo on every read, with the same
                // Arabic-then-Turkish-then-English order as CurrentAppLanguage.
                if (isArabic)
                    return new CultureInfo("ar-SA");
                else if (isTurkish)
                    return new CultureInfo("tr-TR");
                else
                    return new CultureInfo("en-US");
            }
        }

        public static string ConvertEnglishToArabicDigits(int number)
        {
            string input = number.ToString();
            if (string.IsNullOrEmpty(input))
                return input;
            // Swaps each ASCII digit for its Arabic-Indic form. A minus sign stays as it is, so
            // -12 becomes "-١٢".
            return input.Replace('0', '٠').Replace('1', '١').Replace('2', '٢').Replace('3', '٣').Replace('4', '٤').Replace('5', '٥').Replace('6', '٦').Replace('7', '٧').Replace('8', '٨').Replace('9', '٩');
        }

        public static string LocalizedString(int resourceId)
        {
            try
            {
                return MainApplicationBase.GlobalContext.Resources.GetString(resourceId);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return "";
            }
        }

        static string GetDeviceNativeLanguage()
        {
            try
            {
                // Reads the system-wide configuration rather than the app's possibly overridden
                // one. Index 0 is the top preferred locale, and any exception is logged and yields
                // "".
                LocaleListCompat nativeLocale = ConfigurationCompat.GetLocales(Android.Content.Res.Resources.System.Configuration);
                if(nativeLocale != null)
                    return nativeLocale.Get(0).Language;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return "";
        }

        //START LOCALIZATION

        public static void InitLocalization()
        {
            // Only a device language containing "tr" selects Turkish. Every other language,
            // English included, defaults to Arabic.
            string lang = GetDeviceNativeLanguage();
            if (!string.IsNullOrEmpty(lang) && lang.Contains("tr"))
                DefaultLocaleId = TurkishLocaleId;
            else
                DefaultLocaleId = ArabicLocaleId;
            // A non-empty saved preference wins over the device-based default computed just above,
            // so this line must run after DefaultLocaleId is set.
            ActiveLocaleId = GetOverridenUserLocalizationOrDefault();
        }

        public static string GetOverridenUserLocalizationOrDefault()
        {
            string localeId = AppPreferencesHelper.Get("UserOverridenAppleLanguages1");
            if (string.IsNullOrEmpty(localeId))
                localeId = DefaultLocaleId;
            return localeId;
        }

        /// <summary>
        /// An empty localeId leaves the configuration and ActiveLocaleId unchanged and wraps the
        /// original context.
        /// </summary>
        public static ContextWrapper ChangeLang(AppCompatActivity activity, Context context, string localeId)
        {
            Android.Content.Res.Configuration config = context.Resources.Configuration;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                config.Locales.Get(0);
            else
                _ = config.Locale;

            if (!localeId.Equals(""))
            {
                config = GetLocalizedConfiguration(localeId, config);
                // From API 23 the localized context replaces the one passed in and is stored in
                // MainApplicationBase.context. Older versions update the existing resources in
                // place.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    context = context.CreateConfigurationContext(config);
                    MainApplicationBase.context = context;
                }
                else
                {
                    context.Resources.UpdateConfiguration(config, context.Resources.DisplayMetrics);
                }
                ActiveLocaleId = localeId;
            }
            return new ContextWrapper(context);
        }

        public static Android.Content.Res.Configuration GetLocalizedConfiguration(string lang_code, Android.Content.Res.Configuration config)
        {
            Java.Util.Locale locale = new Java.Util.Locale(lang_code);
            // Setting the JVM default here is what drives isArabic and the other language checks
            // across the app.
            Java.Util.Locale.Default = locale;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                config.SetLocale(locale);
                // Sets the layout direction from the locale, so Arabic gives right-to-left
                // layouts.
                config.SetLayoutDirection(locale);
            }
            else
                config.Locale = locale;
            return config;
        }

        public static string GetLocalizedDoctorName(string firstName, string firstName_ar, string lastName, string lastName_ar, int userId, int specialtyId, bool designateAsDoctor, bool useFirstLastOnly = false)
        {
            string arabicHonorificIfDoctor = "د";
            string englishHonorificIfDoctor = "Dr";
            // Trims each first name to its first word only when both first names are non-empty.
            // For example, "John Paul" becomes "John".
            if (useFirstLastOnly && !string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(firstName_ar))
            {
                firstName = firstName.Split(' ').FirstOrDefault();
                firstName_ar = firstName_ar.Split(' ').FirstOrDefault();
            }

            // The Arabic form needs both Arabic names. Otherwise the code falls through to the
            // non-Arabic names. For example, "John Paul"/"Smith" with useFirstLastOnly, specialty
            // 5 and designateAsDoctor true gives "Dr. John Smith".
            if (isArabic && !string.IsNullOrEmpty(firstName_ar) && !string.IsNullOrEmpty(lastName_ar))
            {
                if (specialtyId == 22 || designateAsDoctor == false)//22 id = secretary
                    return string.Format("{0} {1}", firstName_ar.Trim(), lastName_ar.Trim());
                else
                    return string.Format("{0}. {1} {2}", arabicHonorificIfDoctor.Trim(), firstName_ar.Trim(), lastName_ar.Trim());
            }
            else
            {
                if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName))
                {
                    if (specialtyId == 22 || designateAsDoctor == false)//22 id = secretary
                        return string.Format("{0} {1}", firstName.Trim(), lastName.Trim());
                    else
                        return string.Format("{0}. {1} {2}", englishHonorificIfDoctor, firstName.Trim(), lastName.Trim());
                }
            }

            // The fallback for any missing name joins the raw, untrimmed values, so a null
            // lastName yields "John ".
            return string.Format("{0} {1}", firstName, lastName);
        }

        public static string GetLocalizedGender(string gender)
        {
            // Matches "male" or "female" in any letter case. Any other value is returned
            // unchanged.
            if (gender.ToLower() == "male")
                return LocalizedString("GenderItemMale");
            if (gender.ToLower() == "female")
                return LocalizedString("GenderItemFemale");

            return gender;
        }
    }
}
