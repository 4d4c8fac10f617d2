/*
 * SQLiteConnection subclass that opens the file with DateTime values stored as ticks and creates
 * the Config, ChatRoom and ChatMessage tables if absent. Its generic helpers work on any
 * IBusinessEntity through its Id.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Util;
using Java.Lang;
using SQLite;

namespace Zaldazo.Droid.Core
{
    public class ZaldazoDatabase : SQLiteConnection
    {
        /// <summary>
        /// Static, so one lock is shared by every instance, including the separate connection each
        /// repository opens.
        /// </summary>
        static object locker = new object();

        public ZaldazoDatabase(string path)
            : base(path, true)
        {
            //Create Tables
            CreateTable<Config>();
            CreateTable<ChatRoom>();
            CreateTable<ChatMessage>();
        }

        public IEnumerable<T> GetItems<T>() where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                // ToList runs the query while the lock is held; a deferred query would run only
                // after the lock was released.
                return (from i in Table<T>() select i).ToList();
            }
        }

        public T GetItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                return Table<T>().FirstOrDefault(x => x.Id == id);
            }
        }

        public int SaveItem<T>(T item) where T : IBusinessEntity
        {
            lock (locker)
            {
                // Id 0 means unsaved: the row is inserted, AutoIncrement sets item.Id, and
                // Insert's result is returned. Otherwise the row is updated and its Id returned.
                if (item.Id != 0)
                {
                    Update(item);
                    return item.Id;
                }
                else
                {
                    return Insert(item);
                }
            }
        }

        public int DeleteItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker)
            {
                return Delete<T>(new T { Id = id });
            }
        }
    }
}
