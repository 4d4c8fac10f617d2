using System;
using System.Collections.Generic;
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// Possible states for Notifications. Notifications are shown once and then set to Read once updated.
    /// </summary>
    public enum UserNotificationState
    {
        /// <summary>
        /// Read is 0, so a default or unset value means Read, not Unread.
        /// </summary>
        Read,
        Unread,


    }

    /// <summary>
    /// Class to represent the UserNotification object in DTO.
    /// Used to return as a response to any Notification related requests.
    /// </summary>
    public class UserNotificationDto
    {
        public String Message { get; set; }
        public int  SenderId { get; set; }
        public int  ReceiverId { get; set; }
        public DateTime NotificationDate { get; set; }
        public string EntityType { get; set; }
        public string EntityId { get; set; }
        /// <summary>
        /// A plain bool kept beside the enum states; nothing here keeps the two in line.
        /// </summary>
        public bool Read { get; set; }
    }

    /// <summary>
    /// Profile view of one user with localized country, organization and balance data.
    /// </summary>
    public class UserProfileDto
    {
        public int Id { get; set; }

        public string UserName { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        public string CountryName_en { get; set; }

        public string CountryName_ar { get; set; }

        public string CountryName_tr { get; set; }

        /// <summary>
        /// Picks the name by the language code captured when this instance was built; "ar" and "tr" get their own fields
        /// and any other code gets English.
        /// </summary>
        public string CountryName
        {
            get
            {


                // An Arabic name that was never filled returns null here and does not fall back to
                // English.
                if (languageCode == "ar")
                {
                    return CountryName_ar;
                }


                else if (languageCode == "tr")
                {
                    return CountryName_tr;
                }

                else
                {
                    return CountryName_en;
                }
            }



        }
        public string CityCityName_en { get; set; }

        public string CityCityName_ar { get; set; }

        public string CityCityName_tr { get; set; }





        public String ProfilePic { get; set; }
        public String ProfilePicThumbnail { get; set; }

        public int TokensBalance { get; set; }

        public DateTime? Birthdate { get; set; }

        public string Gender { get; set; }

        public string PhoneNumber { get; set; }

        /// <summary>
        /// Count left for the current month, not a total.
        /// </summary>
        public int RemainingMonthlyConsults { get; set; }

        public List<ProfileStatsDto> ProfileStats { get; set; }

        public int LocationCountryId { get; set; }

        public DateTime? Modified { get; set; }
        public DateTime? Created { get; set; }

        /// <summary>
        /// Static, so every instance and every thread shares one value; the last constructor to run
        /// wins.
        /// </summary>
        public static string CurrentLanguageCode { get; set; } 

        public int organizationsId { get; set; }
        public string organizationsType { get; set; }
        public string organizationsName_en { get; set; }
        public string organizationsName_ar { get; set; }
        public string organizationsName_tr { get; set; }
        public bool? organizationsZaldazoAnyTimeServiceEnabled { get; set; }
        public bool? organizationsWellnessProgramsEnabled { get; set; }
        public string CountryCountryName_en { get; set; }
        public string CountryCountryName_ar { get; set; }

        private readonly string languageCode;

        public UserProfileDto()
        {
            ProfileStats = new List<ProfileStatsDto>();
            // Each new instance keeps the calling thread's UI culture for its own CountryName,
            // and also resets the shared language to it.
            languageCode = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            CurrentLanguageCode = languageCode;
        }
    }

    /// <summary>
    /// Class to represent the ClientVersion object in DTO.
    /// Used to return as a response to check latest client version for client check 
    /// </summary>
    public class ClientVersionDto
    {
        public string ClientId { get; set; }
        /// <summary>
        /// A string, so compare it as a version and not by plain text order, which ranks "10" below
        /// "9".
        /// </summary>
        public string VersionCode { get; set; }
        public string ReleaseNotes { get; set; }
    }

}
