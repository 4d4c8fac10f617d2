/*
 * Keeps a shared set of keys on the application object that says where in-app notifications are
 * suppressed, and reads the consultation id of whichever chat or video call screen is in front.
 * Keys are either a bare entity name or "entity;id" for one item. Both kinds live in the same
 * collection, so each check or clear overload matches only the exact key form it builds itself.
 */
using System;
using System.Linq;

using AndroidX.AppCompat.App;


using Plugin.CurrentActivity;


namespace Zaldazo.Droid.Core
{
    public static class ApplicationHelper
    {        
        public static MainApplicationBase GetMainApplicationBase()
        {
            return MainApplicationBase.App;
        }

        /// <summary>
        /// The Contains check keeps repeated calls from adding the same key twice.
        /// </summary>
        public static void DisableInAppNotificationFor(string ItemEntity)
        {
            var app = MainApplicationBase.App;

            if(!app.DisabledInAppNotificationScreens.Contains(ItemEntity))
            {
                app.DisabledInAppNotificationScreens.Add(ItemEntity);
            }
        }

        /// <summary>
        /// Removes only the bare entity key; any "entity;id" keys added for the same entity stay in
        /// place.
        /// </summary>
        public static void ClearDisabledInAppNotifications(string ItemEntity)
        {
            var app = MainApplicationBase.App;
            
            app.DisabledInAppNotificationScreens.Remove(ItemEntity);
        }

        public static void DisableInAppNotificationFor(string ItemEntity, string ItemId)
        {
            var app = MainApplicationBase.App;
            // Example: entity "Chat" and id "7" give the key "Chat;7"; the check and clear
            // overloads build the same string, so all three must keep the same separator.
            var disabledItem = ItemEntity + ";" + ItemId;

            if (!app.DisabledInAppNotificationScreens.Contains(disabledItem))
            {
                app.DisabledInAppNotificationScreens.Add(disabledItem);
            }
        }

        public static void ClearDisabledInAppNotificationFor(string ItemEntity, string ItemId)
        {
            var app = MainApplicationBase.App;
            var disabledItem = ItemEntity + ";" + ItemId;

            app.DisabledInAppNotificationScreens.Remove(disabledItem);
        }

        public static void ClearAllDisabledInAppNotifications()
        {
            var app = MainApplicationBase.App;
            
            app.DisabledInAppNotificationScreens.Clear();
        }

        /// <summary>
        /// True only for the bare entity key; a key added with an id does not make this overload
        /// return true.
        /// </summary>
        public static bool IsInAppNotificationDisabledFor(string ItemEntity)
        {
            var app = MainApplicationBase.App;

            return app.DisabledInAppNotificationScreens.Contains(ItemEntity);
        }

        public static bool IsInAppNotificationDisabledFor(string ItemEntity, string ItemId)
        {
            var app = MainApplicationBase.App;
            var disabledItem = ItemEntity + ";" + ItemId;

            return app.DisabledInAppNotificationScreens.Contains(disabledItem);
        }

        /// <summary>
        /// Returns 0 when no activity is current, when it is neither screen, or when a cast or
        /// conversion throws, in which case the exception is logged.
        /// </summary>
        public static int GetConsultationIdForOpenedChat()
        {
            int consultationId = 0;
            try
            {
                // Matches by substring of the Java class name, so any activity whose class name
                // contains this text is cast; a type mismatch throws and lands in the catch.
                if (CrossCurrentActivity.Current?.Activity?.Class?.Name?.Contains
                     ("ConsultationChatActivity") == true)
                {
                    ConsultationChatActivityBase chatActivity = null;
                    chatActivity = (ConsultationChatActivityBase)CrossCurrentActivity.Current?.Activity;
                    if (chatActivity != null)
                    {
                        consultationId = chatActivity.ViewModel.ConsultationId;
                    }
                }
                else if (CrossCurrentActivity.Current?.Activity?.Class?.Name?.Contains
                       ("VideoCallActivity") == true)
                {
                    VideoCallActivity videoCallActivity = null;
                    videoCallActivity = (VideoCallActivity)CrossCurrentActivity.Current?.Activity;
                    if (videoCallActivity != null)
                    {
                        consultationId = Convert.ToInt32(videoCallActivity.consultationId);
                    }
                }

            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            return consultationId;
        }
    }
}
