/*
 * Static facade over one ChatMessageRepository instance, which the static constructor creates on
 * first use. That instance opens its own ZaldazoDatabase connection on ZaldazoDB.db3 in the
 * Personal folder, the same file the room and config repositories open. Lookup by Id, listing,
 * saving and single deletes go through the database's locked generic helpers. Room-scoped reads
 * and deletes run raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class ChatMessageRepository
    {
        #region Declarations

        private ZaldazoDatabase db;
        protected static string dbLocation;
        protected static ChatMessageRepository me;

        #endregion

        #region Constructors

        static ChatMessageRepository()
        {
            me = new ChatMessageRepository();
        }

        protected ChatMessageRepository()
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

        #region ChatMessage Specific Methods

        public static ChatMessage GetChatMessage(int id)
        {
            return me.db.GetItem<ChatMessage>(id);
        }

        public static IEnumerable<ChatMessage> GetChatMessages()
        {
            return me.db.GetItems<ChatMessage>();
        }


        public static List<ChatMessage> GetChatMessages(int chatRoomId)
        {
            return  me.db.Query<ChatMessage>("select * from ChatMessage where ChatRoomId = ?", new object[] { chatRoomId });
        }

        /// <summary>
        /// Inserts when item.Id is 0 and updates otherwise; ZaldazoDatabase.SaveItem decides what
        /// number comes back.
        /// </summary>
        public static int SaveChatMessage(ChatMessage item)
        {
            return me.db.SaveItem<ChatMessage>(item);
        }

        public static int DeleteChatMessage(int id)
        {
            return me.db.DeleteItem<ChatMessage>(id);
        }


        /// <summary>
        /// Deletes messages in the room that were received strictly after date and not sent by
        /// senderId, one row at a time. With date 10:00 and senderId "A", a message from "B"
        /// received at 10:05 is deleted. A message from "A", or one received exactly at 10:00,
        /// stays.
        /// </summary>
        public static void DeleteAllChatRoomMessagesFromDate(DateTime date,string senderId,int chatRoomId)
        {
            List<ChatMessage> messages = me.db.Query<ChatMessage>("select * from ChatMessage where ChatRoomId = ? and ReceivedTimeStamp > ? and SenderId <> ? ", new object[] { chatRoomId, date, senderId });
           foreach (ChatMessage item in messages)
            {
                me.db.DeleteItem<ChatMessage>(item.Id);
            }
        }
        public static int DeleteChatMessagesForRoom(int chatRoomId)
        {
            return me.db.Execute("DELETE FROM ChatMessage where ChatRoomId = ?", chatRoomId);
        }

        #endregion
    }
}
