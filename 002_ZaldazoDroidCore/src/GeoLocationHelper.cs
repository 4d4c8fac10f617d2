/*
 * Fetches the device position through Plugin.Geolocator once location permission is secured. It
 * stores latitude, longitude and the reverse-geocoded country code, locality and sublocality in
 * AppPreferencesHelper, then reports the outcome through caller callbacks. GetUserLocation is the
 * entry point: it copies its arguments into static fields, and TryGetLocationAsync reads those
 * fields to ask for permission with Plugin.Permissions and to query the locator. GetLocationAsync
 * and GetLocationPermissionAsync reuse the same statics for a direct read, or for an Android
 * permission request through injected delegates. All four methods return early while
 * DisableGeoLocationPermission is true, which is its initial value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace Zaldazo.Droid.Core
{
       public static class GeoLocationHelper
       {
              public delegate int CheckSelfPermissionDelegate(string permission);

              /// <summary>
              /// Request code sent with the permission request in GetLocationPermissionAsync; the
              /// activity's permission-result handler receives it back, so it can tell this request
              /// apart from others.
              /// </summary>
              public const int RequestLocationId = 0;

              /// <summary>
              /// Only fine location is requested; coarse location is never asked for on its own.
              /// </summary>
              static string[] PermissionsLocation =
              {
        Android.Manifest.Permission.AccessFineLocation
              };

              /// <summary>
              /// These callbacks are shared static state. GetUserLocation overwrites all four on
              /// every call, and TryGetLocationAsync and GetLocationPermissionAsync read them. A
              /// second GetUserLocation started before the first finishes therefore replaces the
              /// first call's deny and failure handlers.
              /// </summary>
              public static Action DenyServiceCallback = null;
              public static Action AllowServiceCallback = null;
              public static Action TimeoutCallback = null;
              public static Action FailureCallback = null;
              //set it to true 
              public static bool DisableGeoLocationPermission = true;
              private static bool isLocationRequestPermission = false;

              /// <summary>
              /// Null means the defaults used below: accuracy 100 and a timeout of 1,200,000 ms,
              /// which is 20 minutes.
              /// </summary>
              private static double? DesiredAccuracy;
              private static int? Timeout;
              /// <summary>
              /// Set by the host. Only GetLocationPermissionAsync uses CheckSelfPermissionFunc and
              /// RequestPermissionAction. When CheckSelfPermissionFunc is null, the ?. comparison
              /// with Granted is false, so the permission is requested.
              /// </summary>
              public static Func<string, Android.Content.PM.Permission> CheckSelfPermissionFunc;
              public static Func<string, bool> ShouldShowRequestPermissionRationaleFunc;
              public static Action<string[],int> RequestPermissionAction;

              /// <summary>
              /// Outcomes: allowServiceCallback runs only after a position and at least one address
              /// have been found. timeoutCallback runs when reverse geocoding returns no address.
              /// failureCallback runs for any exception thrown here. When TryGetLocationAsync
              /// yields null, this method calls nothing itself, because that method has already
              /// fired the deny or failure handler.
              /// </summary>
              public static async Task GetUserLocation(Activity activity, Action denyServiceCallback = null, Action allowServiceCallback = null,
                     double? desiredAccuracy = null, int? timeout = null, Action timeoutCallback = null, Action failureCallback = null)
              {
                     try
                     {
                            // With the flag set, no location is read and allowServiceCallback runs
                            // at once, so callers proceed as if permission had been granted.
                            if (DisableGeoLocationPermission)
                            {
                                   if (allowServiceCallback != null)
                                          allowServiceCallback();
                                   return;
                            }
                            // The statics must be set before TryGetLocationAsync runs. It reads
                            // DesiredAccuracy, Timeout, DenyServiceCallback and FailureCallback
                            // from these fields, not from parameters.
                            Timeout = timeout;
                            DesiredAccuracy = desiredAccuracy;

                            DenyServiceCallback = denyServiceCallback;
                            AllowServiceCallback = allowServiceCallback;
                            FailureCallback = failureCallback;
                            TimeoutCallback = timeoutCallback;
                            var position = await TryGetLocationAsync(activity, timeoutCallback);
                            if (position != null)
                            {
                            // ToString uses the current culture, so the stored text follows the
                            // device locale; for example, 24.45 may be stored as "24,45".
                            AppPreferencesHelper.Put("Latitude", position.Latitude.ToString());
                            AppPreferencesHelper.Put("Longitude", position.Longitude.ToString());
                            Logger.Log("Latitude : {0}", position.Latitude.ToString());
                            Logger.Log("Longitude : {0}", position.Longitude.ToString());

                            // Reverse-geocodes the position; only the first returned address is
                            // used.
                            var addresses = await CrossGeolocator.Current.GetAddressesForPositionAsync(position);
                                   if (addresses != null && addresses.Any())
                                   {
                                   var loc = addresses.FirstOrDefault();
                                   // Each field is written only when present, so a missing value
                                   // does not overwrite what an earlier call stored under that
                                   // key.
                                   if (loc != null && loc.CountryCode != null)
                                          AppPreferencesHelper.Put("LocationCountryISOCode", loc.CountryCode);
                                          if (loc != null && loc.Locality != null)
                                          AppPreferencesHelper.Put("LocationCity", loc.Locality);
                                          if (loc != null && loc.SubLocality != null)
                                          AppPreferencesHelper.Put("AdministrativeArea", loc.SubLocality);
                                          // Reached only when at least one address came back,
                                          // after the preferences have been written.
                                          if (allowServiceCallback != null)
                                                 allowServiceCallback();
                                   }
                                   else {
                                          // A null or empty address list is reported as a timeout,
                                          // not as a failure.
                                          if (timeoutCallback != null)
                                                 timeoutCallback();
                                   }
                            }
                            
                     }
                     catch (Exception ex)
                     {
                            // Exceptions from reverse geocoding or from the preference writes end
                            // here; TryGetLocationAsync catches its own exceptions.
                            Logger.LogException(ex);
                            if (failureCallback != null)
                                   failureCallback();
                     }
              }

        /// <summary>
              /// Gets the location permission async.
              /// </summary>
              /// <returns>The location permission async.</returns>
              /// <param name="activity">Activity.</param>
              private static async Task<Plugin.Geolocator.Abstractions.Position> GetLocationPermissionAsync(Activity activity)
              {
                     try
                     {
                            if (DisableGeoLocationPermission)
                            {
                                   return null;
                            }
                            // Returns a position only when permission is already granted.
                            // Otherwise it starts the Android request and returns null; the answer
                            // arrives later through the activity, not through this task.
                            isLocationRequestPermission = false;
                            var locator = CrossGeolocator.Current;
                            if (CheckSelfPermissionFunc?.Invoke(Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
                            {
                                   // Passes the stored TimeoutCallback, so the handler from the
                                   // last GetUserLocation call applies.
                                   return await GetLocationAsync(activity, TimeoutCallback);
                            }
                            else
                            {
                                  RequestPermissionAction?.Invoke(PermissionsLocation, RequestLocationId);
                                  isLocationRequestPermission = true;
                                  return null;
                            }
                     }
                     catch (Exception ex)
                     {
                           Logger.LogException(ex);
                     }
                     return null;
              }

              /// <summary>
              /// Ideal method to get Location from device.
              /// First it will check for Permission, if not, then prompt him to provide
              /// </summary>
              /// <returns>The get location.</returns>
              /// <param name="activity">Activity.</param>
              private static async Task<Plugin.Geolocator.Abstractions.Position> TryGetLocationAsync(Activity activity,Action timeoutCallback = null)
              {
                     if (DisableGeoLocationPermission)
                     {
                            return null;
                     }

                     Plugin.Geolocator.Abstractions.Position position = null;
                     try
                     {
                            // Checks first and prompts only when permission is not granted yet. If
                            // the result dictionary lacks the Location key, the earlier status
                            // stands.
                            var currentLocationStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                            if (currentLocationStatus != PermissionStatus.Granted)
                            {
                                   var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Location });
                                   //Best practice to always check that the key exists
                                   if (results.ContainsKey(Permission.Location))
                                          currentLocationStatus = results[Permission.Location];
                            }

                            if (currentLocationStatus == PermissionStatus.Granted)
                            {
                                   var geoLocator = CrossGeolocator.Current;
                                   geoLocator.DesiredAccuracy = DesiredAccuracy.HasValue ? DesiredAccuracy.Value : 100;

                                   // Missing hardware, or location services turned off, counts as
                                   // a denial. This path returns directly and skips the
                                   // FailureCallback check at the end.
                                   if (!geoLocator.IsGeolocationAvailable || !geoLocator.IsGeolocationEnabled)
                                   {
                                          if (DenyServiceCallback != null)
                                                 DenyServiceCallback();
                                          return null;
                                   }
                                   
                                    // A caller's timeout is read as ticks (100 ns each); the
                                    // default 1200000 is read as milliseconds.
                                    position = await geoLocator.GetPositionAsync(Timeout.HasValue ? TimeSpan.FromTicks(Timeout.Value) : TimeSpan.FromMilliseconds(1200000),
                                          includeHeading: true);
                                   // A null position fires timeoutCallback here, and then
                                   // FailureCallback below as well.
                                   if (position == null && timeoutCallback != null) {
                                          timeoutCallback();
                                   }
                            }
                            else
                            {
                                   // An Unknown status fires no deny handler. As in every
                                   // non-granted case, position stays null and FailureCallback
                                   // runs below.
                                   if (currentLocationStatus != PermissionStatus.Unknown && DenyServiceCallback != null)
                                          DenyServiceCallback();
                            }
                     }
                     catch (Exception ex) {
                            // Only the message is logged. position is still null afterwards, so
                            // FailureCallback runs here and once more at the check below.
                            Logger.Log(ex.Message);
                            if (FailureCallback != null)
                                   FailureCallback();
                     }
                     if (position == null)
                     {
                            if (FailureCallback != null)
                                   FailureCallback();
                            return null;
                     }
                     else {
                            return position;
                     }

              }

              /// <summary>
              /// Gets the location async.
              /// </summary>
              /// <returns>The location async.</returns>
              /// <param name="activity">Activity.</param>
              public static async Task<Plugin.Geolocator.Abstractions.Position> GetLocationAsync(Activity activity, Action timeoutCallback = null)
              {
                     if (DisableGeoLocationPermission)
                     {
                            return null;
                     }
                     try
                     {


                            var locator = CrossGeolocator.Current;
                            // Reads with no permission check. It relies on the Timeout and
                            // DesiredAccuracy stored by the last GetUserLocation call, and falls
                            // back to the same defaults when they are null.
                            locator.DesiredAccuracy = DesiredAccuracy.HasValue ? DesiredAccuracy.Value : 100;

                            var position = await locator.GetPositionAsync(Timeout.HasValue ? TimeSpan.FromTicks(Timeout.Value) : TimeSpan.FromMilliseconds(1200000));

                            if (position == null)
                            {
                                   if (timeoutCallback != null)
                                          timeoutCallback();
                                   return null;
                            }

                            return position;
                     }
                     catch(Exception ex) {
                            Logger.Log(ex.Message);
                            // Exceptions are reported through timeoutCallback, not through
                            // FailureCallback.
                            timeoutCallback?.Invoke();
                     }
                     return null;
              }
       }
}
