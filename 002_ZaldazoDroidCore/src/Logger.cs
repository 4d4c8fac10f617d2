/*
 * Sends exceptions to App Center Crashes and to the Android error log, and turns them into
 * user-facing messages. LogException adds the calling member, file and line to the tracked
 * attributes and recurses into every flattened inner exception of an AggregateException.
 * HandleExceptionAndGetErrorMsg logs first and then calls ExtractErrorMessage. ExtractErrorMessage
 * picks a localized message from the exception type and HTTP status, and it can force a manual
 * login on a 401 response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Util;
using Microsoft.AppCenter.Crashes;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    public static class Logger
    {
        private static string TAG = "Exception Logger";

        public static void Log(string msg, params object[] param)
        {
            try
            {
                string.Format(msg, param);
            }
            catch (Exception exc)
            {
                Crashes.TrackError(exc);
            }

        }


        public static void Log(object ob)
        {
        }


        /// <summary>
        /// The caller-info defaults are filled in by the compiler. Passing them explicitly, as the
        /// recursive call does, keeps the original caller on inner exceptions.
        /// </summary>
        public static void LogException(this Exception ex, Dictionary<string, string> attributes = null, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
        {
            if (attributes == null)
            {
                attributes = new Dictionary<string, string>();
            }
            // Adds to the caller's dictionary, so that dictionary is changed. If it already holds
            // "Method", "File Name" or "Line Number", Add throws before anything is tracked.
            attributes.Add("Method", memberName);
            attributes.Add("File Name", sourceFilePath);
            attributes.Add("Line Number", sourceLineNumber.ToString());
            try
            {
                attributes.Add("Exception.ToString()", ex?.ToString());
            }
            catch { }
            Crashes.TrackError(ex, attributes);
            string message = "Exception : {0} \n.ToString() = {1} \nStack Trace: \n{2}".Fmt(ex.Message, ex.ToString(), ex.StackTrace);
            try
            {
                // If writing to the Android log throws, the message falls back to Log.
                Android.Util.Log.Error(TAG, message);
            }
            catch
            {
                Log(message);
            }
            if (ex is AggregateException)
            {
                AggregateException aex = (AggregateException)ex;
                foreach (Exception innerExc in aex.Flatten().InnerExceptions)
                {
                    // Inner exceptions get a fresh attribute set, so they carry only the caller
                    // info and not the outer caller's custom attributes.
                    LogException(innerExc, null, memberName, sourceFilePath, sourceLineNumber);
                }
            }
        }

        /// <summary>
        /// LogException with the caller's custom parameters as the tracked attributes.
        /// </summary>
        public static void LogException(Exception ex, IDictionary<string, string> customParams, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
        {
            // Copies the parameters into a new Dictionary, so the caller's collection is never
            // changed by the keys the main overload adds.
            LogException(ex, customParams == null ? null : new Dictionary<string, string>(customParams), memberName, sourceFilePath, sourceLineNumber);
        }

        public static string HandleExceptionAndGetErrorMsg(this Exception ex, Dictionary<string, string> attributes = null
            , string clientMsg = null, [CallerMemberName]string memberName = "", [CallerFilePath]string sourceFilePath = "", [CallerLineNumber]int sourceLineNumber = 0)
        {
            LogException(ex, attributes, memberName, sourceFilePath, sourceLineNumber);
            return ExtractErrorMessage(ex, clientMsg);
        }

        public static string ExtractErrorMessage(Exception ex, string clientMsg = null)
        {
            string msg = string.Empty;
            // The exception type decides the message first. clientMsg is used only when the
            // exception matches none of the listed types.
            if (ex is AggregateException)
            {
                AggregateException aex = (AggregateException)ex;
                foreach (Exception innerExc in aex.Flatten().InnerExceptions)
                {
                    // Returns the message of the first flattened inner exception. If there are
                    // none, the result stays "". For example, an AggregateException wrapping a
                    // SocketException gives the bad-connection text.
                    return ExtractErrorMessage(innerExc, clientMsg);
                }
            }
            else if (ex is ServiceStack.WebServiceException)
            {
                ServiceStack.WebServiceException webEx = ex as ServiceStack.WebServiceException;
                msg = webEx.ErrorMessage ?? webEx.ErrorCode;
                // Any 500 status, or server text mentioning an internal error or a failed MySQL
                // connection, is replaced by the localized server-error string.
                if (msg.Contains("Internal Server Error") || webEx.StatusCode == 500 || msg.Contains("Unable to connect to any of the specified MySQL hosts."))
                {
                    msg = Globalization.LocalizedString("HttpStatusCodeInternalServerError");
                }
                else if (webEx.StatusCode == 403)
                {
                    msg = Globalization.LocalizedString("HttpStatusCodeForbidden");
                }
                else if (webEx.StatusCode == 401 && webEx.ResponseDto == null)
                {
                    // A 401 with no response body also triggers the app-wide manual login as a
                    // side effect, using the same message.
                    msg = Globalization.LocalizedString("HttpStatusCodeUnauthorized");
                    MainApplicationBase.App.ForceManualLogin(msg);
                }
                else if (webEx.StatusCode == 503 && webEx.ResponseDto == null)
                {
                    msg = webEx.Message;
                }
            }
            else if (ex is System.Net.WebException)
            {
                msg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");
            }
            else if (ex is System.Net.Sockets.SocketException)
            {
                msg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");
            }
            else if (ex is System.Net.Http.HttpRequestException)
            {
                msg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");
            }
            else if (ex is Java.Net.UnknownHostException || ex is Java.Net.ConnectException || ex is Java.Net.SocketTimeoutException || ex is Java.Net.SocketException)
            {
                msg = Globalization.LocalizedString("BadInternetConnectionErrorMsg");
            }
            else if (!clientMsg.IsNullOrEmpty())
            {
                msg = clientMsg;
            }
            else if (msg.IsNullOrEmpty())
            {
                msg = Globalization.LocalizedString("GenericErrorMsg");
            }
            return msg;
        }
    }
}
