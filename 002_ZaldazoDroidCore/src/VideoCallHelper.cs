/*
 * Stores the consultation a call starts in on VideoCallManager and sends an analytics event naming
 * the call type and that consultation.
 */
using System.Collections.Generic;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// Records that the user started a call in a consultation.
    /// </summary>
    public static class VideoCallHelper
    {
        public static void StartedVoiceCall(string consultationId)
        {
            // The id is stored before tracking, so it is set even if the analytics call throws.
            VideoCallManager.consultationId = consultationId;
            Analytics.Track("Started Voice Call", new Dictionary<string, object> { { "ConsultationId", consultationId } });
        }

        public static void StartedVideoCall(string consultationId)
        {
            VideoCallManager.consultationId = consultationId;
            Analytics.Track("Started Video Call", new Dictionary<string, object> { { "ConsultationId", consultationId } });
        }
    }
}
