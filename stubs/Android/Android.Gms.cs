// Stand-in for Android: Google Play services bindings (Android.Gms.Common, .Iid, .Maps, .Maps.Model, .Tasks).
// Play services are not present here: availability answers ServiceMissing, an instance id has no token, and a
// MapView hands its GoogleMap (which keeps markers, camera, type and listener) to OnMapReady.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Gms.Common
{
    public sealed class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
        public const int ServiceVersionUpdateRequired = 2;
        public const int ServiceDisabled = 3;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        private static readonly GoogleApiAvailability instance = new GoogleApiAvailability();
        private GoogleApiAvailability() { }

        public static GoogleApiAvailability Instance => instance;

        /// <summary>
        /// Always answers ServiceMissing, whatever the device; Google's method checks the installed
        /// Play services, so a branch on Success is never taken here.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.ServiceMissing;
        public bool IsUserResolvableError(int errorCode) => errorCode == ConnectionResult.ServiceMissing || errorCode == ConnectionResult.ServiceVersionUpdateRequired || errorCode == ConnectionResult.ServiceDisabled;
        /// <summary>
        /// Does nothing and gives null, where Google's method starts the flow that installs or
        /// enables Play services and returns a Task for it.
        /// </summary>
        public object MakeGooglePlayServicesAvailable(global::Android.App.Activity activity) => null;
    }
}

namespace Android.Gms.Iid
{
    public class InstanceID : Java.Lang.Object
    {
        private InstanceID() { }
        public static InstanceID GetInstance(Context context) => new InstanceID();
        /// <summary>No Play services here, so no token can be issued: throws as the service does when unavailable.</summary>
        public string GetToken(string authorizedEntity, string scope, Bundle extras) => throw new Java.IO.IOException("SERVICE_NOT_AVAILABLE");
    }
}

namespace Android.Gms.Tasks
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => "lat/lng: (" + Latitude + "," + Longitude + ")";
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public MarkerOptions() { }
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options) { Options = options; }
        internal MarkerOptions Options { get; }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public interface IOnMapReadyCallback : IJavaObject, IDisposable
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public static class MapsInitializer
    {
        public static int Initialize(Context context) => 0;
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        internal LatLng Target { get; }
        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
    }

    public sealed class UiSettings : Java.Lang.Object
    {
        internal UiSettings() { }
        public bool AllGesturesEnabled { get; private set; } = true;
        public void SetAllGesturesEnabled(bool enabled) => AllGesturesEnabled = enabled;
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;

        private readonly List<Marker> markers = new List<Marker>();
        private IOnMapClickListener clickListener;

        internal GoogleMap() { }

        public UiSettings UiSettings { get; } = new UiSettings();
        public int MapType { get; set; } = MapTypeNormal;
        /// <summary>Stand-in only: the camera's target after MoveCamera.</summary>
        public LatLng CameraTarget { get; private set; }
        /// <summary>Stand-in only: the markers added.</summary>
        public IReadOnlyList<Marker> Markers => markers;

        /// <summary>
        /// Keeps only the target and drops the zoom, where a real map also moves to that zoom
        /// level.
        /// </summary>
        public void MoveCamera(CameraUpdate update) => CameraTarget = update.Target;
        public Marker AddMarker(MarkerOptions options) { var m = new Marker(options); markers.Add(m); return m; }
        /// <summary>
        /// The listener is only stored and this map never has clicks, so OnMapClick is never
        /// called, unlike a real map, which calls it on each tap.
        /// </summary>
        public void SetOnMapClickListener(IOnMapClickListener listener) => clickListener = listener;

        public interface IOnMapClickListener : IJavaObject, IDisposable
        {
            void OnMapClick(LatLng point);
        }
    }

    public sealed class GoogleMapOptions : Java.Lang.Object
    {
        public GoogleMapOptions() { }
    }

    public class MapView : global::Android.Widget.FrameLayout
    {
        private GoogleMap map;

        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MapView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        /// <summary>
        /// The options are ignored here; the real view applies them to its map.
        /// </summary>
        public MapView(Context context, GoogleMapOptions options) : base(context) { }
        protected MapView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void OnCreate(Bundle savedInstanceState) => map ??= new GoogleMap();
        /// <summary>
        /// Does nothing, while a real MapView needs this lifecycle call to resume drawing the map.
        /// </summary>
        public void OnResume() { }

        /// <summary>Hands the map to the callback on the main looper's queue, as Android does once the map is ready.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            map ??= new GoogleMap();
            new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(map));
        }
    }
}
