/*
 * Key/value settings row; Key is indexed for ConfigRepository lookups but not unique.
 */
using SQLite;

namespace Zaldazo.Droid.Core
{
    public class Config : IBusinessEntity
    {
        public Config()
        {

        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        [Indexed]
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
