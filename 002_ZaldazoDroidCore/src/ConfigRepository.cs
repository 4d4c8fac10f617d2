/*
 * Static facade over a single ConfigRepository instance with its own ZaldazoDatabase connection on
 * ZaldazoDB.db3, storing string settings as Config rows. Reads find a row by Key. The string
 * overload of AddConfigKey uses that lookup to update an existing row or insert a new one through
 * the Config overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class ConfigRepository
    {
        #region Declarations

        private ZaldazoDatabase db;
        protected static string dbLocation;
        protected static ConfigRepository me;

        #endregion

        #region Constructors

        static ConfigRepository()
        {
            me = new ConfigRepository();
        }

        protected ConfigRepository()
        {
            dbLocation = DatabaseFilePath;
            db = new ZaldazoDatabase(dbLocation);
        }

        public static String DatabaseFilePath
        {
            get
            {
                var sqliteFilename = "ZaldazoDB.db3";

                // Just use whatever directory SpecialFolder.Personal returns
                string libraryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                var path = System.IO.Path.Combine(libraryPath, sqliteFilename);
                return path;
            }
        }
        #endregion

        #region Configuration Specific Methods

        /// <summary>
        /// Returns the row only when exactly one has this key; a missing key and a duplicated key
        /// both give null.
        /// </summary>
        public static Config GetKeyValue(string key)
        {
            List<Config> values = me.db.Query<Config>("SELECT * from Config where Key = ?", new object[] { key });
            if (values.Count == 1)
            {
                return values[0];
            }
            return null;
        }
        /// <summary>
        /// Gives string.Empty for a missing key, so a stored empty value and an absent one look the
        /// same.
        /// </summary>
        public static String GetConfigString(string key)
        {
            Config val = GetKeyValue(key);
            if (val != null)
            {
                return val.Value;
            }
            return string.Empty;
        }

        public static int AddConfigKey(Config item)
        {
            return me.db.SaveItem<Config>(item);
        }

        /// <summary>
        /// Updates the existing row when the key is already stored, otherwise inserts a new row.
        /// </summary>
        public static int AddConfigKey(string key, string value)
        {
            // When two rows already share the key, GetKeyValue returns null and another row is
            // inserted.
            Config existing = GetKeyValue(key);
            if (existing != null)
            {
                existing.Value = value;
                return ConfigRepository.AddConfigKey(existing);
            }
            return ConfigRepository.AddConfigKey(new Config() { Key = key, Value = value });
        }

        /// <summary>
        /// Takes the row's Id, not its key; find the row with GetKeyValue first.
        /// </summary>
        public static int DeleteConfig(int id)
        {
            return me.db.DeleteItem<Config>(id);
        }

        #endregion
    }
}
