/*
 * Static facade over a single ChatRoomRepository instance, which the static constructor creates
 * with its own ZaldazoDatabase connection on the shared ZaldazoDB.db3 file. Reads and saves pass
 * through the database helpers, while deletions and column updates run SQL directly. Most writes
 * catch exceptions and log them with Logger.LogException instead of throwing, so callers get no
 * signal of failure. DeleteAllChatRooms also removes each room's image folder under
 * StorageUtils.ImageDir, the same folder DeleteChatMedia clears for a single room.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using LorviRel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zaldazo.Droid.Core
{
    public class ChatRoomRepository
    {
        #region Declarations

        private ZaldazoDatabase db;
        protected static string dbLocation;
        protected static ChatRoomRepository me;

        #endregion

        #region Constructors

        static ChatRoomRepository()
        {
            me = new ChatRoomRepository();
        }

        protected ChatRoomRepository()
        {
            dbLocation = DatabaseFilePath;
            db = new ZaldazoDatabase(dbLocation);
        }

        public static string DatabaseFilePath
        {
            get
            {
                var sqliteFilename = "ZaldazoDB.db3";

                // Just use whatever directory SpecialFolder.Personal returns
                string libraryPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                var path = Path.Combine(libraryPath, sqliteFilename);
                return path;
            }
        }
        #endregion

        #region ChatRoom Specific Methods

        /// <summary>
        /// Returns the room only when exactly one row has this ConsultationId; no match and several
        /// matches both give null.
        /// </summary>
        public static ChatRoom GetChatRoom(int consultationId)
        {
            List<ChatRoom> rooms = me.db.Query<ChatRoom>("select * from ChatRoom where ConsultationId = ?", new object[] { consultationId });
            if (rooms.Count == 1)
            {
                return rooms[0];
            }
            return null;
        }

        public static List<ChatRoom> GetChatRooms()
        {
            return me.db.GetItems<ChatRoom>().ToList();
        }

        /// <summary>
        /// Same exactly-one rule as the ConsultationId overload, matched on ChannelName.
        /// </summary>
        public static ChatRoom GetChatRoom(string ChannelName)
        {
            List<ChatRoom> rooms = me.db.Query<ChatRoom>("select * from ChatRoom where ChannelName = ?", new object[] { ChannelName });
            if (rooms.Count == 1)
            {
                return rooms[0];
            }
            return null;
        }

        public static int SaveChatRoom(ChatRoom item)
        {
            return me.db.SaveItem<ChatRoom>(item);
        }

        /// <summary>
        /// Calls the base Delete&lt;T&gt; with the primary key directly, outside the lock used by
        /// the generic helpers.
        /// </summary>
        public static int DeleteChatRoom(int id)
        {
            return me.db.Delete<ChatRoom>(id);
        }

        /// <summary>
        /// Clears media first, while the room rows still hold the channel names that locate it,
        /// then empties ChatMessage and then ChatRoom. Each media delete has its own try, so one
        /// failing folder does not stop the rest. An exception in either DELETE is logged and ends
        /// the method.
        /// </summary>
        public static void DeleteAllChatRooms()
        {
            try
            {
                var rooms = GetChatRooms();
                if (rooms != null && rooms.Count > 0)
                {
                    foreach (var room in rooms)
                    {
                        try
                        {
                            //Delete Media
                            DeleteChatMedia(room.ChannelName);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }
                }

                me.db.Execute($"DELETE FROM ChatMessage");
                me.db.Execute($"DELETE FROM ChatRoom");
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Removes ImageDir/channelName and everything under it if the folder exists; a missing
        /// folder is no error. A null channelName makes Path.Combine throw, and that exception is
        /// logged.
        /// </summary>
        public static void DeleteChatMedia(string channelName)
        {
            try
            {
                var dirImages = Path.Combine(StorageUtils.ImageDir, channelName);
                if (Directory.Exists(dirImages))
                {
                    Directory.Delete(dirImages, true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// This method and the two Update methods below each write one column on the row with this
        /// Id. An unknown Id changes nothing and is not reported.
        /// </summary>
        public static void UpdateLastFetchedMessageTimeToken(int id, string timetoken)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set LastUnsubscribtionTimeToken = ? WHERE Id = ?", timetoken, id);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);

            }

        }

        public static void UpdateCompletionPercentage(int id, double CompletionPercentage)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set CompletionPercentageInDouble = ? WHERE Id = ?", CompletionPercentage, id);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public static void UpdateLastState(int id, string LastState)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set LastState = ? WHERE Id = ?", LastState, id);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// Runs all updates in one transaction, matching rooms by ConsultationId and copying in the
        /// four SNS endpoint ARNs. A DTO with no matching room changes nothing, and no row is
        /// inserted. An update that throws is logged and skipped, and the other updates are still
        /// committed.
        /// </summary>
        public static void SyncChatRoomsWithDtos(IList<ConsultationSessionDto> Dtos)
        {
            try
            {
                me.db.BeginTransaction();
                foreach (ConsultationSessionDto dto in Dtos)
                {
                    try
                    {
                        me.db.CreateCommand("UPDATE ChatRoom Set CustomerSNSEndPointArn = ?, CustomerSNSVoIPEndPointArn = ?, DoctorSNSEndPointArn = ?, DoctorSNSVoIPEndPointArn = ?  WHERE ConsultationId = ?", dto.CustomerSNSEndPointArn, dto.CustomerSNSVoIPEndPointArn, dto.DoctorSNSEndPointArn, dto.DoctorSNSVoIPEndPointArn, dto.ConsultationId).ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                }
                me.db.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        #endregion
    }
}
