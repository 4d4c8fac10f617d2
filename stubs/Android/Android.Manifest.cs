// Stand-in for Android: Android.Manifest (permission names) and Android.Resource (the framework's own resource ids,
// with their real values).
namespace Android
{
    public sealed class Manifest : Java.Lang.Object
    {
        public sealed class Permission : Java.Lang.Object
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string Internet = "android.permission.INTERNET";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string ReadMediaImages = "android.permission.READ_MEDIA_IMAGES";
            public const string ReadMediaVideo = "android.permission.READ_MEDIA_VIDEO";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public sealed class Resource : Java.Lang.Object
    {
        public sealed class Id : Java.Lang.Object
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Message = 16908299;
            public const int Button1 = 16908313;
            public const int Button2 = 16908314;
            public const int Button3 = 16908315;
        }

        public sealed class Drawable : Java.Lang.Object
        {
            public const int IcDialogAlert = 17301543;
        }

        public sealed class Color : Java.Lang.Object
        {
            public const int Transparent = 17170445;
        }

        public sealed class String : Java.Lang.Object
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
        }
    }
}
