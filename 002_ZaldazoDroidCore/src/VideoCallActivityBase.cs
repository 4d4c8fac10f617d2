/*
 * Translates the chat's call extras into the extra names VideoCallActivity reads, then lets that
 * screen run the call. The extras are rewritten in place on the activity's own intent before
 * base.OnCreate, so the base reads the translated names. Whether the current user is the
 * consultation's doctor decides whose name, picture and id fill the caller and receiver extras.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Newtonsoft.Json;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The call screen opened from the chat toolbar. It takes the chat's call extras (the OpenTok
    /// session and token, both parties, audio-only) and runs the call in VideoCallActivity, with
    /// the other party of the consultation as the one shown.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class VideoCallActivityBase : VideoCallActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Only intents carrying the chat's OpenTok extras are translated; any other intent
            // reaches the base unchanged.
            if (Intent.HasExtra("OpenTokSessionId"))
            {
                var outgoingCall = Intent.GetBooleanExtra("OutgoingCall", false);
                var currentUserId = AppPreferencesHelper.Get("UserId");
                var doctorUserId = Intent.GetStringExtra("DoctorUserId");
                // An empty stored user id never counts as the doctor, so a missing preference
                // cannot match a missing DoctorUserId.
                var userIsDoctor = !string.IsNullOrEmpty(currentUserId) && currentUserId == doctorUserId;

                Intent.PutExtra("SessionId", Intent.GetStringExtra("OpenTokSessionId"));
                Intent.PutExtra("Token", Intent.GetStringExtra("OpenTokToken"));
                Intent.PutExtra("isOutgoingCall", outgoingCall);
                // Incoming is always the inverse of outgoing, so a missing OutgoingCall extra
                // makes the call incoming.
                Intent.PutExtra("IsIncomingCall", !outgoingCall);
                Intent.PutExtra("IsVoiceCall", Intent.GetBooleanExtra("isAudioOnly", false));
                // The shown party is the other side: a doctor sees the patient's name, picture and
                // id, and anyone else sees the doctor's.
                Intent.PutExtra("CallerName", Intent.GetStringExtra(userIsDoctor ? "PatientName" : "DoctorName"));
                Intent.PutExtra("CallerImg", Intent.GetStringExtra(userIsDoctor ? "PatientProfilePic" : "DoctorProfilePic"));
                Intent.PutExtra("ReceiverId", Intent.GetStringExtra(userIsDoctor ? "PatientUserId" : "DoctorUserId"));

                var consultationJson = Intent.GetStringExtra("ConsultationSessionDto");
                // Without the consultation JSON, or when it deserializes to null, no
                // consultationId extra is added.
                if (!string.IsNullOrEmpty(consultationJson))
                {
                    var consultation = JsonConvert.DeserializeObject<ConsultationSessionDto>(consultationJson);
                    if (consultation != null)
                        Intent.PutExtra("consultationId", consultation.ConsultationId.ToString());
                }
                // Removing the marker extra means running OnCreate again on this intent does not
                // translate it a second time.
                Intent.RemoveExtra("OpenTokSessionId");
            }
            base.OnCreate(savedInstanceState);
        }
    }
}
