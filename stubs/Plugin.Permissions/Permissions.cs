// Stand-in for Plugin.Permissions (namespace Plugin.Permissions): checks a permission group against the current
// activity's granted runtime permissions, and requests missing ones through the activity; the request completes
// when the app forwards OnRequestPermissionsResult.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Plugin.CurrentActivity;
using Plugin.Permissions.Abstractions;
using AndroidPermission = Android.Content.PM.Permission;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation : IPermissions
    {
        const int PermissionCode = 25;

        static readonly Lazy<PermissionsImplementation> current = new Lazy<PermissionsImplementation>(() => new PermissionsImplementation());

        readonly object locker = new object();
        TaskCompletionSource<Dictionary<Permission, PermissionStatus>> pendingRequest;
        Permission[] pendingPermissions;

        public static PermissionsImplementation Current => current.Value;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(CheckPermissionStatus(permission));
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            var activity = CrossCurrentActivity.Current.Activity;
            if (activity == null)
            {
                foreach (var permission in permissions)
                    results[permission] = PermissionStatus.Unknown;
                return results;
            }

            var toRequest = new List<Permission>();
            foreach (var permission in permissions)
            {
                var status = CheckPermissionStatus(permission);
                if (status == PermissionStatus.Granted || status == PermissionStatus.Unknown)
                    results[permission] = status;
                else
                    toRequest.Add(permission);
            }
            if (toRequest.Count == 0)
                return results;

            Task<Dictionary<Permission, PermissionStatus>> pending;
            lock (locker)
            {
                if (pendingRequest != null && !pendingRequest.Task.IsCompleted)
                    throw new InvalidOperationException("A permission request is already in progress.");
                pendingRequest = new TaskCompletionSource<Dictionary<Permission, PermissionStatus>>();
                pendingPermissions = toRequest.ToArray();
                pending = pendingRequest.Task;
            }

            var names = toRequest.SelectMany(ManifestNames).Distinct().ToArray();
            ActivityCompat.RequestPermissions(activity, names, PermissionCode);

            foreach (var pair in await pending)
                results[pair.Key] = pair.Value;
            return results;
        }

        /// <summary>Completes the request in progress with the user's answers; other request codes are ignored.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, AndroidPermission[] grantResults)
        {
            if (requestCode != PermissionCode)
                return;

            TaskCompletionSource<Dictionary<Permission, PermissionStatus>> request;
            Permission[] requested;
            lock (locker)
            {
                request = pendingRequest;
                requested = pendingPermissions;
                pendingRequest = null;
                pendingPermissions = null;
            }
            if (request == null)
                return;

            var answers = new Dictionary<string, AndroidPermission>();
            for (int i = 0; i < permissions.Length && i < grantResults.Length; i++)
                answers[permissions[i]] = grantResults[i];

            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in requested)
            {
                var granted = ManifestNames(permission).All(name => answers.TryGetValue(name, out var answer) && answer == AndroidPermission.Granted);
                results[permission] = granted ? PermissionStatus.Granted : PermissionStatus.Denied;
            }
            request.TrySetResult(results);
        }

        PermissionStatus CheckPermissionStatus(Permission permission)
        {
            var names = ManifestNames(permission);
            Context context = CrossCurrentActivity.Current.Activity ?? CrossCurrentActivity.Current.AppContext;
            if (context == null || names.Length == 0)
                return PermissionStatus.Unknown;
            foreach (var name in names)
            {
                if ((int)ContextCompat.CheckSelfPermission(context, name) != (int)AndroidPermission.Granted)
                    return PermissionStatus.Denied;
            }
            return PermissionStatus.Granted;
        }

        static string[] ManifestNames(Permission permission)
        {
            switch (permission)
            {
                case Permission.Location:
                case Permission.LocationAlways:
                case Permission.LocationWhenInUse:
                    return new[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation };
                case Permission.Camera:
                    return new[] { Manifest.Permission.Camera };
                case Permission.Microphone:
                    return new[] { Manifest.Permission.RecordAudio };
                case Permission.Storage:
                    return new[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };
                // Only location, camera, microphone and storage map to Android permissions in this
                // stub, while the library also maps calendar, contacts, phone, sensors, SMS and
                // speech. Every other group gets an empty list here, so CheckPermissionStatus
                // gives Unknown for it, and RequestPermissionsAsync returns Unknown for it without
                // asking the user.
                default:
                    return new string[0];
            }
        }
    }
}
