/*
 * Wraps the app's default SharedPreferences to store strings, ints, longs and comma-joined string
 * lists. The read handle and a single editor are created once in the constructor. Every setter and
 * Remove stages one change on that shared editor, commits it at once, and logs any exception with
 * the key instead of throwing. Getters return fixed defaults for missing keys: an empty string, 0,
 * or an empty array.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Preferences;
using Java.Lang;
using Exception = System.Exception;

namespace Zaldazo.Droid.Core
{
    public class AppPreferences
    {
        /// <summary>
        /// SaveAccessKey writes and GetAccessKey reads this key, so Put or Get with the same name
        /// reach the same stored value.
        /// </summary>
        private static string PREFERENCE_ACCESS_KEY = "PREFERENCE_ACCESS_KEY";

        ISharedPreferences mSharedPrefs;
        ISharedPreferencesEditor mPrefsEditor;

        private Context mContext;

        public AppPreferences(Context context)
        {
            mContext = context;
            mSharedPrefs = PreferenceManager.GetDefaultSharedPreferences(mContext);
            // This one editor is shared by every writer below, and each writer commits right after
            // its single change, so no staged edit is left waiting for a later call.
            mPrefsEditor = mSharedPrefs.Edit();
        }

        public void SaveAccessKey(string key)
        {
            try
            {
                mPrefsEditor.PutString(PREFERENCE_ACCESS_KEY, key);
                mPrefsEditor.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", PREFERENCE_ACCESS_KEY } });
            }
        }

        public string GetAccessKey()
        {
            return mSharedPrefs.GetString(PREFERENCE_ACCESS_KEY, "");
        }

        /// <summary>
        /// Reads the format written by Put(key, List): every item followed by a comma. "a,b," loses
        /// its last character to become "a,b" and splits into ["a", "b"]. A value of length 0 or 1,
        /// such as a missing key or the "," stored for a list holding one empty string, returns an
        /// empty array. Items that themselves contain commas come back split apart.
        /// </summary>
        public string[] GetStringList(string key)
        {
            string stringList = mSharedPrefs.GetString(key, "");
            try
            {
                if (stringList.Length > 1)
                {
                    stringList = stringList.Remove(stringList.Length - 1, 1);
                    return stringList.Split(",");
                }
                else
                {
                    return new string[] { };
                }
            }
            catch(Exception e)
            {
                Logger.LogException(e);
                return new string[] { };
            }
        }

        public void Put(string key, string value)
        {
            try
            {
                mPrefsEditor.PutString(key, value);
                mPrefsEditor.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", key } });
            }
        }

        public void PutLong(string key, long value)
        {
            try
            {
                mPrefsEditor.PutLong(key, value);
                mPrefsEditor.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", key } });
            }
        }

        public void PutInt(string key, int value)
        {   
            try
            {
                mPrefsEditor.PutInt(key, value);
                mPrefsEditor.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", key } });
            }
        }

        /// <summary>
        /// Each item is written with a trailing comma, so ["a", "b"] is stored as "a,b," and an
        /// empty list as "", which is the layout GetStringList expects.
        /// </summary>
        public void Put(string key, List<string> values)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                foreach (var item in values)
                {
                    builder.Append(item).Append(",");
                }
                mPrefsEditor.PutString(key, builder.ToString());
                mPrefsEditor.Commit();
            }
            catch (Java.Lang.Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", key } });
            }
        }

        public string Get(string key)
        {
            return mSharedPrefs.GetString(key, "");
        }

        /// <summary>
        /// A missing key gives 0, the same as a stored 0.
        /// </summary>
        public int GetInt(string key)
        {
            return mSharedPrefs.GetInt(key, 0);
        }

        public long GetLong(string key)
        {
            return mSharedPrefs.GetLong(key, 0);
        }

        public void Remove(string key)
        {
            try
            {
                mPrefsEditor.Remove(key);
                mPrefsEditor.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException(e, new Dictionary<string, string> { { "Key", key } });
            }
        }
    }
}
