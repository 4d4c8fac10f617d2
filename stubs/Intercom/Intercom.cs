// Stand-in for the Intercom Android SDK binding (namespaces IO.Intercom.Android, .Identity, .Push): the SDK
// client, the user registration and attributes, and the push client. The stand-in reaches no Intercom server:
// the client records the identified user, the attributes, the logged events and the launcher settings.
using System;
using System.Collections.Generic;
using Android.App;
using IO.Intercom.Android.Identity;

namespace IO.Intercom.Android
{
    public class Intercom : Java.Lang.Object
    {
        public enum Visibility
        {
            Visible,
            Gone
        }

        public static readonly Visibility Visible = Visibility.Visible;
        public static readonly Visibility Gone = Visibility.Gone;

        static Intercom client;

        readonly Application application;
        readonly string apiKey;
        readonly string appId;
        Registration registration;
        readonly Dictionary<string, object> userAttributes = new Dictionary<string, object>();
        readonly List<KeyValuePair<string, IDictionary<string, object>>> loggedEvents = new List<KeyValuePair<string, IDictionary<string, object>>>();
        Visibility launcherVisibility = Visibility.Gone;
        int bottomPadding;

        Intercom(Application application, string apiKey, string appId)
        {
            this.application = application;
            this.apiKey = apiKey;
            this.appId = appId;
        }

        public static void Initialize(Application application, string apiKey, string appId)
        {
            client = new Intercom(application, apiKey, appId);
        }

        /// <summary>The client made by Initialize.</summary>
        public static Intercom Client()
        {
            if (client == null)
                throw new InvalidOperationException("Please call Intercom.initialize() before requesting the client.");
            return client;
        }

        public void RegisterIdentifiedUser(Registration userRegistration)
        {
            registration = userRegistration ?? throw new ArgumentNullException(nameof(userRegistration));
        }

        public void UpdateUser(UserAttributes attributes)
        {
            if (attributes == null)
                return;
            foreach (var pair in attributes.Attributes)
                userAttributes[pair.Key] = pair.Value;
        }

        /// <summary>Forgets the identified user and their attributes.</summary>
        public void Logout()
        {
            registration = null;
            userAttributes.Clear();
        }

        public void LogEvent(string name)
        {
            LogEvent(name, null);
        }

        public void LogEvent(string name, IDictionary<string, object> metaData)
        {
            if (string.IsNullOrEmpty(name))
                return;
            loggedEvents.Add(new KeyValuePair<string, IDictionary<string, object>>(name, metaData == null ? null : new Dictionary<string, object>(metaData)));
        }

        public void SetLauncherVisibility(Visibility visibility)
        {
            launcherVisibility = visibility;
        }

        /// <summary>Space in pixels kept between the launcher and the bottom of the screen.</summary>
        public void SetBottomPadding(int bottomPadding)
        {
            this.bottomPadding = bottomPadding;
        }
    }

    public class UserAttributes : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Attributes;

        UserAttributes(Dictionary<string, object> attributes)
        {
            Attributes = attributes;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

            public Builder WithName(string name)
            {
                attributes["name"] = name;
                return this;
            }

            /// <summary>The language (a locale id such as "ar") the Messenger uses for this user.</summary>
            public Builder WithLanguageOverride(string languageOverride)
            {
                attributes["language_override"] = languageOverride;
                return this;
            }

            public UserAttributes Build()
            {
                return new UserAttributes(new Dictionary<string, object>(attributes));
            }
        }
    }
}

namespace IO.Intercom.Android.Identity
{
    public class Registration : Java.Lang.Object
    {
        Registration()
        {
        }

        internal string UserId { get; private set; }

        internal string Email { get; private set; }

        public static Registration Create()
        {
            return new Registration();
        }

        public Registration WithUserId(string userId)
        {
            UserId = userId;
            return this;
        }

        public Registration WithEmail(string email)
        {
            Email = email;
            return this;
        }
    }
}

namespace IO.Intercom.Android.Push
{
    public class IntercomPushClient : Java.Lang.Object
    {
        string token;
        readonly List<IDictionary<string, string>> handledPushes = new List<IDictionary<string, string>>();

        public IntercomPushClient()
        {
        }

        public void SendTokenToIntercom(Application application, string token)
        {
            this.token = token;
        }

        /// <summary>True for a push whose "receiver" is "intercom_sdk".</summary>
        public bool IsIntercomPush(IDictionary<string, string> message)
        {
            return message != null && message.TryGetValue("receiver", out var receiver) && receiver == "intercom_sdk";
        }

        /// <summary>Takes an Intercom push; the stand-in records it instead of showing a notification.</summary>
        public void HandlePush(Application application, IDictionary<string, string> message)
        {
            if (IsIntercomPush(message))
                handledPushes.Add(new Dictionary<string, string>(message));
        }
    }
}

namespace Intercom.Droid.Push
{
    // The project imports this namespace but names none of its types; this type keeps it in the metadata.
    internal static class IntercomDroidPush
    {
    }
}
