// Stand-in for Android: small namespaces — Android.Preferences (PreferenceManager), Android.Service.Notification
// (StatusBarNotification), Android.Icu.Text (ListFormatter) and the namespaces the code names without using a type from
// them (Android.Annotation, Android.Locations, Android.Nfc, Android.Print, Android.Service.Media, Android.Systems,
// Android.Telephony).
using Android.Content;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>The app's default preferences: the store named "&lt;package&gt;_preferences".</summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Service.Notification
{
    /// <summary>A notification as posted: its tag, id and content.</summary>
    public class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(string tag, int id, Android.App.Notification notification) { Tag = tag; Id = id; Notification = notification; }
        public string Tag { get; }
        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}

namespace Android.Icu.Text
{
    public sealed class ListFormatter : Java.Lang.Object
    {
        private ListFormatter() { }
    }
}

namespace Android.Annotation
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Locations
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Nfc
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Print
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Service.Media
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Systems
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Telephony
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
