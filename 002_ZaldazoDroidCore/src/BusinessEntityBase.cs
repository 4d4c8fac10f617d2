/*
 * Base for entities whose integer Id is the SQLite primary key, assigned by auto-increment on
 * insert.
 */
using SQLite;

namespace Zaldazo.Droid.Core
{
    public abstract class BusinessEntityBase : IBusinessEntity
    {
        public BusinessEntityBase()
        {
        }
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
