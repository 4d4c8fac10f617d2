/*
 * SQLite row for one consultation chat room that also caches customer and doctor profile fields,
 * push endpoint ARNs and video session credentials. ChatRoomRepository finds rooms by
 * ConsultationId or ChannelName. It updates single columns such as LastState,
 * CompletionPercentageInDouble and LastUnsubscribtionTimeToken in place.
 */
using System;
using Zaldazo.Backend.Service.ServiceModel.Types;
using SQLite;

namespace Zaldazo.Droid.Core
{
    public class ChatRoom : IBusinessEntity
    {
        public ChatRoom()
        {

        }

        #region Properties 
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// MaxLength only sets the declared column size; SQLite does not enforce it, so longer
        /// strings are still stored.
        /// </summary>
        [MaxLength(8)]
        public string Name { get; set; }

        [Indexed]
        public int SubscriberCustomerId { get; set; }

        [Indexed]
        public int SubscriberDocId { get; set; }

        /// <summary>
        /// Indexed because ChatRoomRepository.GetChatRoom(string) looks rooms up by it.
        /// DeleteChatMedia also uses it as the name of the room's image folder.
        /// </summary>
        [Indexed]
        [MaxLength(64)]
        public string ChannelName { get; set; }

        public int ConsultationId { get; set; }

        public DateTime CreationDate { get; set; }

        public bool isClosed { get; set; }

        public DateTime ClosingDate { get; set; }

        /// <summary>
        /// ChatRoomRepository.UpdateCompletionPercentage writes only CompletionPercentageInDouble,
        /// so this column is not kept in step.
        /// </summary>
        [Obsolete("Please use CompletionPercentageInDouble instead.")]
        public int CompletionPercentage { get; set; }//Depricted Use double instead !!!

        public double CompletionPercentageInDouble { get; set; }

        public string LastState { get; set; }

        /// <summary>
        /// Set through ChatRoomRepository.UpdateLastFetchedMessageTimeToken by a direct UPDATE on
        /// this row's Id.
        /// </summary>
        public string LastUnsubscribtionTimeToken { get; set; }

        public bool isActive { get; set; }

        [MaxLength(64)]
        public string SessionTitle { get; set; }

        [MaxLength(128)]
        public string CustomerFirstName { get; set; }

        [MaxLength(128)]
        public string CustomerLastName { get; set; }

        public DateTime CustomerBirthdate { get; set; }

        public string CustomerProfilePic { get; set; }

        public string CustomerGender { get; set; }

        public string CustomerHeight { get; set; }

        public string CustomerWeight { get; set; }

        public string CustomerCountryName_en { get; set; }
        public string CustomerCountryName_tr { get; set; }
        public string CustomerCountryName_ar { get; set; }

        public string CityName_en { get; set; }
        public string CityName_tr { get; set; }

        public string DoctorCountryName_en { get; set; }

        public string DoctorCityName_en { get; set; }
        public string DoctorCityName_tr { get; set; }


        public string SpecialtyTitle { get; set; }

        public string DoctorFirstName { get; set; }

        public string DoctorLastName { get; set; }

        public string Designation { get; set; }


        /// <summary>
        /// Built on each read and has no setter. First name "X" and last name "Y" give "Dr. X Y",
        /// and null names leave empty gaps.
        /// </summary>
        public string DoctorFullName
        {
            get
            {
                return $"Dr. {DoctorFirstName} {DoctorLastName}";
            }
        }

        public string DoctorProfilePic { get; set; }

        /// <summary>
        /// The four SNS endpoint ARNs are refreshed by ChatRoomRepository.SyncChatRoomsWithDtos for
        /// rooms whose ConsultationId matches a DTO.
        /// </summary>
        public string CustomerSNSEndPointArn { get; set; }

        public string CustomerSNSVoIPEndPointArn { get; set; }

        public string DoctorSNSEndPointArn { get; set; }

        public string DoctorSNSVoIPEndPointArn { get; set; }

        public string CustomerUserName { get; set; }

        public string DoctorUserName { get; set; }

        public int UnreadMessagesCount { get; set; }

        public string OpenTokSessionId { get; set; }

        public string OpenTokSessionToken { get; set; }

        #endregion
    }

}
