// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Crashes and Microsoft.AppCenter.Analytics: starting the
// SDK with its services, the user id, and tracking handled errors. The stand-in sends nothing: it records the
// started services, the user id and each tracked error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public partial class AppCenter
    {
        static readonly List<Type> startedServices = new List<Type>();
        static string appSecret;
        static string userId;

        internal static bool IsStarted(Type service)
        {
            lock (startedServices)
                return startedServices.Contains(service);
        }

        /// <summary>Starts the SDK with the app secret and the given services (for example typeof(Crashes)).</summary>
        public static void Start(string appSecret, params Type[] services)
        {
            if (string.IsNullOrEmpty(appSecret))
                return;
            AppCenter.appSecret = appSecret;
            lock (startedServices)
            {
                foreach (var service in services ?? new Type[0])
                {
                    if (service != null && !startedServices.Contains(service))
                        startedServices.Add(service);
                }
            }
        }

        /// <summary>The user id attached to later crash and error reports; longer than 256 characters is refused.</summary>
        public static void SetUserId(string userId)
        {
            if (userId != null && userId.Length > 256)
                return;
            AppCenter.userId = userId;
        }

        internal static string UserId => userId;
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
    }

    public partial class Crashes
    {
        static readonly List<TrackedError> trackedErrors = new List<TrackedError>();

        /// <summary>Records a handled error with its properties, when the Crashes service has been started.</summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            if (exception == null || !AppCenter.IsStarted(typeof(Crashes)))
                return;
            lock (trackedErrors)
                trackedErrors.Add(new TrackedError(exception, properties == null ? null : new Dictionary<string, string>(properties), AppCenter.UserId));
        }

        sealed class TrackedError
        {
            public TrackedError(Exception exception, IDictionary<string, string> properties, string userId)
            {
                Exception = exception;
                Properties = properties;
                UserId = userId;
            }

            public Exception Exception { get; }
            public IDictionary<string, string> Properties { get; }
            public string UserId { get; }
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    // The project imports this namespace but calls none of its members; the service type keeps it in the metadata.
    public partial class Analytics
    {
    }
}
