/*
 * Static access to one AppPreferences store, built in the static constructor from
 * MainApplicationBase.GlobalContext, so that context must be set before any member here is first
 * touched. Each method passes straight through to the store, except GetInt, which parses a stored
 * string.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    public static class AppPreferencesHelper
    {
        static AppPreferences AppPreferences;

        static AppPreferencesHelper()
        {
            AppPreferences = new AppPreferences(MainApplicationBase.GlobalContext);
        }

        public static string Get(string key)
        {
            return AppPreferences.Get(key);
        }
        /// <summary>
        /// Reads the value as a string and converts it. "42" gives 42, and null or "" gives 0
        /// without logging. "4x", or a number outside the Int32 range, throws inside the try, is
        /// logged, and gives 0.
        /// </summary>
        public static int GetInt(string key)
        {
            try
            {
                string i = AppPreferences.Get(key);

                if (!string.IsNullOrEmpty(i))
                {
                    return Convert.ToInt32(i);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
            return 0;
        }

        public static long GetLong(string key)
        {
            return AppPreferences.GetLong(key);
        }
        public static string[] GetStringList(string key)
        {
            return AppPreferences.GetStringList(key);
        }

        public static void Put(string key, string value)
        {
            AppPreferences.Put(key, value);
        }

        public static void PutLong(string key, long value)
        {
            AppPreferences.PutLong(key, value);
        }

        public static void Put(string key, List<string> values)
        {
            AppPreferences.Put(key, values);
        }

        public static void Remove(string key)
        {
            AppPreferences.Remove(key);
        }
    }
}
