// Stand-in for the Branch Xamarin SDK (namespace BranchXamarinSDK): starting the Branch session and the callback
// that receives the session's link data. The stand-in reaches no Branch server and no link opens the app, so a
// session reports no clicked link; "+is_first_session" is true only for the first session of the install.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace BranchXamarinSDK
{
    public interface IBranchSessionInterface
    {
        /// <summary>The session started; data holds the link parameters ("+clicked_branch_link", "+is_first_session", ...).</summary>
        void InitSessionComplete(Dictionary<string, object> data);

        void SessionRequestError(BranchError error);
    }

    public class BranchError
    {
        public BranchError(string errorMessage, int errorCode)
        {
            ErrorMessage = errorMessage;
            ErrorCode = errorCode;
        }

        public string ErrorMessage { get; }

        public int ErrorCode { get; }

        /// <summary>A readable line for logs.</summary>
        public string Dump()
        {
            return "BranchError: " + ErrorCode + " " + ErrorMessage;
        }
    }

    public abstract class Branch
    {
        /// <summary>Whether the SDK writes its debug log.</summary>
        public static bool EnableLogging { get; set; }
    }

    public static class BranchAndroid
    {
        const string PrefsName = "branch_referral_shared_pref";
        const string FirstSessionDoneKey = "bnc_first_session_done";

        /// <summary>Starts a session with the Branch key; callback hears the result on the main looper.</summary>
        public static void Init(Context context, string branchKey, IBranchSessionInterface callback)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (string.IsNullOrEmpty(branchKey))
                {
                    callback?.SessionRequestError(new BranchError("Trouble initializing Branch. Branch API Error: Please enter your branch_key in your project's manifest file first.", -1234));
                    return;
                }

                var prefs = context.GetSharedPreferences(PrefsName, FileCreationMode.Private);
                var firstSession = !prefs.GetBoolean(FirstSessionDoneKey, false);
                if (firstSession)
                    prefs.Edit().PutBoolean(FirstSessionDoneKey, true).Apply();

                callback?.InitSessionComplete(new Dictionary<string, object>
                {
                    { "+clicked_branch_link", false },
                    { "+is_first_session", firstSession },
                });
            });
        }
    }
}
